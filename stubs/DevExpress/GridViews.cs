// Stand-in for DevExpress XtraGrid views (commercial, not available here): BaseView/ColumnView/GridView
// over a DataView shown in the GridControl's DataGridView. Filters are DataView.RowFilter strings; the
// find panel, an auto-filter row, a column filter list and a plain XML layout are included. Only the
// members this project calls; appearance and designer options are plain property bags.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
    }
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    /// <summary>The view's filter: ActiveFilter.Clear() removes every column filter and the view filter.</summary>
    public class ViewFilter
    {
        private readonly ColumnView view;
        internal ViewFilter(ColumnView view) { this.view = view; }
        public void Clear() => view.ClearFilters();
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public virtual GridControl GridControl { get; set; }
        public DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo ViewInfo { get; internal set; }
        public DevExpress.XtraGrid.Views.Base.Handler.BaseViewHandler Handler { get; internal set; }

        public abstract int RowCount { get; }
        public event EventHandler RowCountChanged;
        protected void RaiseRowCountChanged() => RowCountChanged?.Invoke(this, EventArgs.Empty);

        public abstract void SaveLayoutToXml(string xmlFile, OptionsLayoutBase options);
        public abstract void SaveLayoutToStream(Stream stream, OptionsLayoutBase options);
        public abstract void RestoreLayoutFromXml(string xmlFile, OptionsLayoutBase options);
        public abstract void RestoreLayoutFromStream(Stream stream, OptionsLayoutBase options);

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class ColumnView : BaseView
    {
        private GridControl grid;
        private DataTable table;
        private DataView dataView;
        private int lockCount;
        private bool pendingRefresh;
        private int suppressGridEvents;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private DataRow focusedRow;
        private int lastRowCount;
        private string viewFilter = "";
        private string findFilterText = "";
        private string viewCaption = "";
        private bool findPanelVisible;
        private bool loadingPanelVisible;
        private FindControl findControl;
        private bool positionChangePending;
        private readonly Dictionary<GridColumn, TextBox> filterBoxes = new Dictionary<GridColumn, TextBox>();
        private readonly Timer filterRowTimer = new Timer { Interval = 400 };
        private TextBox pendingFilterBox;
        private ComboBoxEdit filterPopup;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            ActiveFilter = new ViewFilter(this);
            OptionsView.Changed = UpdateChrome;
            filterRowTimer.Tick += (s, e) => { filterRowTimer.Stop(); ApplyFilterBox(pendingFilterBox); };
        }

        public ColumnView(GridControl grid) : this() { GridControl = grid; }

        #region options and appearance (plain bags; a few are applied to the DataGridView)
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string GroupFormat { get; set; }
        public string NewItemRowText { get; set; }
        public int FooterPanelHeight { get; set; }
        #endregion

        public GridColumnCollection Columns { get; }
        public IEnumerable<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        public IEnumerable<GridColumn> GroupedColumns => Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
        public ViewFilter ActiveFilter { get; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler<SubstituteFilterEventArgs> SubstituteFilter;
        /// <summary>
        /// This event is never raised in this stub, even when a layout restore changes group
        /// indexes. The real view raises it after its grouping changes.
        /// </summary>
        public event EventHandler EndGrouping;
        public event EventHandler EndSorting;
        public event EventHandler ColumnPositionChanged;
        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler DoubleClick;
        public event EventHandler ShownEditor;
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;

        public override GridControl GridControl { get => grid; set => grid = value; }

        #region attaching to the GridControl
        internal void Attach(GridControl gridControl)
        {
            Detach();
            grid = gridControl;
            var dgv = grid.Grid;
            dgv.CurrentCellChanged += Dgv_CurrentCellChanged;
            dgv.CellDoubleClick += Dgv_CellDoubleClick;
            dgv.ColumnHeaderMouseClick += Dgv_ColumnHeaderMouseClick;
            dgv.ColumnWidthChanged += Dgv_ColumnWidthChanged;
            dgv.ColumnDisplayIndexChanged += Dgv_ColumnDisplayIndexChanged;
            dgv.Scroll += Dgv_LayoutChanged;
            dgv.Resize += Dgv_LayoutChanged;
            dgv.DataError += (s, e) => e.ThrowException = false;
            UpdateChrome();
            OnDataSourceChanged();
        }

        internal void Detach()
        {
            if (grid == null) return;
            var dgv = grid.Grid;
            dgv.CurrentCellChanged -= Dgv_CurrentCellChanged;
            dgv.CellDoubleClick -= Dgv_CellDoubleClick;
            dgv.ColumnHeaderMouseClick -= Dgv_ColumnHeaderMouseClick;
            dgv.ColumnWidthChanged -= Dgv_ColumnWidthChanged;
            dgv.ColumnDisplayIndexChanged -= Dgv_ColumnDisplayIndexChanged;
            dgv.Scroll -= Dgv_LayoutChanged;
            dgv.Resize -= Dgv_LayoutChanged;
        }

        private bool IsAttached => grid != null && grid.MainViewCore == this;
        #endregion

        #region data
        public void BeginDataUpdate() { lockCount++; }
        public void EndDataUpdate()
        {
            if (lockCount > 0) lockCount--;
            if (lockCount == 0) { pendingRefresh = false; RefreshData(); }
        }

        internal void OnDataSourceChanged()
        {
            if (lockCount > 0) { pendingRefresh = true; return; }
            RefreshData();
        }

        /// <summary>Rebinds to the data source's table and applies columns, sort and filter.</summary>
        internal void RefreshData()
        {
            if (!IsAttached) return;
            var newTable = grid.ResolveDataTable();
            RunDataChange(() =>
            {
                if (newTable != table)
                {
                    if (dataView != null) dataView.ListChanged -= DataView_ListChanged;
                    table = newTable;
                    dataView = table == null ? null : new DataView(table);
                    if (dataView != null) dataView.ListChanged += DataView_ListChanged;
                    if (table != null && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
                    ApplySortCore();
                    ApplyFilterCore();
                    SyncGridColumns();
                    grid.Grid.DataSource = dataView;
                }
                else
                {
                    ApplySortCore();
                    ApplyFilterCore();
                    SyncGridColumns();
                }
                ApplyAppearance();
            });
        }

        /// <summary>Adds a column per new field; columns this method created earlier for fields now gone are removed.</summary>
        private void PopulateColumns()
        {
            foreach (var stale in Columns.Where(c => c.AutoCreated && !table.Columns.Contains(c.FieldName)).ToList())
                Columns.Remove(stale);
            foreach (DataColumn dc in table.Columns)
            {
                if (Columns.ColumnByFieldName(dc.ColumnName) != null) continue;
                var col = new GridColumn { FieldName = dc.ColumnName, Name = "col" + dc.ColumnName, AutoCreated = true };
                col.SetVisibleIndexCore(int.MaxValue);
                Columns.Add(col);
            }
            int index = 0;
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList()) c.SetVisibleIndexCore(index++);
        }

        private void DataView_ListChanged(object sender, ListChangedEventArgs e) => CheckRowCount();

        private void CheckRowCount()
        {
            int count = RowCount;
            if (count == lastRowCount) return;
            lastRowCount = count;
            RaiseRowCountChanged();
        }

        /// <summary>Runs a change of the shown rows and keeps the focus on the same data row when it is still shown.</summary>
        private void RunDataChange(Action change)
        {
            var prevRow = focusedRow;
            int prevHandle = focusedRowHandle;
            suppressGridEvents++;
            try { change(); }
            finally { suppressGridEvents--; }
            int count = RowCount;
            int handle = prevRow != null ? IndexOfRow(prevRow) : -1;
            if (handle < 0) handle = count == 0 ? GridControl.InvalidRowHandle : Math.Min(Math.Max(prevHandle, 0), count - 1);
            SetFocusedRowHandleCore(handle, true, prevHandle, prevRow);
            CheckRowCount();
        }

        private int IndexOfRow(DataRow row)
        {
            if (dataView == null) return -1;
            for (int i = 0; i < dataView.Count; i++) if (dataView[i].Row == row) return i;
            return -1;
        }

        public override int RowCount => dataView?.Count ?? 0;
        /// <summary>
        /// This is equal to RowCount because this stub makes no group rows. In the real GridView,
        /// RowCount also counts group rows, while DataRowCount counts only data rows.
        /// </summary>
        public int DataRowCount => RowCount;

        private bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (!IsValidRowHandle(rowHandle) || table == null || !table.Columns.Contains(fieldName)) return null;
            return dataView[rowHandle][fieldName];
        }

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(focusedRowHandle, fieldName);

        private DataRow GetDataRow(int rowHandle) => IsValidRowHandle(rowHandle) ? dataView[rowHandle].Row : null;

        /// <summary>The value of the focused cell (the first shown column when no cell is current).</summary>
        public object FocusedValue
        {
            get
            {
                if (!IsValidRowHandle(focusedRowHandle)) return null;
                var dgvCol = grid?.Grid.CurrentCell?.OwningColumn ?? grid?.Grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).FirstOrDefault();
                return dgvCol?.Tag is GridColumn col ? GetRowCellValue(focusedRowHandle, col.FieldName) : null;
            }
        }

        /// <summary>The handle of the first shown row whose field equals the value, or InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            if (value == null || dataView == null || table == null || !table.Columns.Contains(fieldName)) return GridControl.InvalidRowHandle;
            var type = table.Columns[fieldName].DataType;
            object key = value;
            try { if (!(value is DBNull) && value.GetType() != type && value is IConvertible) key = Convert.ChangeType(value, type); }
            catch (Exception) { key = value; }
            for (int i = 0; i < dataView.Count; i++)
            {
                var cell = dataView[i][fieldName];
                if (Equals(cell, key) || (cell != null && key != null && cell.ToString() == key.ToString())) return i;
            }
            return GridControl.InvalidRowHandle;
        }
        #endregion

        #region focus
        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                int handle = IsValidRowHandle(value) ? value : GridControl.InvalidRowHandle;
                SetFocusedRowHandleCore(handle, true, focusedRowHandle, focusedRow);
            }
        }

        public void FocusInvalidRow() => FocusedRowHandle = GridControl.InvalidRowHandle;

        public void MoveNext()
        {
            if (RowCount == 0) return;
            FocusedRowHandle = focusedRowHandle < 0 ? 0 : Math.Min(focusedRowHandle + 1, RowCount - 1);
        }

        public void MovePrev()
        {
            if (RowCount == 0) return;
            FocusedRowHandle = focusedRowHandle < 0 ? 0 : Math.Max(focusedRowHandle - 1, 0);
        }

        private void SetFocusedRowHandleCore(int handle, bool syncGrid, int prevHandle, DataRow prevRow)
        {
            focusedRowHandle = handle;
            focusedRow = GetDataRow(handle);
            if (syncGrid && IsAttached) SyncGridCurrentCell();
            if (handle != prevHandle || focusedRow != prevRow)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(handle));
        }

        private void SyncGridCurrentCell()
        {
            var dgv = grid.Grid;
            suppressGridEvents++;
            try
            {
                if (IsValidRowHandle(focusedRowHandle) && focusedRowHandle < dgv.Rows.Count)
                {
                    int colIndex = dgv.CurrentCell?.ColumnIndex ?? -1;
                    if (colIndex < 0 || !dgv.Columns[colIndex].Visible)
                        colIndex = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Index).DefaultIfEmpty(-1).First();
                    if (colIndex >= 0) dgv.CurrentCell = dgv.Rows[focusedRowHandle].Cells[colIndex];
                }
                else if (dgv.CurrentCell != null) dgv.CurrentCell = null;
            }
            catch (InvalidOperationException) { }
            finally { suppressGridEvents--; }
        }

        private void Dgv_CurrentCellChanged(object sender, EventArgs e)
        {
            if (suppressGridEvents > 0) return;
            int handle = grid.Grid.CurrentCell?.RowIndex ?? GridControl.InvalidRowHandle;
            if (!IsValidRowHandle(handle)) handle = GridControl.InvalidRowHandle;
            SetFocusedRowHandleCore(handle, false, focusedRowHandle, focusedRow);
        }

        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // DoubleClick is raised only for a double-click on a data cell, where RowIndex is 0 or
            // more. The real view raises DoubleClick for a double-click anywhere on it, headers
            // included.
            if (e.RowIndex >= 0) DoubleClick?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region columns shown in the DataGridView
        internal void OnColumnsCollectionChanged() { if (IsAttached && suppressGridEvents == 0) RunDataChange(SyncGridColumns); }
        internal void OnColumnChanged(GridColumn column) { if (IsAttached && suppressGridEvents == 0) RunDataChange(SyncGridColumns); }

        internal void OnColumnCaptionChanged(GridColumn column)
        {
            if (!IsAttached) return;
            Action update = () =>
            {
                foreach (DataGridViewColumn c in grid.Grid.Columns) if (c.Tag == column) c.HeaderText = column.GetCaption();
            };
            // Captions may be set from a worker thread; the header is updated on the UI thread.
            if (grid.IsHandleCreated && grid.InvokeRequired) grid.BeginInvoke(update); else update();
        }

        internal void SetColumnVisibleIndex(GridColumn column, int index)
        {
            var order = Columns.Where(c => c.Visible && c != column).OrderBy(c => c.VisibleIndex).ToList();
            if (index >= 0) order.Insert(Math.Min(index, order.Count), column);
            else column.SetVisibleIndexCore(-1);
            for (int i = 0; i < order.Count; i++) order[i].SetVisibleIndexCore(i);
            OnColumnChanged(column);
        }

        private void SyncGridColumns()
        {
            if (!IsAttached) return;
            var dgv = grid.Grid;
            suppressGridEvents++;
            try
            {
                dgv.Columns.Clear();
                foreach (var col in VisibleColumns)
                {
                    var type = table != null && table.Columns.Contains(col.FieldName) ? table.Columns[col.FieldName].DataType : typeof(string);
                    DataGridViewColumn dc = type == typeof(bool) ? new DataGridViewCheckBoxColumn()
                        : (type == typeof(byte[]) || typeof(Image).IsAssignableFrom(type)) ? (DataGridViewColumn)new DataGridViewImageColumn()
                        : new DataGridViewTextBoxColumn();
                    dc.Name = col.Name;
                    dc.DataPropertyName = col.FieldName;
                    dc.HeaderText = col.GetCaption();
                    dc.Width = col.Width;
                    dc.Tag = col;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    if (col.DisplayFormat.FormatType != FormatType.None && col.DisplayFormat.FormatString.Length > 0)
                        dc.DefaultCellStyle.Format = col.DisplayFormat.FormatString;
                    dc.HeaderCell.SortGlyphDirection = col.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : col.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                    dgv.Columns.Add(dc);
                }
                dgv.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                BuildFilterRow();
            }
            finally { suppressGridEvents--; }
        }

        private void Dgv_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            PositionFilterRow();
            if (suppressGridEvents > 0 || !(e.Column.Tag is GridColumn col)) return;
            col.SetWidthCore(e.Column.Width);
            ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(col));
        }

        private void Dgv_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (suppressGridEvents > 0 || positionChangePending) return;
            // The grid reports every shifted column; the new order is read once it has settled.
            positionChangePending = true;
            grid.BeginInvoke((Action)(() =>
            {
                positionChangePending = false;
                foreach (DataGridViewColumn c in grid.Grid.Columns)
                    if (c.Tag is GridColumn gc) gc.SetVisibleIndexCore(c.DisplayIndex);
                PositionFilterRow();
                ColumnPositionChanged?.Invoke(this, EventArgs.Empty);
            }));
        }

        /// <summary>Sets column widths to fit the header and the shown cells.</summary>
        public void BestFitColumns(bool fast = false)
        {
            if (!IsAttached) return;
            var dgv = grid.Grid;
            suppressGridEvents++;
            try
            {
                dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                foreach (DataGridViewColumn c in dgv.Columns) if (c.Tag is GridColumn gc) gc.SetWidthCore(c.Width);
            }
            finally { suppressGridEvents--; }
            PositionFilterRow();
        }
        #endregion

        #region sorting and grouping
        internal void OnColumnSortChanged() { if (IsAttached && suppressGridEvents == 0) RunDataChange(() => { ApplySortCore(); SyncGridColumns(); }); }

        private void ApplySortCore()
        {
            if (dataView == null) return;
            // Grouped columns are not drawn as groups here; they sort first, as groups would.
            var sorted = GroupedColumns.Select(c => (c, c.SortOrder == ColumnSortOrder.Descending))
                .Concat(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None && c.SortIndex >= 0)
                    .OrderBy(c => c.SortIndex).Select(c => (c, c.SortOrder == ColumnSortOrder.Descending)))
                .Where(t => table.Columns.Contains(t.Item1.FieldName));
            string sort = string.Join(", ", sorted.Select(t => FieldRef(t.Item1.FieldName) + (t.Item2 ? " DESC" : " ASC")));
            if (dataView.Sort != sort) dataView.Sort = sort;
        }

        private void Dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!(grid.Grid.Columns[e.ColumnIndex].Tag is GridColumn col)) return;
            if (e.Button == MouseButtons.Right)
            {
                // A right-click on a header opens this value list when filtering is allowed. The
                // real grid opens its column header menu on right-click, and its filter drop-down
                // from the header's filter button.
                if (OptionsCustomization.AllowFilter) ShowFilterPopup(col, e.ColumnIndex);
                return;
            }
            if (e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort) return;
            // A click sorts by that column only (Ctrl adds it to the sort); a second click reverses it.
            var newOrder = col.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            // Here Ctrl adds the column to the sort. The real grid adds a column with Shift+click
            // and clears a column's sort with Ctrl+click.
            bool add = (Control.ModifierKeys & Keys.Control) != 0;
            if (!add) foreach (var c in Columns) if (c != col) c.SetSortCore(-1, ColumnSortOrder.None);
            int index = col.SortIndex >= 0 ? col.SortIndex : (add ? Columns.Count(c => c.SortIndex >= 0) : 0);
            col.SetSortCore(index, newOrder);
            RunDataChange(() => { ApplySortCore(); SyncGridColumns(); });
            EndSorting?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region filtering
        /// <summary>The column filters and the view filter joined with AND, in DataView.RowFilter syntax.</summary>
        public string ActiveFilterString
        {
            // The string uses DataView.RowFilter syntax, not the DevExpress criteria language of
            // the real view. Criteria written for the real grid, such as StartsWith([Name], 'a'),
            // are not applied here: ApplyFilterCore catches the error and keeps only the find
            // filter.
            get
            {
                var parts = new[] { viewFilter }.Concat(Columns.Select(c => c.FilterInfo.FilterString))
                    .Select(CriteriaOperator.FromString).ToArray();
                return CriteriaOperator.And(parts)?.ToString() ?? "";
            }
            set
            {
                foreach (var c in Columns) c.SetFilterInfoCore(null);
                viewFilter = value ?? "";
                OnFilterChanged();
            }
        }

        internal void ClearFilters()
        {
            foreach (var c in Columns) c.SetFilterInfoCore(null);
            viewFilter = "";
            OnFilterChanged();
        }

        internal void OnColumnFilterInfoChanged(GridColumn column) => OnFilterChanged();

        private void OnFilterChanged()
        {
            if (suppressGridEvents > 0) return;
            if (IsAttached) RunDataChange(ApplyFilterCore);
            UpdateFilterRowTexts();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Applies ActiveFilterString (after SubstituteFilter) and the find text to the DataView.</summary>
        private void ApplyFilterCore()
        {
            if (dataView == null) return;
            var args = new SubstituteFilterEventArgs(CriteriaOperator.FromString(ActiveFilterString));
            SubstituteFilter?.Invoke(this, args);
            string find = BuildFindFilter();
            string full = CriteriaOperator.And(args.Filter, CriteriaOperator.FromString(find))?.ToString() ?? "";
            try
            {
                if (dataView.RowFilter != full) dataView.RowFilter = full;
            }
            catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException || ex is InvalidCastException || ex is FormatException)
            {
                System.Diagnostics.Trace.WriteLine("Grid filter not applied (" + ex.Message + "): " + full);
                try { dataView.RowFilter = find; } catch (Exception) { dataView.RowFilter = ""; }
            }
        }

        internal static string FieldRef(string fieldName) => "[" + fieldName.Replace("\\", "\\\\").Replace("]", "\\]") + "]";

        internal static string Literal(string text) => "'" + text.Replace("'", "''") + "'";

        /// <summary>Escapes the LIKE wildcards of a typed text.</summary>
        internal static string LikeText(string text)
        {
            var sb = new System.Text.StringBuilder();
            foreach (char ch in text)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']') sb.Append('[').Append(ch).Append(']');
                else sb.Append(ch);
            }
            return sb.ToString().Replace("'", "''");
        }

        private bool IsSearchable(string fieldName, out bool isString)
        {
            isString = false;
            if (table == null || !table.Columns.Contains(fieldName)) return false;
            var t = table.Columns[fieldName].DataType;
            isString = t == typeof(string);
            return t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid) || t == typeof(TimeSpan);
        }

        private string TextOf(string fieldName, bool isString) => isString ? FieldRef(fieldName) : "Convert(" + FieldRef(fieldName) + ", 'System.String')";

        #region find panel
        public bool FindPanelVisible
        {
            get => findPanelVisible;
            set { findPanelVisible = value; UpdateChrome(); }
        }

        /// <summary>The text of the find panel: its words are searched (LIKE '%word%') in the shown columns.</summary>
        public string FindFilterText
        {
            get => findFilterText;
            set
            {
                value = value ?? "";
                if (findControl != null) findControl.SetText(value);
                ApplyFindText(value);
            }
        }

        internal void ApplyFindText(string text)
        {
            if (text == findFilterText) return;
            findFilterText = text;
            if (IsAttached) RunDataChange(ApplyFilterCore);
        }

        /// <summary>
        /// Words are split only at spaces and tabs, and each one is matched anywhere in the text.
        /// The real find panel also reads quoted phrases and column:text prefixes, which here are
        /// searched as plain text, e.g. LIKE '%column:text%'.
        /// </summary>
        private string BuildFindFilter()
        {
            var words = findFilterText.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return "";
            var fields = VisibleColumns.Where(c => IsSearchable(c.FieldName, out _)).ToList();
            if (fields.Count == 0) return "";
            var perWord = words.Select(w => "(" + string.Join(" OR ", fields.Select(c =>
            {
                IsSearchable(c.FieldName, out bool isString);
                return TextOf(c.FieldName, isString) + " LIKE '%" + LikeText(w) + "%'";
            })) + ")");
            // Only And changes the join here; Exact and Custom join with OR, like Default. The
            // real parser's Exact kind searches the whole text without splitting it into words.
            string joiner = WindowsFormsSettings.FindPanelParserKind == FindPanelParserKind.And ? " AND " : " OR ";
            return string.Join(joiner, perWord);
        }

        /// <summary>Creates the control shown as the find panel above the rows.</summary>
        protected virtual FindControl CreateFindPanel(object findPanelProperties) => new FindControl(this, findPanelProperties);

        /// <summary>The find panel control, once the panel has been shown.</summary>
        protected FindControl FindPanel => findControl;
        #endregion

        #region auto-filter row
        private void BuildFilterRow()
        {
            var panel = grid.FilterRowPanel;
            foreach (var box in filterBoxes.Values) box.Dispose();
            filterBoxes.Clear();
            panel.Controls.Clear();
            foreach (var col in VisibleColumns)
            {
                var box = new TextBox { Tag = col, BorderStyle = BorderStyle.FixedSingle };
                box.TextChanged += (s, e) =>
                {
                    if (suppressGridEvents > 0) return;
                    pendingFilterBox = (TextBox)s;
                    filterRowTimer.Stop(); filterRowTimer.Start();
                };
                box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { filterRowTimer.Stop(); ApplyFilterBox((TextBox)s); } };
                box.Enter += (s, e) => { ActiveEditor = (Control)s; ShownEditor?.Invoke(this, EventArgs.Empty); };
                box.Leave += (s, e) => { if (ActiveEditor == s) ActiveEditor = null; };
                filterBoxes[col] = box;
                panel.Controls.Add(box);
            }
            UpdateFilterRowTexts();
            PositionFilterRow();
        }

        private void Dgv_LayoutChanged(object sender, EventArgs e) => PositionFilterRow();

        private void PositionFilterRow()
        {
            if (!IsAttached) return;
            var dgv = grid.Grid;
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                if (!(c.Tag is GridColumn col) || !filterBoxes.TryGetValue(col, out var box)) continue;
                var r = dgv.GetColumnDisplayRectangle(c.Index, false);
                box.Visible = r.Width > 0;
                if (r.Width > 0) box.SetBounds(r.X, 0, r.Width, grid.FilterRowPanel.Height);
            }
        }

        /// <summary>A typed text: "=x", "&lt;&gt;x", "&lt;x", "&gt;x", "&lt;=x", "&gt;=x" compare; other text means "starts with".</summary>
        private void ApplyFilterBox(TextBox box)
        {
            if (box == null || !(box.Tag is GridColumn col)) return;
            string text = box.Text.Trim();
            if (text.Length == 0) { col.FilterInfo = null; return; }
            IsSearchable(col.FieldName, out bool isString);
            // The real auto-filter row's default condition is a starts-with match on text columns
            // but equality on other columns. Here a non-string column without an operator is
            // converted to text and also matched by its start. For example, "12" on an int column
            // finds both 12 and 120.
            string op = new[] { "<=", ">=", "<>", "=", "<", ">" }.FirstOrDefault(o => text.StartsWith(o));
            string condition;
            if (op != null)
            {
                string value = text.Substring(op.Length).Trim();
                bool numeric = decimal.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _);
                condition = !isString && numeric ? FieldRef(col.FieldName) + " " + op + " " + value
                    : TextOf(col.FieldName, isString) + " " + op + " " + Literal(value);
            }
            else condition = TextOf(col.FieldName, isString) + " LIKE '" + LikeText(text) + "%'";
            col.FilterInfo = new ColumnFilterInfo(ColumnFilterType.AutoFilter, text, condition);
        }

        /// <summary>Shows typed filters in their boxes; a filter set another way clears the box and tints it.</summary>
        private void UpdateFilterRowTexts()
        {
            suppressGridEvents++;
            try
            {
                foreach (var pair in filterBoxes)
                {
                    var fi = pair.Key.FilterInfo;
                    bool typed = fi.Type == ColumnFilterType.AutoFilter;
                    string text = typed ? fi.Value as string ?? "" : "";
                    if (pair.Value.Text.Trim() != text && !pair.Value.Focused) pair.Value.Text = text;
                    pair.Value.BackColor = !typed && !fi.IsEmpty ? Color.LightYellow : SystemColors.Window;
                }
            }
            finally { suppressGridEvents--; }
        }

        /// <summary>The focused auto-filter row box, if any.</summary>
        public Control ActiveEditor { get; private set; }
        #endregion

        #region column filter list
        /// <summary>A drop-down list of "(All)" and the column's distinct values; choosing one filters the column.</summary>
        private void ShowFilterPopup(GridColumn col, int dgvColumnIndex)
        {
            CloseFilterPopup();
            var dgv = grid.Grid;
            var header = dgv.GetCellDisplayRectangle(dgvColumnIndex, -1, false);
            var combo = new ComboBoxEdit { DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed };
            combo.SetBounds(dgv.Left + header.X, dgv.Top + header.Y, Math.Max(header.Width, 120), header.Height);
            combo.Items.Add(FilterListValue.All);
            if (table != null && table.Columns.Contains(col.FieldName))
            {
                var values = table.Rows.Cast<DataRow>().Select(r => r[col.FieldName]).Where(v => !(v is DBNull)).Distinct().Take(1000)
                    .OrderBy(v => v as IComparable == null ? v.ToString() : v).ToList();
                foreach (var v in values) combo.Items.Add(new FilterListValue(v));
            }
            ShowFilterPopupListBox?.Invoke(this, new FilterPopupListBoxEventArgs(col, combo));
            combo.SelectedValueChanged += (s, e) =>
            {
                var chosen = combo.SelectedItem as FilterListValue;
                if (chosen == FilterListValue.All) col.FilterInfo = null;
                else if (chosen != null)
                {
                    string literal = chosen.Value is string str ? Literal(str)
                        : chosen.Value is DateTime dt ? "#" + dt.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#"
                        : chosen.Value is bool b ? (b ? "true" : "false")
                        : Convert.ToString(chosen.Value, System.Globalization.CultureInfo.InvariantCulture);
                    if (!IsSearchable(col.FieldName, out _)) literal = Literal(chosen.Value.ToString());
                    col.FilterInfo = new ColumnFilterInfo(ColumnFilterType.Value, chosen.Value, FieldRef(col.FieldName) + " = " + literal);
                }
                grid.BeginInvoke((Action)CloseFilterPopup);
            };
            combo.DropDownClosed += (s, e) => grid.BeginInvoke((Action)CloseFilterPopup);
            filterPopup = combo;
            grid.Controls.Add(combo);
            combo.BringToFront();
            combo.Focus();
            combo.DroppedDown = true;
        }

        private void CloseFilterPopup()
        {
            if (filterPopup == null) return;
            var popup = filterPopup;
            filterPopup = null;
            grid.Controls.Remove(popup);
            popup.Dispose();
        }

        private class FilterListValue
        {
            public static readonly FilterListValue All = new FilterListValue(null);
            public FilterListValue(object value) { Value = value; }
            public object Value { get; }
            public override string ToString() => Value == null ? "(All)" : Convert.ToString(Value);
        }
        #endregion
        #endregion

        #region caption, loading panel, find panel and filter row visibility
        public string ViewCaption
        {
            get => viewCaption;
            set { viewCaption = value ?? ""; UpdateChrome(); }
        }

        public bool LoadingPanelVisible
        {
            get => loadingPanelVisible;
            set
            {
                loadingPanelVisible = value;
                if (!IsAttached) return;
                grid.LoadingLabel.Visible = value;
                if (value) { grid.LoadingLabel.BringToFront(); grid.PerformLayout(); grid.LoadingLabel.Refresh(); }
            }
        }

        private void UpdateChrome()
        {
            if (!IsAttached) return;
            grid.CaptionLabel.Text = viewCaption;
            grid.CaptionLabel.Visible = OptionsView.ShowViewCaption;
            grid.FilterRowPanel.Visible = OptionsView.ShowAutoFilterRow;
            grid.Grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.Grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            bool showFind = findPanelVisible && OptionsFind.AllowFindPanel;
            if (showFind && findControl == null)
            {
                findControl = CreateFindPanel(null);
                findControl.Dock = DockStyle.Top;
                findControl.SetText(findFilterText);
                grid.FindHost.Controls.Add(findControl);
            }
            grid.FindHost.Visible = showFind;
            PositionFilterRow();
        }

        private void ApplyAppearance()
        {
            if (!IsAttached) return;
            var dgv = grid.Grid;
            if (!Appearance.Row.ForeColor.IsEmpty) dgv.DefaultCellStyle.ForeColor = Appearance.Row.ForeColor;
            if (!Appearance.Row.BackColor.IsEmpty) dgv.DefaultCellStyle.BackColor = Appearance.Row.BackColor;
            if (!Appearance.FocusedRow.BackColor.IsEmpty) dgv.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            if (!Appearance.FocusedRow.ForeColor.IsEmpty) dgv.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
            if (OptionsView.EnableAppearanceEvenRow && !Appearance.EvenRow.BackColor.IsEmpty) dgv.AlternatingRowsDefaultCellStyle.BackColor = Appearance.EvenRow.BackColor;
            else if (OptionsView.EnableAppearanceOddRow && !Appearance.OddRow.BackColor.IsEmpty) dgv.AlternatingRowsDefaultCellStyle.BackColor = Appearance.OddRow.BackColor;
            if (!Appearance.ViewCaption.BackColor.IsEmpty) grid.CaptionLabel.BackColor = Appearance.ViewCaption.BackColor;
            if (!Appearance.ViewCaption.ForeColor.IsEmpty) grid.CaptionLabel.ForeColor = Appearance.ViewCaption.ForeColor;
            if (Appearance.ViewCaption.Font != null) grid.CaptionLabel.Font = Appearance.ViewCaption.Font;
        }

        public override void EndInit() { if (IsAttached) { UpdateChrome(); OnDataSourceChanged(); } }
        #endregion

        #region layout
        /// <summary>
        /// Only StoreDataSettings is read here, so StoreVisualOptions has no effect. In the real
        /// grid, that flag decides whether the view's visual options are saved and restored.
        /// </summary>
        private static bool StoresData(OptionsLayoutBase options) => !(options is OptionsLayoutGrid g) || g.StoreDataSettings;

        public override void SaveLayoutToXml(string xmlFile, OptionsLayoutBase options)
        {
            using (var fs = File.Create(xmlFile)) SaveLayoutToStream(fs, options);
        }

        /// <summary>
        /// Writes a plain XML: &lt;GridViewLayout&gt; with &lt;property name="ActiveFilterString"&gt; and
        /// "FindFilterText" and a &lt;Column&gt; element per column.
        /// </summary>
        public override void SaveLayoutToStream(Stream stream, OptionsLayoutBase options)
        {
            // The real view writes the XML of its layout serializer, which has a different
            // structure. This stub writes and reads only its own elements, so its layout files and
            // those of the real grid are not interchangeable.
            bool data = StoresData(options);
            var settings = new XmlWriterSettings { Indent = true, CloseOutput = false, Encoding = new System.Text.UTF8Encoding(false) };
            using (var w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartElement("GridViewLayout");
                if (data)
                {
                    WriteProperty(w, "ActiveFilterString", ActiveFilterString);
                    WriteProperty(w, "FindFilterText", findFilterText);
                }
                w.WriteStartElement("Columns");
                foreach (var c in Columns)
                {
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("FieldName", c.FieldName);
                    w.WriteAttributeString("Name", c.Name);
                    w.WriteAttributeString("Visible", c.Visible ? "true" : "false");
                    w.WriteAttributeString("VisibleIndex", c.VisibleIndex.ToString());
                    w.WriteAttributeString("Width", c.Width.ToString());
                    if (data)
                    {
                        w.WriteAttributeString("SortIndex", c.SortIndex.ToString());
                        w.WriteAttributeString("SortOrder", c.SortOrder.ToString());
                        w.WriteAttributeString("GroupIndex", c.GroupIndex.ToString());
                        if (!c.FilterInfo.IsEmpty)
                        {
                            w.WriteAttributeString("FilterType", c.FilterInfo.Type.ToString());
                            w.WriteAttributeString("FilterValue", Convert.ToString(c.FilterInfo.Value, System.Globalization.CultureInfo.InvariantCulture) ?? "");
                            w.WriteAttributeString("FilterString", c.FilterInfo.FilterString);
                        }
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }

        private static void WriteProperty(XmlWriter w, string name, string value)
        {
            w.WriteStartElement("property");
            w.WriteAttributeString("name", name);
            w.WriteString(value ?? "");
            w.WriteFullEndElement();
        }

        private GridColumn AddLayoutColumn(XmlElement e)
        {
            if (e.GetAttribute("FieldName").Length == 0) return null;
            // Like a populated column, it goes when data arrives without its field.
            var col = new GridColumn { FieldName = e.GetAttribute("FieldName"), Name = e.GetAttribute("Name"), AutoCreated = true };
            col.SetVisibleIndexCore(int.MaxValue);
            Columns.Add(col);
            return col;
        }

        public override void RestoreLayoutFromXml(string xmlFile, OptionsLayoutBase options)
        {
            using (var fs = File.OpenRead(xmlFile)) RestoreLayoutFromStream(fs, options);
        }

        /// <summary>Reads the XML written by SaveLayoutToStream; columns it names that the view lacks are added (a layout
        /// restored before the data arrives sets up the columns the data then fills).</summary>
        public override void RestoreLayoutFromStream(Stream stream, OptionsLayoutBase options)
        {
            var doc = new XmlDocument();
            try { doc.Load(stream); }
            catch (XmlException ex) { System.Diagnostics.Trace.WriteLine("Grid layout not restored: " + ex.Message); return; }
            bool data = StoresData(options);
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            int Int(XmlElement e, string a, int def) => int.TryParse(e.GetAttribute(a), System.Globalization.NumberStyles.Integer, ci, out int v) ? v : def;

            suppressGridEvents++;
            try
            {
                var saved = doc.SelectNodes("//Columns/Column").Cast<XmlElement>()
                    .Select(e => (e, col: Columns.ColumnByName(e.GetAttribute("Name")) ?? Columns.ColumnByFieldName(e.GetAttribute("FieldName")) ?? AddLayoutColumn(e)))
                    .Where(t => t.col != null).ToList();
                foreach (var (e, col) in saved)
                {
                    if (e.HasAttribute("Width")) col.SetWidthCore(Math.Max(1, Int(e, "Width", col.Width)));
                    if (e.GetAttribute("Visible") == "false") col.SetVisibleIndexCore(-1);
                    if (data)
                    {
                        Enum.TryParse(e.GetAttribute("SortOrder"), out ColumnSortOrder order);
                        col.SetSortCore(Int(e, "SortIndex", -1), order);
                        col.SetGroupIndexCore(Int(e, "GroupIndex", -1));
                        if (e.HasAttribute("FilterString"))
                        {
                            Enum.TryParse(e.GetAttribute("FilterType"), out ColumnFilterType type);
                            col.SetFilterInfoCore(new ColumnFilterInfo(type, e.GetAttribute("FilterValue"), e.GetAttribute("FilterString")));
                        }
                        else col.SetFilterInfoCore(null);
                    }
                }
                // Visible columns take the saved order.
                foreach (var (e, col) in saved.Where(t => t.e.GetAttribute("Visible") != "false").OrderBy(t => Int(t.e, "VisibleIndex", int.MaxValue)))
                    SetColumnVisibleIndex(col, int.MaxValue);

                if (data)
                {
                    if (doc.SelectSingleNode("//property[@name='ActiveFilterString']") is XmlElement afs)
                    {
                        // The saved filter string is the authority; it stays split into column filters only
                        // when those add up to it exactly.
                        viewFilter = "";
                        if (ActiveFilterString != afs.InnerText)
                        {
                            foreach (var c in Columns) c.SetFilterInfoCore(null);
                            viewFilter = afs.InnerText;
                        }
                    }
                    if (doc.SelectSingleNode("//property[@name='FindFilterText']") is XmlElement fft)
                    {
                        findFilterText = fft.InnerText;
                        findControl?.SetText(findFilterText);
                    }
                }
            }
            finally { suppressGridEvents--; }
            if (IsAttached) RunDataChange(() => { ApplySortCore(); ApplyFilterCore(); SyncGridColumns(); });
            UpdateFilterRowTexts();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing) { Detach(); filterRowTimer.Dispose(); }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridFindPanelLocation { Default, Panel, GroupPanel }

    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) : base(grid) { }
    }

    public class FilterPopupListBoxEventArgs : EventArgs
    {
        public FilterPopupListBoxEventArgs(DevExpress.XtraGrid.Columns.GridColumn column, ComboBoxEdit comboBox) { Column = column; ComboBox = comboBox; }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
        public ComboBoxEdit ComboBox { get; }
    }
    public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);

    /// <summary>Which parts of the layout are stored: StoreDataSettings covers filters, sorting, grouping and find text.</summary>
    public class OptionsLayoutGrid : OptionsLayoutBase
    {
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreVisualOptions { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HotTrackedRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
    }

    public class GridOptionsView
    {
        private bool showViewCaption, showAutoFilterRow, showIndicator = true, columnAutoWidth = true;
        internal Action Changed;
        public bool ShowViewCaption { get => showViewCaption; set { showViewCaption = value; Changed?.Invoke(); } }
        public bool ShowAutoFilterRow { get => showAutoFilterRow; set { showAutoFilterRow = value; Changed?.Invoke(); } }
        public bool ShowIndicator { get => showIndicator; set { showIndicator = value; Changed?.Invoke(); } }
        public bool ColumnAutoWidth { get => columnAutoWidth; set { columnAutoWidth = value; Changed?.Invoke(); } }
        public bool ShowGroupPanel { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsFilter
    {
        public DefaultBoolean AllowAutoFilterConditionChange { get; set; }
        public DevExpress.XtraGrid.Columns.ColumnFilterPopupMode ColumnFilterPopupMode { get; set; }
        public bool UseNewCustomFilterDialog { get; set; }
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class GridOptionsFind
    {
        public GridFindPanelLocation FindPanelLocation { get; set; }
        public bool AllowFindPanel { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool CustomizationFormSearchBoxVisible { get; set; }
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }
}
