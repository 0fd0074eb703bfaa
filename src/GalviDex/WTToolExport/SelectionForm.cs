using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Base.UI.Controls;
using GalviDex.Base.UI.Search;

namespace GalviDex.WTToolExport
{
    /// <summary>
    /// Base of the export's older selection dialogs: a grid of entities (dgv_Entities) filtered
    /// by criteria, opened with an initial value (a number found by SingleRowByIDQuery, or
    /// text). Each opening takes the initial value, loads the data sources, restores the user's
    /// choices and the auto-filter flag, filters and restores the grid's sort order, which is
    /// saved whenever the user sorts. OK hands the caller the current entity as SearchResult
    /// (StartMode, StartValue) and closes the dialog with DialogResult.OK.
    /// </summary>
    public abstract class SelectionForm : WTSearchFormBase
    {
        private static readonly Logger log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IContainer baseComponents = new Container();
        private bool _opening;
        private bool _gridHooked;

        protected CheckBox chkAutoFilter;
        protected Button btnSearch;
        protected Button btnOK;
        protected Button btnEsc;
        protected Button btnPrint;
        protected Label lbl_Counter;
        protected SupportedValuesToolTip toolTipWT;

        protected SelectionForm()
        {
            toolTipWT = new SupportedValuesToolTip(baseComponents);
            chkAutoFilter = new CheckBox { Name = "chkAutoFilter", Appearance = Appearance.Button, Size = new System.Drawing.Size(24, 24), Tag = "/T" };
            toolTipWT.SetToolTip(chkAutoFilter, "Filter while typing");
            btnSearch = new Button { Name = "btnSearch", Text = "Search", Size = new System.Drawing.Size(75, 23), Tag = "/T" };
            btnOK = new Button { Name = "btnOK", Text = "OK", Tag = "/T" };
            btnEsc = new Button { Name = "btnEsc", Text = "Cancel", DialogResult = DialogResult.Cancel, Tag = "/T" };
            // No report is defined for these dialogs, so the print button stays hidden.
            btnPrint = new Button { Name = "btnPrint", Text = "Print", FlatStyle = FlatStyle.Flat, Visible = false, Tag = "/T" };
            lbl_Counter = new Label { Name = "lbl_Counter", TextAlign = System.Drawing.ContentAlignment.TopRight };
            Controls.Add(btnPrint);
            CancelButton = btnEsc;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;

            chkAutoFilter.CheckedChanged += chkAutoFilter_CheckedChanged;
            btnSearch.Click += (sender, e) => Filter();
            btnOK.Click += btnOK_Click;
        }

        protected SelectionForm(string initialValue)
            : this()
        {
            InitialValue = initialValue;
        }

        /// <summary>
        /// The number or text the dialog opens with.
        /// </summary>
        public string InitialValue { get; set; }

        /// <summary>
        /// The entity chosen with OK; null until then.
        /// </summary>
        public ExportSearchResult SearchResult { get; private set; }

        protected WTDataProvider WTDP => WTDataProvider.WTDP;

        internal Properties.Settings Settings => Properties.Settings.Default;

        protected abstract int SortedColumnIndex { get; set; }

        protected abstract int SortOrderForms { get; set; }

        protected abstract bool AutoFilter { get; set; }

        protected abstract string StartMode { get; }

        protected abstract int StartValue { get; }

        /// <summary>
        /// Finds the entity numbered @ID.
        /// </summary>
        protected abstract string SingleRowByIDQuery { get; }

        public abstract WTDataBoundDataGridViewBase dgv_Entities { get; }

        /// <summary>
        /// Clears the criteria the initial value goes into.
        /// </summary>
        protected virtual void ResetInitialValues()
        {
        }

        /// <summary>
        /// The initial value is the number of an entity.
        /// </summary>
        protected virtual void ProcessIntInitialValue()
        {
        }

        /// <summary>
        /// The initial value is text (or a number no entity has).
        /// </summary>
        protected virtual void ProcessStringInitialValue()
        {
        }

        protected virtual void LoadDataSources()
        {
        }

        protected virtual void RestoreUserSelectableControls()
        {
        }

        protected virtual void PreloadRelevantData(bool applyRequestedDataImmediately)
        {
            Filter();
        }

