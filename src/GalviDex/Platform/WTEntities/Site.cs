namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// The site (plant) whose stock the program shows.
    /// </summary>
    public static class Site
    {
        public static int CurrentNr { get; set; } = 1;
    }
}
