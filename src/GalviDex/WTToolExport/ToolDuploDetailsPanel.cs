using GalviDex.Base;
using GalviDex.Platform.WTEntities;
using GalviDex.WTToolExport.Properties;

namespace GalviDex.WTToolExport
{
    /// <summary>
    /// The tool preview for the duplicate search: the focused row's key is a duplicate's ID, and
    /// the panel shows that duplicate's tool. Its grid layouts are kept under its own name.
    /// </summary>
    public class ToolDuploDetailsPanel : ToolDetailsPanel
    {
        public ToolDuploDetailsPanel() : base(new DuploDataAccessor())
        {
            Name = nameof(ToolDuploDetailsPanel);
        }

        private class DuploDataAccessor : DataAccessor, IDataAccessor
        {
            public new void ReadToolEntity(Tool_allData tool, int duploId)
            {
                tool.FillData(WTDataProvider.WTDP.GetScalar(Queries.ToolForDuplo, new[] { "@duploId" }, new object[] { duploId }, -1));
            }
        }
    }
}
