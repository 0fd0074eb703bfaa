/*
 * A single shared dialog shows the MatClasses rows. Each showing reloads them through
 * WTDataProvider.WTDP and makes current the row whose DMC equals
 * WTSearchFormBase.AppUserSel.SelMatFormDMC. OK, Enter or a double click on a data row raises
 * DataCommitted with the current row's Nr, or null when no row is current. A close with any
 * DialogResult other than OK raises it with null instead. Subscribers are attached after
 * GetInstance and are cleared at each close.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Base.UI.Search;

namespace GalviDex.Platform
{
    public enum MaterialFormPreviewMode
    {
        /// <summary>
        /// The materials are only chosen from, not edited.
        /// </summary>
        SelectOnly
    }

    /// <summary>
    /// The material class chosen in the MaterialForm; null for none.
    /// </summary>
    public class MaterialFormResult : EventArgs
    {
        public MaterialFormResult(int? classNr)
        {
            ClassNr = classNr;
        }

        public int? ClassNr { get; }
    }

    /// <summary>
    /// Lists the material classes (table MatClasses), the one of the user's last DMC chosen; OK
    /// commits the chosen class through DataCommitted, closing otherwise commits none (null). The
    /// subscribers of DataCommitted are dropped when the dialog closes, so each opening has its own.
    /// </summary>
    public class MaterialForm : WTForm
    {
        private static MaterialForm single_instance;

        private readonly DataGridView dgvMatClasses = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private readonly Button btnOK = new Button { Text = "OK", Dock = DockStyle.Right };
        private readonly Button btnEsc = new Button { Text = "Cancel", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };

        public event EventHandler<MaterialFormResult> DataCommitted;

        /// <summary>
        /// A new dialog is made only when none exists or the last one was disposed.
        /// </summary>
        public static MaterialForm GetInstance(MaterialFormPreviewMode mode)
        {
            if (single_instance == null || single_instance.IsDisposed)
                single_instance = new MaterialForm();
            return single_instance;
        }

        private MaterialForm()
        {
            Text = "Material classes";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 360);
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnEsc);
            Controls.Add(dgvMatClasses);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnEsc;
            btnOK.Click += btnOK_Click;
            // A double click on the header row (RowIndex -1) commits nothing.
            dgvMatClasses.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) btnOK_Click(sender, e); };
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
                return;
            dgvMatClasses.DataSource = WTDataProvider.WTDP.FillDataTable("SELECT Nr, DMC, Description, Quality FROM MatClasses ORDER BY DMC");
            // Selection and current cell are cleared after binding, so when no DMC matches, no row
            // is current and OK commits null.
            dgvMatClasses.ClearSelection();
            dgvMatClasses.CurrentCell = null;
            var dmc = WTSearchFormBase.AppUserSel.SelMatFormDMC;
            // DMC values are compared as strings. When several rows match, the last one becomes
            // current. An empty saved DMC matches no row.
            foreach (DataGridViewRow row in dgvMatClasses.Rows)
                if (!string.IsNullOrEmpty(dmc) && Convert.ToString(row.Cells["DMC"].Value) == dmc)
                    dgvMatClasses.CurrentCell = row.Cells["DMC"];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var row = (dgvMatClasses.CurrentRow?.DataBoundItem as DataRowView)?.Row;
            DataCommitted?.Invoke(this, new MaterialFormResult(row == null ? (int?)null : Convert.ToInt32(row["Nr"])));
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Cancel, Escape or the window's close box all give null, so subscribers always learn
            // that nothing was chosen.
            if (DialogResult != DialogResult.OK)
                DataCommitted?.Invoke(this, new MaterialFormResult(null));
            // Cleared after the null result has reached this opening's subscribers.
            DataCommitted = null;
            base.OnFormClosed(e);
        }
    }
}
