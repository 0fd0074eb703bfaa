using System;
using System.Data;
using System.Linq;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// The cutting data of the tools a part is used in (ToolParts). A related tool with no cutting
    /// data is in the list once, as an empty record (Nr 0) holding its ToolNr, so
    /// PartCutData.GenerateToolsCutData reaches every related tool.
    /// </summary>
    public class PartRelatedToolsCutDataList : CutDataList
    {
        private const string RelatedToolNrs = "SELECT DISTINCT ToolNr FROM ToolParts WHERE PartNr = @partId";

        public PartRelatedToolsCutDataList(int partId) : base(null, partId, "PartId") {
        }

        public override ForeignEntitiesList<CutData> LoadData() {
            base.LoadData();
            using (DataTable tools = WTDataProvider.WTDP.FillDataTable(RelatedToolNrs + " ORDER BY ToolNr", new[] { "@partId" }, new object[] { ParentId })) {
                foreach (DataRow row in tools.Rows) {
                    int toolNr = Convert.ToInt32(row["ToolNr"]);
                    if (!this.Any(cd => cd.ToolNr == toolNr)) {
                        Add(new CutData { ToolNr = toolNr });
                    }
                }
            }
            return this;
        }

        protected override DataTable SelectRows() {
            return WTDataProvider.WTDP.FillDataTable($"SELECT * FROM CutData WHERE ToolNr IN ({RelatedToolNrs}) ORDER BY ToolNr, ID",
                new[] { "@partId" }, new object[] { ParentId });
        }
    }
}
