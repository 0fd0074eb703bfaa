namespace GalviDex.WTToolExport.Properties
{
    /// <summary>
    /// The texts of Resources.resx: the default grid layouts of the tool preview (null where
    /// there is none, so the grid keeps its own columns).
    /// </summary>
    internal class Resources
    {
        private static readonly System.Resources.ResourceManager resourceMan =
            new System.Resources.ResourceManager("GalviDex.WTToolExport.Properties.Resources", typeof(Resources).Assembly);

        internal static string BOMDefaultLayout => resourceMan.GetString("BOMDefaultLayout");

        internal static string CutDataDefaultLayout => resourceMan.GetString("CutDataDefaultLayout");

        internal static string DuplosDefaultLayout => resourceMan.GetString("DuplosDefaultLayout");
    }
}
