/*
 * Shows a tool's cutting data in a grid with ten fixed text columns, one per query field, and
 * fills it with the rows the cutting-data query returns for one tool number.
 */
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Base.UI.Controls;
using GalviDex.WTToolExport.Properties;

namespace GalviDex.WTToolExport
{
    /// <summary>
    /// The cutting data of a tool (Queries.CutDataQuery), one row per record.
    /// </summary>
    public class WTExpCutDataGridView : WTDataBoundDataGridViewBase
    {
        public WTExpCutDataGridView()
        {
            // Auto-generation is off, so only these ten columns appear and a query field outside
            // the list is not shown.
            AutoGenerateColumns = false;
            // Each column binds to the field of the same name and shows that name as its header.
            foreach (var field in new[] { "DMC", "Vc", "fz", "ap", "ae", "DM", "Teeth", "S", "F", "Rem" })
                Columns.Add(new DataGridViewTextBoxColumn { Name = "col" + field, DataPropertyName = field, HeaderText = field, Tag = "/T" });
        }

        public void LoadData(WTDataProvider wtdp, int toolNr)
        {
            ShowTable(wtdp.FillDataTable(Queries.CutDataQuery, new[] { "@toolNr" }, new object[] { toolNr }));
        }
    }
}
