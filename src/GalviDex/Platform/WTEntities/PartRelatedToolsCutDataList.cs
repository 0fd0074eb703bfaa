using System.Data;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// The cutting data of the tools a part is used in (ToolParts), one record per row. A related
    /// tool with no cutting data is in the list once, as an empty record (Nr 0) holding its ToolNr,
    /// so PartCutData.GenerateToolsCutData reaches every related tool.
    /// </summary>
    public class PartRelatedToolsCutDataList : CutDataList
    {
        public PartRelatedToolsCutDataList(int partId) : base(null, partId, "PartId") {
        }

        protected override DataTable SelectRows() {
            DataTable rows = WTDataProvider.WTDP.FillDataTable(
                "SELECT cd.*, tp.ToolNr AS RelatedToolNr FROM (SELECT DISTINCT ToolNr FROM ToolParts WHERE PartNr = @partId) tp"
                + " LEFT JOIN CutData cd ON cd.ToolNr = tp.ToolNr ORDER BY tp.ToolNr, cd.ID",
                new[] { "@partId" }, new object[] { ParentId });
            foreach (DataRow row in rows.Rows) {
                row["ToolNr"] = row["RelatedToolNr"];
            }
            return rows;
        }
    }
}
