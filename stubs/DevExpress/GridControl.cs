// Stand-in for DevExpress XtraGrid (commercial, not available here): GridControl hosting a DataGridView,
// view registration (GridInfoRegistrator/InfoCollection), and view info and handler shells. Only the
// members this project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A control showing its MainView: a caption label, the find panel, an auto-filter row of text boxes
    /// and a read-only DataGridView, stacked top to bottom.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int AutoFilterRowHandle = int.MinValue + 1;

        private object dataSource;
        private BaseView mainView;
        private InfoCollection availableViews;

        internal readonly DataGridView Grid;
        internal readonly Label CaptionLabel;
        internal readonly Panel FindHost;
        internal readonly Panel FilterRowPanel;
        internal readonly Label LoadingLabel;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AllowUserToOrderColumns = true,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None,
            };
            FilterRowPanel = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false };
            FindHost = new Panel { Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Visible = false };
            CaptionLabel = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleCenter, Visible = false };
            LoadingLabel = new Label { Text = "Loading...", AutoSize = true, Visible = false, BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Info, Padding = new Padding(8) };
            // Docked controls are laid out in reverse order of addition: the grid fills what the top bars leave.
            Controls.Add(Grid);
            Controls.Add(FilterRowPanel);
            Controls.Add(FindHost);
            Controls.Add(CaptionLabel);
            Controls.Add(LoadingLabel);
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is BindingSource oldBs)
                {
                    oldBs.ListChanged -= BindingSource_ListChanged;
                    oldBs.DataSourceChanged -= BindingSource_Changed;
                    oldBs.DataMemberChanged -= BindingSource_Changed;
                }
                dataSource = value;
                if (dataSource is BindingSource bs)
                {
                    bs.ListChanged += BindingSource_ListChanged;
                    bs.DataSourceChanged += BindingSource_Changed;
                    bs.DataMemberChanged += BindingSource_Changed;
                }
                (mainView as ColumnView)?.OnDataSourceChanged();
            }
        }

        private void BindingSource_Changed(object sender, EventArgs e) => (mainView as ColumnView)?.OnDataSourceChanged();

        private void BindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                (mainView as ColumnView)?.OnDataSourceChanged();
        }

        /// <summary>The DataTable behind DataSource (a list of objects is copied into a new table).</summary>
        internal DataTable ResolveDataTable()
        {
            object src = dataSource;
            if (src is BindingSource bs)
            {
                if (bs.List is DataView bsView) return bsView.Table;
                // A design-time Type (the designer's binding type) holds no data and gives no columns.
                if (bs.DataSource == null || bs.DataSource is Type) return null;
                // A list is copied into a table whose columns are the item properties.
                return ListToTable(bs.List, bs.GetItemProperties(null));
            }
            switch (src)
            {
                case null: return null;
                case DataTable t: return t;
                case DataView v: return v.Table;
                case DataSet ds: return ds.Tables.Count > 0 ? ds.Tables[0] : null;
                case System.Collections.IEnumerable list: return ListToTable(list, null);
                default: return null;
            }
        }

        private static DataTable ListToTable(System.Collections.IEnumerable list, PropertyDescriptorCollection props)
        {
            if (props == null && list is ITypedList typed) props = typed.GetItemProperties(null);
            var table = new DataTable();
            if (props != null)
                foreach (PropertyDescriptor p in props)
                    table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var item in list)
            {
                if (props == null)
                {
                    props = TypeDescriptor.GetProperties(item);
                    foreach (PropertyDescriptor p in props)
                        table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                }
                var row = table.NewRow();
                foreach (PropertyDescriptor p in props) row[p.Name] = p.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        internal BaseView MainViewCore => mainView;

        /// <summary>The view shown by the control; created through CreateDefaultView when none was set.</summary>
        public BaseView MainView
        {
            get
            {
                if (mainView == null) MainView = CreateDefaultView();
                return mainView;
            }
            set
            {
                if (mainView == value) return;
                (mainView as ColumnView)?.Detach();
                mainView = value;
                if (mainView == null) return;
                if (!ViewCollection.Contains(mainView)) ViewCollection.Add(mainView);
                mainView.GridControl = this;
                (mainView as ColumnView)?.Attach(this);
            }
        }

        protected InfoCollection AvailableViews
        {
            get
            {
                if (availableViews == null)
                {
                    availableViews = new InfoCollection();
                    RegisterAvailableViewsCore(availableViews);
                }
                return availableViews;
            }
        }

        protected virtual void RegisterAvailableViewsCore(InfoCollection collection)
        {
            collection.Add(new GridInfoRegistrator());
        }

        protected virtual BaseView CreateDefaultView() => CreateView("GridView");

        /// <summary>Creates a view through the registrator of that name, with its view info and handler.</summary>
        public BaseView CreateView(string viewName)
        {
            var registrator = AvailableViews.FirstOrDefault(r => r.ViewName == viewName)
                              ?? throw new ArgumentException("No view registered as " + viewName, nameof(viewName));
            var view = registrator.CreateView(this);
            view.ViewInfo = registrator.CreateViewInfo(view);
            view.Handler = registrator.CreateHandler(view);
            return view;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (mainView == null) MainView = CreateDefaultView();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LoadingLabel.Location = new Point(Math.Max(0, (Width - LoadingLabel.Width) / 2), Math.Max(0, (Height - LoadingLabel.Height) / 2));
        }

        public void BeginInit() { }
        public void EndInit() { (mainView as ColumnView)?.OnDataSourceChanged(); }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    /// <summary>Ties a view name to the view, view info and handler it creates.</summary>
    public class GridInfoRegistrator
    {
        public virtual string ViewName => "GridView";
        public virtual BaseView CreateView(GridControl grid) => new GridView(grid);
        public virtual DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo CreateViewInfo(BaseView view)
            => new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo(view as GridView);
        public virtual DevExpress.XtraGrid.Views.Base.Handler.BaseViewHandler CreateHandler(BaseView view)
            => new DevExpress.XtraGrid.Views.Grid.Handler.GridHandler(view as GridView);
    }

    public class InfoCollection : List<GridInfoRegistrator> { }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    /// <summary>Holds the view it belongs to; the stand-in does its drawing in the DataGridView.</summary>
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view) { View = view; }
        public BaseView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base.Handler
{
    /// <summary>Holds the view it belongs to; the stand-in handles input in the DataGridView.</summary>
    public class BaseViewHandler
    {
        public BaseViewHandler(BaseView view) { View = view; }
        public BaseView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewInfo : DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo
    {
        public GridViewInfo(GridView view) : base(view) { }
        public new GridView View => (GridView)base.View;
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Handler
{
    public class GridHandler : DevExpress.XtraGrid.Views.Base.Handler.BaseViewHandler
    {
        public GridHandler(GridView view) : base(view) { }
        public new GridView View => (GridView)base.View;
    }
}

namespace DevExpress.XtraGrid.Localization
{
    // Imported by the project (DxGridHandler.cs) without using a member; this keeps the namespace present.
    internal static class NamespacePresence { }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    // Imported by the project (DXSearchSettings.cs) without using a member; this keeps the namespace present.
    internal static class NamespacePresence { }
}
