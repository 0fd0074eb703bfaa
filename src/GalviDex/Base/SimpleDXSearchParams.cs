namespace GalviDex.Base
{
    /// <summary>
    /// What a list query is limited to; a null member limits nothing.
    /// </summary>
    public class SimpleDXSearchParams
    {
        public long? ToolPartToolNr { get; set; }
        public int? SiteNr { get; set; }
        public long? ToolNr { get; set; }
    }
}
