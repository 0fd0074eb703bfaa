/*
 * A user control that shows one tool across four tabs (drawing, tool fields with bill of
 * materials, cutting data, duplos) and acts as the preview panel of a search grid. When the search
 * side reports a new focused row, the redraw callback compares its value with the tool number on
 * show and, only if they differ, calls ShowTool. ShowTool clears the view, loads the tool entity,
 * then fills the three grids through the data accessor. The tool entity is created and bound to
 * the controls on the first load only; later loads refill the same instance. The grid loaders read
 * _tool.Nr, so they must run after LoadTool.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DXSearch;
using GalviDex.Base;
using GalviDex.Base.UI.Search;
using GalviDex.ExtUI.DXControls;
using GalviDex.Platform.WTEntities;

namespace GalviDex.WTToolExport
{
    public partial class ToolDetailsPanel : UserControl, IDXSearchPreviewPanel
    {
        #region Layout stuff

        /// <summary>
        /// Passed with the control's Name to each grid's layout file lookup; saving and restoring
        /// use the same file only while both pass the same value.
        /// </summary>
        private const string XmlLayoutSettingsVersion = "2";

        public void SaveLayout()
        {
            gridViewBOM.SaveLayout(gridViewBOM.GetXmlLayoutSettingsFile(Name, XmlLayoutSettingsVersion));
            gridViewCutData.SaveLayout(gridViewCutData.GetXmlLayoutSettingsFile(Name, XmlLayoutSettingsVersion));
            gridViewDuplos.SaveLayout(gridViewDuplos.GetXmlLayoutSettingsFile(Name, XmlLayoutSettingsVersion));
        }

        /// <summary>
        /// Each grid is restored from its stored file, with a default layout from resources as the
        /// second argument. The columns are translated only after their layouts are restored, so
        /// the translators act on the restored column set.
        /// </summary>
        public void RestoreLayout()
        {
            gridViewBOM.RestoreLayout(gridViewBOM.GetXmlLayoutSettingsFile(Name, XmlLayoutSettingsVersion), Properties.Resources.BOMDefaultLayout);
            gridViewCutData.RestoreLayout(gridViewCutData.GetXmlLayoutSettingsFile(Name, XmlLayoutSettingsVersion), Properties.Resources.CutDataDefaultLayout);
            gridViewDuplos.RestoreLayout(gridViewDuplos.GetXmlLayoutSettingsFile(Name, XmlLayoutSettingsVersion), Properties.Resources.DuplosDefaultLayout);

            var translator = new FormTranslator(WTLanguage.GetDefaultInstance());
            translator.Translate(PreviewPanel, "ToolSelectionForm", "WTExp", true);

            _billOfMaterialsTranlator.Translate(gridViewBOM.Columns.ToArray());
            _cuttingDataTranslator.Translate(gridViewCutData.Columns.ToArray());
            _duploTranlator.Translate(gridViewDuplos.Columns.ToArray());
        }


        #endregion

        #region Construction
        /// <summary>
        /// Pairs the name "Drawing" with the drawing control; LoadTool applies it to the tool
        /// entity through WTForms.BindControls.
        /// </summary>
        protected readonly BindingFormat[] _bindingFormat;
        
        public ToolDetailsPanel()
        {
            InitializeComponent();

            _bindingFormat = new[]
            {
                new BindingFormat("Drawing", picToolDrawing)
            };
        }

        /// <summary>
        /// The chained constructor runs first, so this assignment replaces the default DataAccessor
        /// from the field initializer, letting a subclass supply its own data reads.
        /// </summary>
        protected ToolDetailsPanel(IDataAccessor dataAccessor) : this()
        {
            _dataAccessor = dataAccessor;
        }
        #endregion

        public Control PreviewPanel => mainPanel;

        /// <summary>
        /// Null while nothing is shown; the redraw callback compares the focused row against it to
        /// skip reloading the same tool.
        /// </summary>
        private int? _currentDisplayedToolNr = null;
        private WTDataProvider _wtdp;
        private Tool_allData _tool = null;

        /// <summary>
        /// Binding happens once, on first creation, so later calls only refill the same entity and
        /// the bound controls follow it. The entity keeps the provider it was created with, even if
        /// ShowTool later receives a different one.
        /// </summary>
        private void LoadTool(int nr)
        {
            if (_tool == null)
            {
                _tool = new Tool_allData(_wtdp);
                WTForms.BindControls(_tool, _bindingFormat);
                pnlToolData.BindControls(_tool);
            }

            _dataAccessor.ReadToolEntity(_tool, nr);
        }

        /// <summary>
        /// Leaves the three grids and the stored tool number untouched.
        /// </summary>
        public void ClearView()
        {
            picToolDrawing.Value = null;
            _tool?.ClearContent();
        }
        /// <summary>
        /// The view is cleared before the provider check, so a null provider leaves an empty view.
        /// The wait cursor is restored in the finally block even when a load throws.
        /// </summary>
        public void ShowTool(WTDataProvider wtdp, int nr )
        {
            ClearView();
            _wtdp= wtdp;

            if (_wtdp == null)
            {
                return;
            }

            var oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Stored before loading starts.
                _currentDisplayedToolNr = nr;

            try
            {
                LoadTool(nr);
                LoadBillOfMaterials();
                LoadCutData();
                LoadDuplicates();
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }

        private void LoadCutData()
        {
            gridControlCutData.SuspendLayout();
            // Cutting data binds @toolNr as a query parameter set from _tool.Nr; the other two
            // grids build their query text through the accessor instead.
            var cd = _dataAccessor.FillDataTable(_wtdp, Properties.Queries.CutDataQuery,  new[] { "@toolNr" }, new object[] { _tool.Nr });
            cutDataBindingSource.DataSource = cd;
            gridControlCutData.ResumeLayout();
        }
        private void LoadDuplicates()
        {
            gridControlDuplos.SuspendLayout();
            var d = _dataAccessor.FillDataTable(_wtdp, _dataAccessor.GetDuplicatesQuery(_wtdp,_tool.Nr));
            duplosBindingSource.DataSource = d;
            gridControlDuplos.ResumeLayout();
        }

        private void LoadBillOfMaterials()
        {
            gridControlBOM.SuspendLayout();
            var bom = _dataAccessor.FillDataTable(_wtdp, _dataAccessor.GetBillOfMaterialsQuery(_wtdp,_tool.Nr));
            toolPartsBindingSource.DataSource = bom;
            gridControlBOM.ResumeLayout();
        }


        #region IDXSearchPreviewPanel impl.

        public Control Panel => PreviewPanel;

        public Action<SearchValueEventArgs<object>> PossibleNeedRedraw => RedrawIfChangedToolInFocusedRow;

        /// <summary>
        /// Example: 17 shown, focused row 42 gives ShowTool(42); 42 again does nothing; a null row
        /// while 42 is shown resets the number and clears the view; a second null does nothing. The
        /// provider used here is the static WTDataProvider.WTDP.
        /// </summary>
        private void RedrawIfChangedToolInFocusedRow(SearchValueEventArgs<object> focusedRowData)
        {
            if (focusedRowData != null && focusedRowData.Value != null)
            {
                var newToolNr = focusedRowData.ValueAsInt;

                if (newToolNr != _currentDisplayedToolNr)
                {
                    ShowTool(WTDataProvider.WTDP, focusedRowData.ValueAsInt);
                }
            }
            else
            {
                if (_currentDisplayedToolNr != null)
                {
                    _currentDisplayedToolNr = null;

                    ClearView();
                }
            }
        }


        #endregion


        private readonly DXSearchTranslator _billOfMaterialsTranlator = new DXSearchTranslator(SearchContext.Part);

        /// <summary>
        /// Only the cutting data grid uses GridTranslator, so its columns are looked up under these
        /// application and object names, keyed by field name.
        /// </summary>
        private readonly GridTranslator _cuttingDataTranslator = new GridTranslator(  SearchContext.Tool, "WTTECH", "CuttingDataForm");

        private readonly DXSearchTranslator _duploTranlator = new DXSearchTranslator(SearchContext.ToolDuplo);
        
        private readonly IDataAccessor _dataAccessor = new DataAccessor();

        /// <summary>
        /// Replaces the base translator's application name, object name and per-column key with the
        /// constructor values and each column's FieldName.
        /// </summary>
        public class GridTranslator : DXSearchTranslator
        {
            private readonly string _appName;
            private readonly string _objName;

            public GridTranslator(SearchContext searchContext, string appName, string objName) : base(searchContext)
            {
                _appName = appName;
                _objName = objName;
            }

            protected override string AppName()
            {
                return _appName;
            }

            protected override string ObjectName()
            {
                return _objName;
            }

            protected override string ControlName(GridColumn column)
            {
                return column.FieldName;
            }
        }

        /// <summary>
        /// Every data read the panel makes goes through this interface, so the protected
        /// constructor can swap all of them at once.
        /// </summary>
        public interface IDataAccessor
        {
            void ReadToolEntity(Tool_allData tool, int nr);
            DataTable FillDataTable(WTDataProvider wtdp, string query);
            DataTable FillDataTable(WTDataProvider wtdp, string query, string[] fields, object[] fieldsData);
            string GetBillOfMaterialsQuery(WTDataProvider wtdp, long toolNr);
            string GetDuplicatesQuery(WTDataProvider wtdp, long toolNr);
        }

        public class DataAccessor : IDataAccessor
        {
            public void ReadToolEntity(Tool_allData tool, int nr)
            {
                tool.FillData(nr);
            }

            public DataTable FillDataTable(WTDataProvider wtdp, string query)
            {
                return wtdp.FillDataTable(query);
            }

            public DataTable FillDataTable(WTDataProvider wtdp, string query, string[] fields, object[] fieldsData)
            {
                return wtdp.FillDataTable(query, fields, fieldsData);
            }

            public string GetBillOfMaterialsQuery(WTDataProvider wtdp, long toolNr)
            {
                // Parts are filtered by the tool number and by the current site.
                return wtdp.GetQuery.DX_Parts(new SimpleDXSearchParams() { ToolPartToolNr = toolNr, SiteNr = GalviDex.Platform.WTEntities.Site.CurrentNr});
            }

            public string GetDuplicatesQuery(WTDataProvider wtdp, long toolNr)
            {
                // Appends a where clause on ToolDuplos.ToolNr to the generated duplos query,
                // writing the number into the query text rather than passing it as a parameter.
                return $"{wtdp.GetQuery.DX_ToolDuplos(new SimpleDXSearchParams { ToolNr = toolNr})} where ToolDuplos.ToolNr = {toolNr}";
            }
        }
    }
}