        /// <summary>
        /// Puts the initial value into the criteria: a number that SingleRowByIDQuery finds goes
        /// to ProcessIntInitialValue, anything else to ProcessStringInitialValue. False when the
        /// database could not be asked.
        /// </summary>
        protected bool ProcessInitialValue()
        {
            try
            {
                ResetInitialValues();
                var value = (InitialValue ?? "").Trim();
                if (value.Length == 0)
                    return true;
                if (int.TryParse(value, out var id) && WTDP.ScalarExists(SingleRowByIDQuery, new[] { "@ID" }, new object[] { id }))
                    ProcessIntInitialValue();
                else
                    ProcessStringInitialValue();
                return true;
            }
            catch (Exception ex)
            {
                log.Error("Initial value " + InitialValue, ex);
                WTForms.ShowErrorMessageBox(ex);
                return false;
            }
        }

        /// <summary>
        /// Shows the entities that meet the criteria, in the saved sort order. Does nothing while
        /// the dialog is being opened; the opening filters once at its end.
        /// </summary>
        protected void Filter()
        {
            if (_opening)
                return;
            try
            {
                dgv_Entities.Filter();
            }
            catch (Exception ex)
            {
                log.Error("Filter", ex);
                WTForms.ShowErrorMessageBox(ex);
            }
            RestoreSortOrder(dgv_Entities, SortedColumnIndex, SortOrderForms);
            lbl_Counter.Text = "Count: " + dgv_Entities.Counter;
            btnOK.Enabled = dgv_Entities.Counter > 0;
        }

        /// <summary>
        /// Sorts the grid by the column of that index; sortOrder is a SortOrder value. An index
        /// out of range or SortOrder.None leaves the grid as it is.
        /// </summary>
        protected void RestoreSortOrder(DataGridView dgv, int sortedColumnIndex, int sortOrder)
        {
            if (sortedColumnIndex < 0 || sortedColumnIndex >= dgv.Columns.Count || dgv.DataSource == null)
                return;
            var column = dgv.Columns[sortedColumnIndex];
            if (column.SortMode == DataGridViewColumnSortMode.NotSortable || string.IsNullOrEmpty(column.DataPropertyName))
                return;
            if (sortOrder == (int)SortOrder.Ascending)
                dgv.Sort(column, ListSortDirection.Ascending);
            else if (sortOrder == (int)SortOrder.Descending)
                dgv.Sort(column, ListSortDirection.Descending);
        }

        /// <summary>
        /// The grid's sorted column index (-1 for none) and SortOrder value.
        /// </summary>
        protected Tuple<int, int> SaveSortOrder(DataGridView dgv)
        {
            return Tuple.Create(dgv.SortedColumn?.Index ?? -1, (int)dgv.SortOrder);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !IsDisposed)
                Open();
        }

        private void Open()
        {
            SearchResult = null;
            if (!_gridHooked)
            {
                dgv_Entities.Sorted += dgv_Entities_Sorted;
                if (dgv_Entities.DVCriteriaSet != null)
                    dgv_Entities.DVCriteriaSet.CriteriaChanged += DVCriteriaSet_CriteriaChanged;
                _gridHooked = true;
            }
            _opening = true;
            try
            {
                LoadDataSources();
                RestoreUserSelectableControls();
                chkAutoFilter.Checked = AutoFilter;
                dgv_Entities.AutoFilter = AutoFilter;
            }
            catch (Exception ex)
            {
                log.Error("Opening", ex);
                WTForms.ShowErrorMessageBox(ex);
            }
            finally
            {
                _opening = false;
            }
            PreloadRelevantData(true);
        }

        private void DVCriteriaSet_CriteriaChanged(object sender, CriteriaChangedEventArgs e)
        {
            if (e.FilterOnChange || dgv_Entities.AutoFilter)
                Filter();
        }

        private void dgv_Entities_Sorted(object sender, EventArgs e)
        {
            var sortOrder = SaveSortOrder(dgv_Entities);
            SortedColumnIndex = sortOrder.Item1;
            SortOrderForms = sortOrder.Item2;
        }

        private void chkAutoFilter_CheckedChanged(object sender, EventArgs e)
        {
            AutoFilter = chkAutoFilter.Checked;
            if (dgv_Entities != null)
                dgv_Entities.AutoFilter = chkAutoFilter.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (StartValue <= 0)
                return;
            SearchResult = new ExportSearchResult(StartMode, StartValue);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The sort orders and the auto-filter flag are kept for the next run.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            try
            {
                Settings.Save();
            }
            catch (Exception ex)
            {
                log.Error("Saving the settings", ex);
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                baseComponents.Dispose();
            base.Dispose(disposing);
        }
    }
}
