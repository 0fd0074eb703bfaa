/*
 * A single shared dialog lets the user pick one row of Classes. Each time it becomes visible it
 * reloads the list through WTDataProvider.WTDP and preselects the class saved in
 * WTSearchFormBase.AppUserSel.SelClassNr. OK, Enter or a double click raises DataCommitted with
 * the class's Nr and sets DialogResult to OK. Callers subscribe after GetInstance and before
 * showing, because OnFormClosed clears the subscribers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Base.UI.Search;

namespace GalviDex.Platform
{
    /// <summary>
    /// Lists the tool classes (table Classes), the user's last class chosen; OK commits the
    /// chosen class through DataCommitted. The subscribers of DataCommitted are dropped when the
    /// dialog closes, so each opening has its own.
    /// </summary>
    public class ClassSearch : WTForm
    {
        private static ClassSearch single_instance;

        private readonly ListBox lstClasses = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly Button btnOK = new Button { Text = "OK", Dock = DockStyle.Right };
        private readonly Button btnEsc = new Button { Text = "Cancel", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };

        public event EventHandler<SearchValueEventArgs<int>> DataCommitted;

        public static ClassSearch GetInstance()
        {
            // A disposed form cannot be shown again, so a new dialog replaces it.
            if (single_instance == null || single_instance.IsDisposed)
                single_instance = new ClassSearch();
            return single_instance;
        }

        private ClassSearch()
        {
            Text = "Classes";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(300, 360);
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnEsc);
            Controls.Add(lstClasses);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnEsc;
            btnOK.Click += btnOK_Click;
            lstClasses.DoubleClick += btnOK_Click;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Hiding does nothing; only a showing reloads the classes.
            if (!Visible)
                return;
            lstClasses.DisplayMember = "Name";
            lstClasses.ValueMember = "Nr";
            lstClasses.DataSource = WTDataProvider.WTDP.FillDataTable("SELECT Nr, Name FROM Classes ORDER BY Name");
            var saved = WTSearchFormBase.AppUserSel.SelClassNr;
            // With no saved class, or a saved Nr missing from the list, nothing stays selected.
            // For example, with SelClassNr 7 and rows whose Nr is 3, 7 and 9, the index of Nr 7 is
            // selected.
            lstClasses.SelectedIndex = -1;
            for (int i = 0; i < lstClasses.Items.Count; i++)
                if (saved.HasValue && Convert.ToInt32(((DataRowView)lstClasses.Items[i])["Nr"]) == saved.Value)
                    lstClasses.SelectedIndex = i;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK does nothing and the dialog stays open.
            if (lstClasses.SelectedIndex < 0)
                return;
            DataCommitted?.Invoke(this, new SearchValueEventArgs<int>(Convert.ToInt32(lstClasses.SelectedValue)));
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Cleared before base.OnFormClosed, so the next opening starts with no subscribers.
            DataCommitted = null;
            base.OnFormClosed(e);
        }
    }
}
