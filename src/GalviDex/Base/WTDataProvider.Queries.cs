namespace GalviDex.Base
{
    public partial class WTDataProvider
    {
        public WTQueries GetQuery { get; } = new WTQueries();
    }

    /// <summary>
    /// The SQL of the searches and lists. The numbers of the parameters are written into the
    /// text, because callers run it as it is.
    /// </summary>
    public class WTQueries
    {
        /// <summary>
        /// Parts with their quantity in the tool ToolPartToolNr at the site SiteNr.
        /// </summary>
        public string DX_Parts(SimpleDXSearchParams p)
        {
            return "SELECT Parts.Nr, Parts.Name, Parts.Descript, ToolParts.Quantity FROM Parts INNER JOIN ToolParts ON ToolParts.PartNr = Parts.Nr"
                   + $" WHERE ToolParts.ToolNr = {p.ToolPartToolNr ?? 0L} AND ToolParts.SiteNr = {p.SiteNr ?? 0}";
        }

        /// <summary>
        /// All tool duplicates; callers add their own WHERE clause.
        /// </summary>
        public string DX_ToolDuplos(SimpleDXSearchParams p)
        {
            return "SELECT ToolDuplos.ID, ToolDuplos.ToolNr, ToolDuplos.DuploNr, ToolDuplos.Descript, ToolDuplos.CurLoc FROM ToolDuplos";
        }

        /// <summary>
        /// The duplicates of the tool search; FindToolDuploCriteriaSet adds the WHERE clause.
        /// </summary>
        public string S_FindToolDuplo()
        {
            return "SELECT ToolDuplos.ID, ToolDuplos.ToolNr, ToolDuplos.DuploNr, ToolDuplos.Descript, ToolDuplos.CurLoc, ToolDuplos.PrevLoc FROM ToolDuplos";
        }
    }
}
