namespace GalviDex.WTToolExport.Properties
{
    /// <summary>
    /// The SQL texts of Queries.resx.
    /// </summary>
    internal class Queries
    {
        private static readonly System.Resources.ResourceManager resourceMan =
            new System.Resources.ResourceManager("GalviDex.WTToolExport.Properties.Queries", typeof(Queries).Assembly);

        /// <summary>
        /// The tool number of the duplicate @duploId.
        /// </summary>
        internal static string ToolForDuplo => resourceMan.GetString("ToolForDuplo");

        /// <summary>
        /// The cutting data of the tool @toolNr.
        /// </summary>
        internal static string CutDataQuery => resourceMan.GetString("CutDataQuery");
    }
}
