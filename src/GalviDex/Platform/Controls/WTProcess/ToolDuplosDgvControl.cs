/*
 * Builds a grid that fills the user control and shows one row per duplicate, read-only and with
 * single whole-row selection. Its columns are made from four field names, so the rows bound later
 * must carry ID, DuploNr, Descript and CurLoc.
 */
using System.Windows.Forms;
using GalviDex.Base.UI.Controls;

namespace GalviDex.Platform.Controls.WTProcess
{
    /// <summary>
    /// The duplicates of a tool in a grid (dgvDuplos); its owner gives the grid its query and
    /// criteria and filters it.
    /// </summary>
    public class ToolDuplosDgvControl : UserControl
    {
        public WTDataBoundDataGridViewBase dgvDuplos;

        public ToolDuplosDgvControl()
        {
            dgvDuplos = new WTDataBoundDataGridViewBase
            {
                Name = "dgvDuplos",
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                ValueMember = "ID"
            };
            // AutoGenerateColumns is off, so only these four columns appear; each is named "col"
            // plus its field (e.g. colCurLoc, bound to CurLoc) and headed by the field name.
            foreach (var field in new[] { "ID", "DuploNr", "Descript", "CurLoc" })
                dgvDuplos.Columns.Add(new DataGridViewTextBoxColumn { Name = "col" + field, DataPropertyName = field, HeaderText = field });
            Controls.Add(dgvDuplos);
        }
    }
}
