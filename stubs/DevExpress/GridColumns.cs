// Stand-in for DevExpress XtraGrid columns (commercial, not available here): GridColumn, its collection
// and column filter info. Only the members this project calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.Utils
{
    /// <summary>Display format of a column: FormatString is used as the cell format when FormatType is not None.</summary>
    public class FormatInfo
    {
        private FormatType formatType;
        private string formatString = "";
        internal Action Changed;
        public FormatType FormatType { get => formatType; set { formatType = value; Changed?.Invoke(); } }
        public string FormatString { get => formatString; set { formatString = value ?? ""; Changed?.Invoke(); } }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum ColumnFilterType { None, Value, Custom, AutoFilter }
    public enum FilterPopupMode { Default, List, CheckedList, DateSmart, Date, Excel }
    public enum ColumnFilterPopupMode { Default, Classic, Excel }

    /// <summary>One column's filter: FilterString is a condition in DataView.RowFilter syntax.</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() : this(ColumnFilterType.None, null, "") { }
        public ColumnFilterInfo(string filterString) : this(string.IsNullOrEmpty(filterString) ? ColumnFilterType.None : ColumnFilterType.Custom, null, filterString) { }
        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString)
        {
            Type = type; Value = value; FilterString = filterString ?? "";
        }
        public ColumnFilterType Type { get; }
        public object Value { get; }
        public string FilterString { get; }
        public bool IsEmpty => FilterString.Length == 0;
    }

    public class OptionsColumnFilter
    {
        public FilterPopupMode FilterPopupMode { get; set; }
    }

    public class GridColumn
    {
        private string fieldName = "";
        private string caption = "";
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        private int sortIndex = -1;
        private ColumnSortOrder sortOrder;
        private int groupIndex = -1;
        private ColumnFilterInfo filterInfo = new ColumnFilterInfo();

        public GridColumn() { DisplayFormat.Changed = () => View?.OnColumnChanged(this); }

        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; View?.OnColumnChanged(this); } }
        public string Caption { get => caption; set { caption = value ?? ""; View?.OnColumnCaptionChanged(this); } }
        public string GetCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public object Tag { get; set; }
        internal bool AutoCreated { get; set; }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                if (View != null) View.SetColumnVisibleIndex(this, value ? int.MaxValue : -1);
                else { visible = value; visibleIndex = value ? 0 : -1; }
            }
        }

        /// <summary>Position among the visible columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                if (View != null) View.SetColumnVisibleIndex(this, value);
                else { visibleIndex = value; visible = value >= 0; }
            }
        }

        internal void SetVisibleIndexCore(int index) { visibleIndex = index; visible = index >= 0; }

        public int Width { get => width; set { width = Math.Max(1, value); View?.OnColumnChanged(this); } }
        internal void SetWidthCore(int value) { width = value; }

        public int SortIndex { get => sortIndex; set { sortIndex = value; View?.OnColumnSortChanged(); } }
        public ColumnSortOrder SortOrder { get => sortOrder; set { sortOrder = value; View?.OnColumnSortChanged(); } }
        internal void SetSortCore(int index, ColumnSortOrder order) { sortIndex = index; sortOrder = order; }

        /// <summary>
        /// GroupIndex is read-only in this stub and changes only through SetGroupIndexCore. Callers
        /// cannot group a column by setting it, as they can on the real GridColumn.
        /// </summary>
        public int GroupIndex => groupIndex;
        internal void SetGroupIndexCore(int index) { groupIndex = index; }

        public ColumnFilterInfo FilterInfo
        {
            get => filterInfo;
            set { filterInfo = value ?? new ColumnFilterInfo(); View?.OnColumnFilterInfoChanged(this); }
        }
        internal void SetFilterInfoCore(ColumnFilterInfo value) { filterInfo = value ?? new ColumnFilterInfo(); }

        public override string ToString() => GetCaption();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view?.OnColumnsCollectionChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view?.OnColumnsCollectionChanged();
        }

        protected override void ClearItems()
        {
            foreach (var c in this) c.View = null;
            base.ClearItems();
            view?.OnColumnsCollectionChanged();
        }
    }
}
