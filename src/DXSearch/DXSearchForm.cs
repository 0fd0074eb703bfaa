/*
 * Loads rows from a data source function into a read-only grid, keeps saved grid layouts as
 * filters in a side accordion (apply, rename, copy, delete, drag between groups) and hands the
 * chosen key value to listeners. The constructor wires the handlers and then calls Setup. The
 * filter list loads once in a background task; GetFiltersAsync hands that same task to every
 * caller, and both the menu build and OnDataInit await it. OnDataInit runs when the grid's plugins
 * end data init: it loads data, restores the last layout and configures the columns once. Every
 * reload goes through LoadDataGrid, which fetches on a worker thread and refocuses the row
 * matching EntitySearchContext.Value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GalviDex.Base;
using GalviDex.Base.Drawing;
using GalviDex.Base.UI.Controls;
using GalviDex.Base.UI.Search;
using GalviDex.wtxdata.BL.Base;
using DefaultSkinColors = GalviDex.Shared.UIConstants.Colors.DefaultSkinColors;

namespace DXSearch
{
    public partial class DXSearchForm : XtraForm, IPrevNextEntitySelector, IDXSearch, IDataSelectorDialog, IDataSelector, IMdiDualistic, ICommandControlContainer, IWTForm, IStorableWindow
    {
        /// <summary>
        /// One logger for all instances, named after the declaring type.
        /// </summary>
        private static readonly Logger log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static locator shared by all forms. It must be set before columns are configured or a
        /// filter popup opens, because SetupStringSearchColumns and the popup handler call into it
        /// directly.
        /// </summary>
        public static IWTXResultProviderLocator<string> StringSearchResultProviderLocator;
        #region Main definitions and external methods
        /// <summary>
        /// Supplies the context, mode, key field names, data source provider and current Value.
        /// Being readonly, it is fixed at construction.
        /// </summary>
        private readonly EntitySearchContext EntitySearchContext;
        /// <summary>
        /// Pre-increment of a static counter that starts at 0, so the first form gets 1. ToString
        /// uses it to tell forms apart.
        /// </summary>
        public int UniqueId { get; } = ++_instanceCounter;
        /// <summary>
        /// Being public and static, it takes any GridView. It sets the row, focused row, caption,
        /// group and even-row colours from the shared skin colours and switches on the even-row
        /// appearance.
        /// </summary>
        public static void SetColors(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            gridView.Appearance.Row.ForeColor = DefaultSkinColors.GridviewRowForeColor;
            gridView.Appearance.Row.Options.UseForeColor = true;
            gridView.Appearance.FocusedRow.BackColor = DefaultSkinColors.GridviewFocusedRowBackColor;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.ForeColor = DefaultSkinColors.GridviewFocusedRowForeColor;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.ViewCaption.BackColor = DefaultSkinColors.GridviewCaptionBackColor;
            gridView.Appearance.ViewCaption.Options.UseBackColor = true;
            gridView.Appearance.GroupRow.BackColor = DefaultSkinColors.GridviewGroupRowColor;
            gridView.Appearance.GroupRow.Options.UseBackColor = true;
            gridView.Appearance.EvenRow.BackColor = DefaultSkinColors.GridviewEvenRowBackColor;
            gridView.Appearance.EvenRow.Options.UseBackColor = true;
            gridView.OptionsView.EnableAppearanceEvenRow = true;
        }
        /// <summary>
        /// Context used for filters, the layout file and the window storage ID. MatchingPart and
        /// MatchingPartForTool both map to Part and share its filters; every other context keeps
        /// its own.
        /// </summary>
        private GalviDex.Base.UI.Search.SearchContext filtersContext
            => SearchContext.IsOneOf(GalviDex.Base.UI.Search.SearchContext.MatchingPart, GalviDex.Base.UI.Search.SearchContext.MatchingPartForTool)
                ? GalviDex.Base.UI.Search.SearchContext.Part
                : SearchContext;

        /// <summary>
        /// The filter whose Id equals the Tag of the accordion's selected element. It is null while
        /// Filters is not loaded, when nothing is selected, or when no filter id equals that Tag.
        /// </summary>
        private SearchFilter SelectedFilter
        {
            get { return Filters?.FirstOrDefault(f => f.Id.Equals(accordionFiltersListControl.SelectedElement?.Tag)); }
        }

        /// <summary>
        /// Searches only one level below the root elements, which is where the filter items sit
        /// inside the Default, Public and Private groups. Returns null when no element's Tag equals
        /// the id.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement GetAccordionElementByFilterId(int filterId)
        {
            return accordionFiltersListControl.Elements.SelectMany(e => e.Elements).FirstOrDefault(eF => filterId.Equals(eF.Tag));
        }

        /// <summary>
        /// Throws when no filter has the id. Callers pass ids taken from element tags, which stay
        /// in step with Filters through add and delete.
        /// </summary>
        private SearchFilter GetFilterById(int filterId)
        {
            return Filters.First(f => f.Id == filterId);
        }

        /// <summary>
        /// One layout file per filters context in the local app data folder, so Part and its
        /// matching contexts share it. FormClosing writes it and RestoreLastUsedLayout reads it.
        /// </summary>
        private string xmlSettingsFile => $@"{WTIO.LocalAppDataDirectory}\{filtersContext}_gridLayout.xml";

        /// <summary>
        /// For example, form 3 with context Part gives "DXSearchForm(3, Part/&lt;data source
        /// context&gt;)".
        /// </summary>
        public override string ToString()
        {
            return $"{GetType().Name}({UniqueId}, {SearchContext}/{EntitySearchContext.DataSourceContext})";
        }

        public Form Form { get { return this; } }

        /// <summary>
        /// Tells "never set" apart from a set value that may be null or empty. Only a set value is
        /// pushed to the find panel in OnDataInit.
        /// </summary>
        private bool _initialSearchTextSet;
        private string _initialSearchText;
        public string InitialSearchText
        {
            get { return _initialSearchText; }
            set { _initialSearchTextSet = true; _initialSearchText = value; }
        }
        /// <summary>
        /// When true, DisplayThis uses ShowDialog and never makes the form an MDI child.
        /// </summary>
        public bool ModalView { get; set; }
        /// <summary>
        /// While true, FormClosing cancels the close and hides the form, so the same instance and
        /// its loaded data serve the next display.
        /// </summary>
        public bool HideOnClose = true;

        /// <summary>
        /// Minimum size before any preview panel is added. The first SetupPreviewPanel call
        /// captures it, and removing the panel restores it.
        /// </summary>
        System.Drawing.Size _initialMinimumSize = System.Drawing.Size.Empty;
        public GalviDex.Base.UI.Search.SearchContext SearchContext => EntitySearchContext.Context;
        /// <summary>
        /// Produces the grid's data and runs on a worker thread in LoadDataGrid. OnDataInit sets it
        /// when unset, and plugin changes, DisplayThis and refresh replace it. While it is null,
        /// LoadDataGrid fetches nothing.
        /// </summary>
        private Func<object> dataSourceFunc;
        /// <summary>
        /// Filters of filtersContext sorted by Position. It is null until GetFiltersAsync succeeds;
        /// AddFilter and delete keep it matched to the accordion.
        /// </summary>
        private List<SearchFilter> Filters;
        private static int _instanceCounter;
        /// <summary>
        /// Criteria text from the context that SearchGridViewOnSubstituteFilter ANDs onto every
        /// grid filter. Setup parses it once into PersistentCriteriaOperator.
        /// </summary>
        private readonly string PersistentCriteria;
        private DevExpress.Data.Filtering.CriteriaOperator PersistentCriteriaOperator;
        /// <summary>
        /// Permissions copied at construction. Private filters are always changeable; Default and
        /// Public filters only when their flag is set.
        /// </summary>
        private readonly bool defaultChangeAllowed;
        private readonly bool publicChangeAllowed;
        private readonly DXSearchTranslator translator;
        /// <summary>
        /// Set the first time the form is shown as an MDI child and never cleared, so the switch
        /// button stays visible after the form becomes a top-level window.
        /// </summary>
        private bool isMdiSwitchingAllowed;
        /// <summary>
        /// Pairs of column Name and filter string that are applied over any restored layout. An
        /// empty array means none, and the Hidden handler resets it to empty.
        /// </summary>
        private (string, string)[] ColumnFilterSources = new (string, string)[0];
        /// <summary>
        /// Created by the first GetFiltersAsync call and awaited by every later one, so filters
        /// load once per form. A failed result is kept as well.
        /// </summary>
        private System.Threading.Tasks.Task<WTXResult<List<SearchFilter>>> LoadFiltersTask;
        /// <summary>
        /// Makes sure the error box appears once, even though several callers await the same failed
        /// task.
        /// </summary>
        private bool isFiltersLoadingErrorReported;
        private bool pluginControlsInitialized;
        /// <summary>
        /// True from the grid's plugin end-data-init until the next hide. Plugin value changes and
        /// DisplayThis reload only while it is true.
        /// </summary>
        private bool IsPluginDataInitEnded;
        /// <summary>
        /// Set when this context's data changes while the form is hidden. The next show reloads,
        /// and LoadDataGrid clears the flag after a successful fetch.
        /// </summary>
        private bool IsDataChangedExternally;
        private bool AreColumnsConfigured;
        /// <summary>
        /// The grid's filter text before macro expansion, captured during filter substitution.
        /// SaveFilter stores this text, so saved filters keep their macros.
        /// </summary>
        private string ActiveFilterStringWithMacros;
        /// <summary>
        /// The one filter whose PropertyChanged is watched for matching changes.
        /// ApplyFilterToGridView unsubscribes the old filter before watching the new one.
        /// </summary>
        private SearchFilter lastAppliedFilter;
        /// <summary>
        /// Stored handler delegates so that a later call can remove exactly the handler it
        /// replaces.
        /// </summary>
        private KeyEventHandler captionEditKeyDown;
        private EventHandler previewRedrawOnFilterChanged;
        private DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler previewRedrawOnFocusedRowChanged;
        /// <summary>
        /// Captured in InitializeContextIndependentLayout. It is restored when the applied filter's
        /// data and column layout match again.
        /// </summary>
        private System.Drawing.Color originalBtnSaveBackColor;
        /// <summary>
        /// True while LoadDataGrid holds a grid data update open. SetGridViewTitle then swallows
        /// ArgumentException, and LoadDataGrid's finally block uses it to decide whether to end the
        /// update.
        /// </summary>
        private bool IsUpdatingGridViewData;
        private System.Drawing.FontStyle searchFilterChangedStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
        /// <summary>
        /// Marks the custom entry inserted at the top of a column's filter list. Drawing and
        /// selection recognise that entry by this prefix.
        /// </summary>
        private const string CustomFilterItemPrefix = "►";
        /// <summary>
        /// The three parts of the view caption. They are kept between SetTitle calls so that each
        /// call can change just one part.
        /// </summary>
        private string filterCaption = "";
        private string rowsCountString;
        private string currentRowIndexString;
        #endregion
        #region Initialization
        /// <summary>
        /// Builds only the layout and has no context. The rest of the class reads
        /// EntitySearchContext, so only the internal constructor yields a working form.
        /// </summary>
        private DXSearchForm()
        {
            InitializeComponent();
            InitializeContextIndependentLayout();
        }

        /// <summary>
        /// The order matters. The context is assigned before anything that reads SearchContext
        /// (window storage, translator, filtersContext), and the handlers are wired before Setup
        /// runs last. Print, export and help buttons are enabled only when their optional service
        /// is supplied.
        /// </summary>
        internal DXSearchForm(EntitySearchContext entitySearchContext, DxFiltersMenuPermissions filtersMenuPermissions, IPrint printService = null, IExport exportService = null, IHelp helpService = null)
        {
            InitializeComponent();
            // Image 0 is the single window and image 1 the overlapped windows. DisplayThis shows 0
            // in MDI mode and 1 otherwise.
            btnMdiMode.ImageList = ImageHelper.GetImageList(24, 24, cmono.Window_24x24, cmono.WindowsOverlapped_24x24);
            EntitySearchContext = entitySearchContext;
            // Must come after the context assignment, because restoring the window reads
            // StorablePosAndSizeID, which goes through filtersContext to EntitySearchContext.
            SetupSaveRestoreWindowHandlers();
            InitializeContextIndependentLayout();
            // Starts the filter load as soon as the window handle exists. Later awaits get the
            // same cached task.
            HandleCreated += async (_, __) => await GetFiltersAsync();
            translator = new DXSearchTranslator(SearchContext);
            defaultChangeAllowed = filtersMenuPermissions.DefaultChangeAllowed;
            publicChangeAllowed = filtersMenuPermissions.PublicChangeAllowed;
            PersistentCriteria = entitySearchContext.PersistentCriteria;
            // An editor opened in the auto filter row gets the normal row back and fore colours in
            // place of the focused-row colours.
            searchGridView.ShownEditor += (sender, e) =>
            {
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                if (view.FocusedRowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    var editor = view.ActiveEditor;
                    editor.BackColor = DefaultSkinColors.GridviewRowBackColor;
                    editor.ForeColor = DefaultSkinColors.GridviewRowForeColor;
                }
            };
            // Keeps the Select button's visibility in step with the mode for the form's whole
            // life; for example, switching to Browse hides it.
            EntitySearchContext.PropertyChanged += (_, args) =>
            {
                if (args.PropertyName == nameof(EntitySearchContext.Mode))
                {
                    UpdateSelectButtonVisibility();
                }
            };
            // The layout is saved on every close attempt, including one that becomes a hide, so
            // the next form of the same filters context can restore it.
            FormClosing += (sender, ea) =>
            {
                searchGridView.SaveLayoutToXml(xmlSettingsFile, DXSearchSettings.GridviewSaveRestoreOptions);
                if (HideOnClose)
                {
                    ea.Cancel = true;
                    Hide();
                }
            };
            SetupEntitySelectorBehavior();
            // The current enabled state is passed as the upper bound, so changing the selection
            // alone can only keep Save as it is or disable it.
            accordionFiltersListControl.SelectedElementChanged += (_, __) => UpdateSaveButtonAvailability();
            SetupCommandButtonHandlers();
            SetupCommandButtonsAvailability();
            Setup();

            // Export and print both use the ids from FillIdList. When a service is missing its
            // click does nothing, and the availability setup below has already disabled that
            // button.
            void SetupCommandButtonHandlers()
            {
                btnSave.Click += (_, __) => SaveFilter(SelectedFilter);
                btnExport.Click += (_, __) => exportService?.WithValues(FillIdList()).Run();
                btnHelp.Click += (_, __) => helpService?.Show(this, EntitySearchContext.HelpContextId);
                btnPrint.Click += (_, __) => printService?.WithValues(FillIdList()).Print(EntitySearchContext.ReportTreeLocation);
            }

            void SetupCommandButtonsAvailability()
            {
                UpdateSelectButtonVisibility();
                // Show is hidden when the context has no browsing context.
                btnShow.Visible = EntitySearchContext.BrowsingContext != GalviDex.Base.UI.Search.SearchContext.NONE;
                btnPrint.Enabled = printService != null;
                btnExport.Enabled = exportService != null && exportService.IsAvailable;
                btnHelp.Enabled = helpService != null;
            }

            void UpdateSelectButtonVisibility()
            {
                // Visible only in the Selection and SimpleSelection modes.
                btnSelect.Visible = EntitySearchContext.Mode.IsOneOf(SearchMode.Selection, SearchMode.SimpleSelection);
            }
        }

        /// <summary>
        /// Parses the persistent criteria once, then wires plugin data init, translation, grid
        /// events, the filter menu and reloading on outside data changes. It also wires the Hidden
        /// handler that clears the preset value and the explicit column filters.
        /// </summary>
        private void Setup()
        {
            PersistentCriteriaOperator = DevExpress.Data.Filtering.CriteriaOperator.TryParse(PersistentCriteria);
            // Clears the plugin flag on hide. After that, DisplayThis does not reload on its own,
            // and the next load comes through PluginsEndDataInit and OnDataInit.
            VisibleChanged += (_, __) =>
            {
                if (!Visible)
                {
                    IsPluginDataInitEnded = false;
                }
            };
            // Raised after the plugin controls finish their initial data. This is where each
            // display's main load starts.
            searchGridView.PluginsEndDataInit += (sender, args) =>
            {
                IsPluginDataInitEnded = true;
                OnDataInit();
            };
            TranslateStaticControls();
            SetupGridViewEventHandlers();
            LoadFiltersAndGenerateMenu();
            SetupDataReloadOnExternalDataChange();
            // A reused form starts without a preset value or forced column filters.
            Hidden += (_, __) =>
            {
                if (EntitySearchContext != null)
                {
                    EntitySearchContext.Value = null;
                }
                ClearExplicitColumnFilters();
            };

            void TranslateStaticControls()
            {
                Text = translator.GetCaptionOfHeader();
                foreach (var button in new[] { btnCancel, btnShow, btnSelect })
                {
                    translator.Translate(button);
                }
                // The title starts with the no-filter caption; later SetTitle calls fill in the
                // row counter and count.
                SetTitle(translator.GetCaption(DXSearchTranslator.Captions.NO_FILTER, "No filter"));
                barItemDelete.Caption = translator.GetCaption("btnDelete", "Delete");
            }

            void SetupGridViewEventHandlers()
            {
                // DataRowCount counts data rows only, so group rows do not raise the shown count.
                searchGridView.RowCountChanged += (_, __) => DisplayRowCount(searchGridView.DataRowCount);
                // Show and Select are enabled only on a data row (handle 0 or more), because group
                // and special rows have negative handles. The counter shows handle + 1, so row 0
                // reads 1, and any negative handle gives 0 or less, which SetTitle shows as "-".
                searchGridView.FocusedRowChanged += (_, args) =>
                {
                    btnShow.Enabled = btnSelect.Enabled = args.FocusedRowHandle >= 0;
                    DisplayCurrentRowCounter(args.FocusedRowHandle + 1);
                };
                // A double click acts like Select in the context's current mode.
                searchGridView.DoubleClick += (_, __) => ProvideSearchResult(EntitySearchContext.Mode);
                searchGridView.ShowFilterPopupListBox += SearchGridViewOnShowFilterPopupListBox;
            }

            // Data changes for this entity context reload at once while visible. While hidden they
            // only set a flag, and the reload happens on the next show, so hidden forms do no work
            // for each change. A disposed form stops listening.
            void SetupDataReloadOnExternalDataChange()
            {
                // Ignores changes that belong to another entity context.
                EntityDataChangedEventHandler onDataChanged = async (context, sender, id, mode, state) =>
                {
                    if (context != EntitySearchContext.GetEntityContext(SearchContext))
                    {
                        return;
                    }

                    if (Visible)
                    {
                        await LoadDataGrid();
                    }
                    else
                    {
                        IsDataChangedExternally = true;
                    }
                };
                EntityChangeObserver.DataChanged += onDataChanged;
                Disposed += (_, __) => EntityChangeObserver.DataChanged -= onDataChanged;
                // A show that follows hidden changes reloads once; the flag is cleared in
                // LoadDataGrid after the fetch.
                VisibleChanged += async (formObject, __) =>
                {
                    if (((Control)formObject).Visible && IsDataChangedExternally)
                    {
                        await LoadDataGrid();
                    }
                };
            }
        }

        /// <summary>
        /// Order matters. Data is bound before the layout is restored and the columns are
        /// configured, because the first data source builds the columns and ConfigureColumns then
        /// works on them by field name. The loading panel covers the layout and column work, and
        /// the finally block hides it even if that work throws.
        /// </summary>
        private async void OnDataInit()
        {
            // Only the first init creates the default provider; later inits keep a function set by
            // a plugin change or a refresh.
            if (dataSourceFunc == null)
            {
                dataSourceFunc = EntitySearchContext.DataSourceProvider.GetDataSourceFunc(EntitySearchContext.DataSourceContext);
            }

            // Awaits the shared filter task; its result decides whether the last-used layout may
            // be restored.
            WTResult loadingFiltersResult = await GetFiltersAsync();
            await LoadDataGrid();
            log.Info("Loading last used filter and setting up gridview columns");
            searchGridView.LoadingPanelVisible = true;
            try
            {
                if (loadingFiltersResult == WTResult.Success)
                {
                    RestoreLastUsedLayout();
                    log.Info("    ...loading last used filter finished");
                }
                else
                {
                    log.Debug("    ...filters loading failed, skipping applying of last used filter!");
                }

                // Runs once per form, after the data has created the columns.
                ConfigureColumns();
                log.Info("    ...setting up gridview columns finished");
                // Refocuses the context's value once the restored layout may have changed the row
                // order.
                SetInitialValue(EntitySearchContext.Value);
                RefreshFocusedRow();
            }
            finally
            {
                searchGridView.LoadingPanelVisible = false;
            }

            // Applied last, after the layout restore and column setup.
            if (_initialSearchTextSet)
            {
                searchGridView.SetFilterText(InitialSearchText);
            }
        }

        /// <summary>
        /// Wires the filter handlers first, then builds the menu only if the shared load succeeds.
        /// On failure the accordion keeps its empty groups.
        /// </summary>
        private async void LoadFiltersAndGenerateMenu() {
            SetupFilterHandlers();
            WTResult loadingFiltersResult = await GetFiltersAsync();
            if (loadingFiltersResult == WTResult.Success)
            {
                log.Debug("Filters loaded successfully, generating filters menu");
                GenerateFilterMenu(Filters);
            }
        }

        private void SetupFilterHandlers() {
            // Any change to the filter, grouping, sorting, column order or width makes the
            // selected filter compare itself with the grid again. That updates its matching flags,
            // which drive the element's mark and the Save button.
            searchGridView.ColumnFilterChanged += (_, __) => CheckSelectedFilterMatching();
            searchGridView.EndGrouping += (_, __) => CheckSelectedFilterMatching();
            searchGridView.EndSorting += (_, __) => CheckSelectedFilterMatching();
            searchGridView.ColumnPositionChanged += (_, __) => CheckSelectedFilterMatching();
            searchGridView.ColumnWidthChanged += (_, __) => CheckSelectedFilterMatching();
            searchGridView.SubstituteFilter += SearchGridViewOnSubstituteFilter;
            // The Private group's plus button and the add-filter element create a new filter. A
            // filter's dots button opens the rename/copy/delete popup, and only for filters the
            // user may change.
            accordionFiltersListControl.ContextButtonClick += (sender, args) =>
            {
                var accordionElement = (DevExpress.XtraBars.Navigation.AccordionControlElement)args.DataItem;
                if (accordionElement == accordionElementAddFilter || accordionElement == accordionElementPrivate)
                {
                    AddFilter();
                    return;
                }
                
                // Filter element tags hold boxed int ids; converting to string and parsing gives
                // the id back.
                var filter = GetFilterById(int.Parse(accordionElement.Tag.ToString()));

                if (!FilterChangeAllowed(filter))
                {
                    return;
                }

                // Fills the editor with the current caption.
                barItemCaptionEdit.EditValue = filter.Caption;
                // The KeyDown handler of an earlier opening is replaced, so Enter runs
                // HandleExitFromCaptionEdit once.
                barItemCaptionEdit.Edit.KeyDown -= captionEditKeyDown;
                captionEditKeyDown = (buttonEditObject, eventArgs) =>
                {
                    // Other keys only edit the text.
                    if (eventArgs.KeyCode != Keys.Enter)
                    {
                        return;
                    }

                    var buttonEditControl = buttonEditObject as ButtonEdit;
                    if (buttonEditControl?.Parent == null)
                    {
                        return;
                    }

                    HandleExitFromCaptionEdit(buttonEditControl);
                };
                barItemCaptionEdit.Edit.KeyDown += captionEditKeyDown;
                // Both tags carry the filter id: the menu's tag serves Copy and Delete, and the
                // editor's tag serves HandleExitFromCaptionEdit.
                filterItemPopupMenu.Tag = accordionElement.Tag;
                barItemCaptionEdit.Edit.Tag = accordionElement.Tag;
                filterItemPopupMenu.ShowPopup(Cursor.Position);
            };
            // Clicking a filter item applies it. Group headers have Group style and are ignored
            // here.
            accordionFiltersListControl.ElementClick += (sender, args) =>
            {
                if (args.Element == accordionElementAddFilter)
                {
                    AddFilter();
                    return;
                }

                if (args.Element.Style == DevExpress.XtraBars.Navigation.ElementStyle.Item)
                {
                    ApplyFilterToGridView((int)args.Element.Tag);
                }
            };
        }

        /// <summary>
        /// Does nothing when no filter is selected. Otherwise the filter compares its stored
        /// command with the grid's current one and updates its matching flags.
        /// </summary>
        private void CheckSelectedFilterMatching() {
            SelectedFilter?.CheckMatching(searchGridView.GetSearchCommand());
        }

        /// <summary>
        /// With no rows nothing changes. With rows, a missing focus goes to the first row; an
        /// existing focus is dropped and then set again, so the focus-changed handlers fire and
        /// rewrite the row counter.
        /// </summary>
        private void RefreshFocusedRow() {
            var focusedRowHandle = searchGridView.FocusedRowHandle;
            if (searchGridView.RowCount > 0)
            {
                if (focusedRowHandle < 0)
                {
                    focusedRowHandle = 0;
                }
                else
                {
                    /*
                     * remove current focus from grid control, so that processes can set title,
                     * this prevents problematic looking title of "0/0" at startup
                     */
                    searchGridView.FocusInvalidRow();
                }

                searchGridView.FocusedRowHandle = focusedRowHandle;
            }
        }

        /// <summary>
        /// AreColumnsConfigured is set before the work, so any later call returns at once. After
        /// this, AutoPopulateColumns is off, so a new data source keeps the configured columns.
        /// </summary>
        private void ConfigureColumns() {
            if (AreColumnsConfigured)
            {
                return;
            }

            this.AreColumnsConfigured = true;
            log.Info("    Configuring and translating columns");
            ApplyCustomColumnFormats();
            SetupStringSearchColumns();
            TranslateColumns();

            searchGridView.OptionsBehavior.AutoPopulateColumns = false;
            SetFocusToFindPanel();
        }
        private void TranslateColumns()
        {
            // Visible columns are translated at once so the user sees translated headers; the
            // hidden ones are translated afterwards, on the UI thread that owns the grid.
            translator.Translate(searchGridView.VisibleColumns.ToArray());
            // Translate invisible columns once the current message is handled
            BeginInvoke((Action)(() =>
            {
                translator.Translate(searchGridView.Columns.Where((c) => !c.Visible).ToArray());
            }));
        }

        /// <summary>
        /// Each listed field gets a Custom display format with the context's format string. It runs
        /// only after binding, when the columns exist.
        /// </summary>
        private void ApplyCustomColumnFormats()
        {
            foreach (var format in EntitySearchContext.CustomColumnFormats)
            {
                searchGridView.Columns[format.FieldName].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                searchGridView.Columns[format.FieldName].DisplayFormat.FormatString = format.FormatString;
            }
        }

        /// <summary>
        /// Columns whose field has a string search provider get a List filter popup; that popup's
        /// list is where SearchGridViewOnShowFilterPopupListBox adds the custom entry. Field names
        /// without a column are skipped.
        /// </summary>
        private void SetupStringSearchColumns()
        {
            foreach (string fieldName in StringSearchResultProviderLocator.GetSupportedProviderKeys())
            {
                var column = searchGridView.Columns.ColumnByFieldName(fieldName);
                if (column != null)
                {
                    column.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
                }
            }
        }

        /// <summary>
        /// A saved layout file comes first. If there is none, the filter with the lowest Position
        /// is applied; for example, filters at positions 5 and 2 apply the one at 2. Explicit
        /// column filters are then laid over either result.
        /// </summary>
        private void RestoreLastUsedLayout()
        {
            if (System.IO.File.Exists(xmlSettingsFile))
            {
                log.Debug("    Restoring saved layout from xml");
                searchGridView.RestoreLayoutFromXml(xmlSettingsFile, DXSearchSettings.GridviewSaveRestoreOptions);
                // Set to last used filter name to show which layout we are using!
                SetTitle(translator.GetCaption(DXSearchTranslator.Captions.LAST_USED_FILTER, " Last used filter"));
                log.Debug("        ...restoring saved layout from xml finished");
            }
            else if (Filters.Any())
            {
                log.Debug("    Applying first available filter");
                ApplyFilterToGridView(Filters.OrderBy(f => f.Position).First().Id);
                log.Debug("        ...applying first available filter finished");
            }

            ApplyExplicitColumnFilters();
        }
        #endregion Initialization

        #region Common

        /// <summary>
        /// A custom painter is used so that MarkActive can change the frame's active look.
        /// </summary>
        protected override DevExpress.Skins.XtraForm.FormPainter CreateFormBorderPainter()
        {
            return new DxSearchFormPainter(this, DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
        }

        /// <summary>
        /// Stores the grid layout in the filter together with the filter text before macro
        /// expansion. Save stays disabled while no filter is selected, so the button passes a set
        /// filter.
        /// </summary>
        private void SaveFilter(SearchFilter filter)
        {
            searchGridView.SaveFilter(filter, ActiveFilterStringWithMacros);
        }

        /// <summary>
        /// Key values of the print key field, translated by the context's mapper, become the ids
        /// for print and export.
        /// </summary>
        private object[] FillIdList()
        {
            return EntitySearchContext.IdsToPrintIdsMapper.Map(searchGridView.GetKeyIds(EntitySearchContext.PrintKeyFieldName)).ToArray();
        }

        /// <summary>
        /// On a worker thread, keeps the current user's filters of filtersContext and sorts them by
        /// Position. Back on the awaiting thread, success sets Filters; failure is logged, and the
        /// error box appears only the first time. Every caller gets the same result.
        /// </summary>
        private async System.Threading.Tasks.Task<GalviDex.Base.WTResult> GetFiltersAsync()
        {
            LoadFiltersTask = LoadFiltersTask ?? System.Threading.Tasks.Task.Run(() =>
            {
                log.Debug("Loading filters ()(");
                try
                {
                    var list = SearchFilter.GetFiltersForCurrentWTUser().Where(f => f.Context == filtersContext).ToList();
                    // Sorts by ascending Position; for example, 3 sorts before 10 because 3 - 10
                    // is negative.
                    list.Sort((f1, f2) => (f1.Position - f2.Position));
                    log.Debug($"    ...{list.Count} filters loaded");
                    return new WTXResult<List<SearchFilter>>(list);
                }
                catch (System.Exception e)
                {
                    return new WTXResult<List<SearchFilter>>(GalviDex.Base.WTResult.Fail, "Error happened when loading DXSearch filters!", e);
                }
            });

            WTXResult<List<SearchFilter>> result = await LoadFiltersTask;
            if (result.Result == WTResult.Success)
            {
                Filters = result.Value;
            }
            else {
                log.Warn("    ...filters loading failed: " + result.Message + "\n    ...exception details: " +
                         WTDebug.Exception2String(result.Exception, withStackTrace: true));
                if (this.isFiltersLoadingErrorReported)
                {
                    return result.Result;
                }

                this.isFiltersLoadingErrorReported = true;
                WTForms.ShowErrorMessageBox(result.Message, result.Exception);
            }

            return result.Result;
        }

        /// <summary>
        /// isEnabled caps the result, and null takes the button's current state. A filter must also
        /// be selected and be changeable: Default with defaultChangeAllowed, Public with
        /// publicChangeAllowed, or any Private filter. ApplyFilterToGridView passes false, and a
        /// detected mismatch passes true.
        /// </summary>
        private void UpdateSaveButtonAvailability(bool? isEnabled = null)
        {
            btnSave.Enabled = (isEnabled ?? btnSave.Enabled) && SelectedFilter != null &&
                              ((defaultChangeAllowed && SelectedFilter.IsDefault) ||
                               (publicChangeAllowed && SelectedFilter.IsPublic) || SelectedFilter.IsPrivate);
        }
        #endregion Common

        #region Plug-In Controls
        /// <summary>
        /// A plugin value change selects a data function built with that value. It reloads only
        /// once plugin init has ended, so values set during init load through OnDataInit instead.
        /// Returns this for chaining.
        /// </summary>
        public IDXSearch SetupPluginControlSources(params Func<Control[]>[] pluginControlSources)
        {
            log.Trace("Setting plugin controls' sources");
            searchGridView.PluginsDataChanged += async (pluginControl, args) =>
            {
                log.Trace($"Plugin control's data changed: {((Control)pluginControl).Name}->{args.Value}");

                // set new data provider
                dataSourceFunc = EntitySearchContext.DataSourceProvider.GetDataSourceFunc(EntitySearchContext.DataSourceContext, args.Value);

                // reloads data by new data provider
                if (IsPluginDataInitEnded) await LoadDataGrid();
            };

            // Translates the children of every plugin control and records that plugins are ready
            // for SetPluginControlValue.
            searchGridView.PluginControlsInitialized += (sender, pluginControls) =>
            {
                foreach (var control in pluginControls.SelectMany(controls => controls))
                {
                    translator.TranslateChildrenInParentControlScope(control);
                }


                pluginControlsInitialized = true;
            };

            searchGridView.SetupPluginControls(pluginControlSources);

            return this;
        }

        /// <summary>
        /// Sets the value at once when the plugins are initialized; otherwise the setting waits for
        /// the init event. A name with no matching control sets nothing.
        /// </summary>
        public IDXSearch SetPluginControlValue(string pluginControlName, object value)
        {
            Action setDataAction = () =>
            {
                IPluginControl pluginControlInternal = searchGridView.GetPluginControlByName(pluginControlName);

                log.Trace($"Setting plugin control's data: {pluginControlName}:{((Control)pluginControlInternal)?.Name}->{value}");

                pluginControlInternal?.SetData(value);
            };

            if (pluginControlsInitialized)
                setDataAction();
            else searchGridView.PluginControlsInitialized += (_, __) => setDataAction();

            return this;
        }
        #endregion Plug-In Controls

        #region Display
        /// <summary>
        /// Resets the data function to the context default and reloads only if plugin init has
        /// already ended; otherwise OnDataInit loads. Then it chooses MDI or top-level mode, shows
        /// the form modal or modeless, and in Browse mode requests the browser. A modal show blocks
        /// at ShowDialog until the dialog closes.
        /// </summary>
        public void DisplayThis(Form mdiParent)
        {
            // set data provider
            dataSourceFunc = EntitySearchContext.DataSourceProvider.GetDataSourceFunc(EntitySearchContext.DataSourceContext);

            // reloads data by new data provider
            if (IsPluginDataInitEnded) btnRefresh_Click(this, EventArgs.Empty);

            // A modal view is a top-level dialog owned by the parent, never its MDI child.
            var isInMdiMode = mdiParent != null && !ModalView;

            // An MDI child shows no taskbar entry, icon or maximize box; a top-level window shows
            // all three.
            this.ShowInTaskbar = this.ShowIcon = this.MaximizeBox = !isInMdiMode;

            if (isInMdiMode)
            {
                // Turns on skinning of MDI child frames before the form becomes an MDI child.
                DevExpress.Skins.SkinManager.EnableMdiFormSkins();
            }

            MdiParent = isInMdiMode ? mdiParent : null;
            // The OR keeps the flag once it is true.
            isMdiSwitchingAllowed |= isInMdiMode;
            btnMdiMode.Visible = isMdiSwitchingAllowed;
            btnMdiMode.ImageIndex = isInMdiMode ? 0 : 1;
            if (ModalView)
            {
                ShowInTaskbar = false;
                ShowIcon = false;
                ShowDialog(mdiParent);
            }
            else
            {
                Show();
            }

            Activate();
            BringToFront();
            if (EntitySearchContext.Mode == SearchMode.Browse)
            {
                WTSearchForm.RequestEntityBrowse(this, EntitySearchContext.BrowsingContext);
            }
        }
        #endregion Display

        #region Mdi management
        public event EventHandler MdiModeSwitchRequested;

        protected void RequestMdiFormSwitch()
        {
            MdiModeSwitchRequested?.Invoke(this, null);
        }

        /// <summary>
        /// One message asks listeners for an MDI switch and the other, with the given WParam,
        /// activates the form. Both are swallowed; every other message goes to the base.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0xA3)
            {
                // Called when user managed to switch MDI form while double-clicking its title
                RequestMdiFormSwitch();
                return;
            }
            else if (m.Msg == 0x0210 && m.WParam.ToInt32() == 0x0201)
            {
                Activate();
                return;
            }
            base.WndProc(ref m);
        }
        #endregion Mdi management

        #region Preview Panel
        /// <summary>
        /// Replaces any earlier preview: it clears the host and removes the old redraw handlers. A
        /// non-null panel then raises the minimum sizes and gets new handlers; null restores the
        /// initial minimum size and hides the splitter.
        /// </summary>
        public void SetupPreviewPanel(IDXSearchPreviewPanel previewPanel)
        {
            if (this._initialMinimumSize.IsEmpty) this._initialMinimumSize = this.MinimumSize;

            this.pnlPreview.Controls.Clear();
            this.searchGridView.ColumnFilterChanged -= previewRedrawOnFilterChanged;
            this.searchGridView.FocusedRowChanged -= previewRedrawOnFocusedRowChanged;
            this.previewPanelSplitter.Visibility = previewPanel != null ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (previewPanel != null)
            {
                // Width is the accordion width + the panel's minimum width + twice the host's left
                // offset + 104, for example 275 + 500 + 24 + 104 = 903. Height is the initial
                // minimum height + the panel's minimum height, for example 500 + 200 = 700.
                this.MinimumSize = new System.Drawing.Size(
                    this.accordionFiltersListControl.Size.Width + 
                    previewPanel.Panel.MinimumSize.Width + 
                    this.pnlPreview.Location.X * 2 + 
                    104,
                    this._initialMinimumSize.Height + previewPanel.Panel.MinimumSize.Height);

                this.pnlPreview.MinimumSize = previewPanel.Panel.MinimumSize;
                // The layout item's minimum width adds twice the offset plus 24; for a 500-wide
                // panel that gives 500 + 24 + 24 = 548.
                this.previewLayoutControlItem.MinSize = DevExpress.Utils.Extensions.SizeExtensions.WithWidth(previewPanel.Panel.MinimumSize, previewPanel.Panel.MinimumSize.Width + this.pnlPreview.Location.X * 2 + 24);
                this.pnlPreview.Controls.Add(previewPanel.Panel);

                // These handlers replace those of an earlier call (removed above), so only the
                // current panel is redrawn.
                this.searchGridView.ColumnFilterChanged += previewRedrawOnFilterChanged = (sender, args) =>
                {
                    // Both handlers pass the focused row's key value, and the panel decides
                    // whether to redraw.
                    previewPanel.PossibleNeedRedraw(new GalviDex.Base.SearchValueEventArgs<object>(this.searchGridView.GetFocusedRowCellValue(this.EntitySearchContext.KeyFieldName)));
                };

                this.searchGridView.FocusedRowChanged += previewRedrawOnFocusedRowChanged = (sender, args) =>
                {
                    previewPanel.PossibleNeedRedraw(new GalviDex.Base.SearchValueEventArgs<object>(this.searchGridView.GetFocusedRowCellValue(this.EntitySearchContext.KeyFieldName)));
                };
            }
            else
            {
                this.MinimumSize = this._initialMinimumSize;
            }
        }

        #endregion Preview Panel

        #region IDxSearch

        /// <summary>
        /// Stores the pairs and applies them now. RestoreLastUsedLayout applies them again until
        /// the form is hidden.
        /// </summary>
        public void SetExplicitColumnFilters(params (string, string)[] columnFilterSources)
        {
            ColumnFilterSources = columnFilterSources;

            ApplyExplicitColumnFilters();
        }

        private void ClearExplicitColumnFilters()
        {
            ColumnFilterSources = new (string, string)[0];
        }

        /// <summary>
        /// An empty array leaves the grid filter alone. Otherwise the whole active filter is
        /// cleared, then each column found by Name (not field name) gets its filter string; unknown
        /// names are skipped.
        /// </summary>
        private void ApplyExplicitColumnFilters()
        {
            if (!ColumnFilterSources.Any())
            {
                return;
            }

            searchGridView.ActiveFilter.Clear();
            foreach (var filterTuple in ColumnFilterSources)
            {
                var column = searchGridView.Columns.ColumnByName(filterTuple.Item1);
                if (column != null)
                {
                    column.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(filterTuple.Item2);
                }
            }
        }
        #endregion Common

        #region Data Grid Layout
        /// <summary>
        /// Builds a filter from the grid's current command and layout with the next position,
        /// inserts it into storage, adds it to Filters, and adds its element to the given group,
        /// Private by default.
        /// </summary>
        private void AddFilter(DevExpress.XtraBars.Navigation.AccordionControlElement parentGroup = null)
        {
            var filter = SearchFilter.GetNewFilter(searchGridView.GetSearchCommand(), filtersContext, SearchFilter.GetNextPosition(), searchGridView.GetXmlInfo());
            filter.Caption = translator.GetCaption(DXSearchTranslator.Captions.NEW_FILTER, "New filter");

            filter.DBInsert();
            Filters.Add(filter);

            (parentGroup ?? accordionElementPrivate).Elements.Add(CreateAccordionControlElement(filter));
        }

        /// <summary>
        /// Replaces any plugin-chosen data function with the default one before reloading.
        /// </summary>
        private async void btnRefresh_Click(object sender, EventArgs e)
        {
            log.Info("Refresh data is requested by the user");

            dataSourceFunc = EntitySearchContext.DataSourceProvider.GetDataSourceFunc(EntitySearchContext.DataSourceContext);

            await LoadDataGrid();
        }

        /// <summary>
        /// The fetch runs on a worker thread; binding, best fit and refocusing happen back on the
        /// calling UI thread inside a grid data update. Best fit runs only when no filter is
        /// selected, so a filter's column widths are kept.
        /// </summary>
        private async System.Threading.Tasks.Task LoadDataGrid()
        {
            searchGridView.LoadingPanelVisible = true;
            log.Info("Loading data...");
            try
            {
                // Keeps the focused row's value as the context value when data was bound before
                // and no value is set, so the new data refocuses the same row.
                if (searchBindingSource.DataSource != null && this.EntitySearchContext.Value == null)
                {
                    this.EntitySearchContext.Value = searchGridView.FocusedValue;
                }

                // Without a provider there is nothing to load.
                if (dataSourceFunc == null)
                {
                    return;
                }

                var newDataSource = await System.Threading.Tasks.Task.Run(dataSourceFunc);

                log.Info("Data retrieved, hiding progress and assigning DataSource");

                IsDataChangedExternally = false;
                // Set before assigning the DataSource, so title updates raised during binding are
                // tolerated by SetGridViewTitle.
                IsUpdatingGridViewData = true;
                searchBindingSource.DataSource = newDataSource;
                log.Debug("    ...DataSource is assigned");
                searchGridView.BeginDataUpdate();
                log.Debug("Beginning data update for gridview");

                if (SelectedFilter == null)
                {
                    searchGridView.BestFitColumns(true);
                }

                SetInitialValue(EntitySearchContext.Value);
            }
            finally
            {
                // Ends only a data update begun above, none without a provider or after a failed fetch.
                if (IsUpdatingGridViewData)
                {
                    searchGridView.EndDataUpdate();
                }
                IsUpdatingGridViewData = false;
                log.Debug("    ...data update for gridview finished");
                searchGridView.LoadingPanelVisible = false;
            }
        }
        #endregion Data Grid Layout

        #region CustomFilter Menu + DialogHandling

        /// <summary>
        /// The persistent criteria is always combined with the user's filter. The filter string
        /// with macros is stored for saving before the macros are expanded; only on successful
        /// expansion is the filter replaced, by the combined text with its macros expanded.
        /// </summary>
        private void SearchGridViewOnSubstituteFilter(object sender, DevExpress.Data.SubstituteFilterEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(this.PersistentCriteria))
            {
                // The persistent criteria is parsed once in Setup; here it is ANDed onto whatever
                // filter the grid is about to apply.
                e.Filter = DevExpress.Data.Filtering.CriteriaOperator.And(e.Filter, this.PersistentCriteriaOperator);
            }
            
            string str = e.Filter.ToString();
            this.ActiveFilterStringWithMacros = e.Filter.LegacyToString();
            if (SettingsMacros.TryReplaceMacros(ref str))
            {
                e.Filter = DevExpress.Data.Filtering.CriteriaOperator.Parse(str);
            }
        }

        /// <summary>
        /// Resets and stops watching the previous filter, applies the new filter's layout, records
        /// the grid's resulting command as the filter's reference and watches it. Save is disabled
        /// because the grid now matches. Default filters also get columns best-fitted.
        /// </summary>
        private void ApplyFilterToGridView(int filterId)
        {
            var newFilter = GetFilterById(filterId);
            if (lastAppliedFilter != null)
            {
                // IsMatching is set while the handler is still attached, so the old filter's
                // element gets its normal style back before the unsubscribe.
                lastAppliedFilter.IsMatching = true;
                lastAppliedFilter.PropertyChanged -= LastAppliedFilterOnPropertyChanged;
            }

            SetTitle(newFilter.Caption);

            searchGridView.ApplyXmlInfo(newFilter.XmlInfo);
            // The reference is taken after ApplyXmlInfo, so later checks compare against what the
            // grid really shows.
            newFilter.Command = searchGridView.GetSearchCommand();
            lastAppliedFilter = newFilter;
            lastAppliedFilter.PropertyChanged += LastAppliedFilterOnPropertyChanged;

            if (newFilter.IsDefault)
            {
                searchGridView.BestFitColumns(true);
            }

            UpdateSaveButtonAvailability(false);
            SetFocusToFindPanel();
        }

        /// <summary>
        /// Only the matching flags restyle the element; other property changes are ignored.
        /// </summary>
        private void LastAppliedFilterOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.IsOneOf(nameof(SearchFilter.IsMatching), nameof(SearchFilter.IsFilterMatching), nameof(SearchFilter.IsFindFilterMatching),
                nameof(SearchFilter.IsDataLayoutMatching), nameof(SearchFilter.IsColumnLayoutMatching)))
            {
                MarkAccordionElementOnFilterMatchingChanged((SearchFilter)sender);
            }
        }

        /// <summary>
        /// Full match gives the template font, anything else bold italic. When both the data and
        /// column layouts match, the colour and Save background are normal; otherwise the text is
        /// accented and Save gets a warning background, a strong one when the user may not change
        /// the filter. Save is enabled only while something differs, and still only under the
        /// permission rule.
        /// </summary>
        private void MarkAccordionElementOnFilterMatchingChanged(SearchFilter filter)
        {
            var element = GetAccordionElementByFilterId(filter.Id);
            if (element == null)
            {
                return;
            }

            element.Appearance.Pressed.FontStyleDelta = filter.IsMatching ? accordionElementTemplate.Appearance.Pressed.FontStyleDelta : searchFilterChangedStyle;
            element.Appearance.Pressed.ForeColor = (filter.IsDataLayoutMatching && filter.IsColumnLayoutMatching)
                ? accordionElementTemplate.Appearance.Pressed.ForeColor
                : DefaultSkinColors.AccentedTextForeColor;

            btnSave.BackColor = (filter.IsDataLayoutMatching && filter.IsColumnLayoutMatching) ? originalBtnSaveBackColor :
                (FilterChangeAllowed(filter) ? DefaultSkinColors.NotificationWarningBackColor : DefaultSkinColors.NotificationStrongWarningBackColor);

            UpdateSaveButtonAvailability(!filter.IsMatching);
        }
        #endregion CustomFilter Menu + DialogHandling

        #region Filter Left Side Menu
        /// <summary>
        /// Fills the three groups in one update. Filters arrive sorted by Position, so each group
        /// keeps that order. Each group's Tag is the base that ReorderPositions uses after a drop:
        /// 0, 100000 and 200000.
        /// </summary>
        private void GenerateFilterMenu(List<SearchFilter> filters)
        {
            accordionFiltersListControl.BeginUpdate();
            setupMenuGroupElement(accordionElementDefault,  0,      translator.GetCaption(DXSearchTranslator.Captions.DEFAULT, "Default"),      f => f.IsDefault);
            setupMenuGroupElement(accordionElementPublic,   100000, translator.GetCaption(DXSearchTranslator.Captions.PUBLIC, "Public"),       f => f.IsPublic);
            setupMenuGroupElement(accordionElementPrivate,  200000, translator.GetCaption(DXSearchTranslator.Captions.PRIVATE, "Private"),      f => f.IsPrivate);

            void setupMenuGroupElement(DevExpress.XtraBars.Navigation.AccordionControlElement groupElement, int tagValueForFiltersPositioning, string groupCaption,
                                       Func<SearchFilter, bool> filterSelector)
            {
                groupElement.Tag = tagValueForFiltersPositioning;
                groupElement.Text = groupCaption;
                groupElement.Elements.AddRange(filters.Where(filterSelector).
                                                       Select(CreateAccordionControlElement).ToArray());
            }
            accordionFiltersListControl.EndUpdate();
        }

        /// <summary>
        /// Copies the template's appearance, its first context button (disabled when the filter may
        /// not be changed) and its header layout. The Tag holds the filter id that maps the element
        /// back to its filter everywhere else.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement CreateAccordionControlElement(SearchFilter filter)
        {
            var accordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            accordionElement.Appearance.Assign(accordionElementTemplate.Appearance);
            var contextButton = ((DevExpress.XtraBars.Navigation.AccordionContextButton)accordionElementTemplate.ContextButtons[0].Clone());
            contextButton.Enabled = FilterChangeAllowed(filter);
            accordionElement.ContextButtons.Add(contextButton);
            var filterElementTemplateHeaderTemplates = new DevExpress.XtraBars.Navigation.HeaderElementInfo[accordionElementTemplate.HeaderTemplate.Count];
            accordionElementTemplate.HeaderTemplate.CopyTo(filterElementTemplateHeaderTemplates, 0);
            accordionElement.HeaderTemplate.AddRange(filterElementTemplateHeaderTemplates);
            // On drop, the filter takes the kind of its new group, every filter in that group is
            // renumbered from the group's base Tag, and the dragged filter is stored. The drag
            // checks have already limited drops to groups the user may change.
            accordionElement.DragDrop += (sender, args) =>
            {
                var draggedElement = (DevExpress.XtraBars.Navigation.AccordionControlElement)sender;
                var targetGroup = draggedElement.OwnerElement;
                var draggedFilter = GetFilterById((int)draggedElement.Tag);
                if (targetGroup == accordionElementDefault)
                {
                    draggedFilter.IsDefault = true;
                }
                else if (targetGroup == accordionElementPublic)
                {
                    draggedFilter.IsPublic = true;
                }
                else if (targetGroup == accordionElementPrivate)
                {
                    draggedFilter.IsPrivate = true;
                }

                SearchFilter.ReorderPositions(targetGroup.Elements.Select(el => GetFilterById((int)el.Tag)).ToArray(), (int)targetGroup.Tag);
                draggedFilter.DBUpdate();
            };

            accordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            accordionElement.Name = "FilterElement_" + filter.Id;
            accordionElement.Text = filter.Caption;
            accordionElement.Tag = filter.Id;
            return accordionElement;
        }
        #endregion Filter Left Side Menu

        #region Row Count Title Handling
        /// <summary>
        /// An argument left null or empty keeps its earlier part, and a row index of 0 or less
        /// shows "-". For example, SetTitle("Open", 42) followed by SetTitle(currentRowIndex: 3)
        /// shows "Open (3/42)".
        /// </summary>
        private void SetTitle(string filterName = null, int? rowsCount = null, int? currentRowIndex = null)
        {
            filterCaption = !string.IsNullOrEmpty(filterName) ? filterName : filterCaption;
            rowsCountString = rowsCount.HasValue ? $"{rowsCount}" : rowsCountString;
            currentRowIndexString = currentRowIndex.HasValue ? (currentRowIndex.GetValueOrDefault() > 0 ? $"{currentRowIndex}" : "-") : currentRowIndexString;
            SetGridViewTitle(filterCaption + " (" + currentRowIndexString + "/" + rowsCountString + ")");
        }

        private void DisplayRowCount(int rowCount)
        {
            SetTitle(rowsCount: rowCount);
        }

        private void DisplayCurrentRowCounter(int currentRowIndex)
        {
            SetTitle(currentRowIndex: currentRowIndex);
        }

        /// <summary>
        /// Empty text falls back to a fixed caption. ArgumentException is swallowed only during a
        /// grid data update and rethrown at any other time.
        /// </summary>
        private void SetGridViewTitle(string text)
        {
            try
            {
                if (string.IsNullOrEmpty(text))
                {
                    text = "Last used filter";
                }

                searchGridView.ViewCaption = text;
                searchGridView.OptionsView.ShowViewCaption = true;
            }
            catch (ArgumentException)
            {
                /* To avoid ArgumentException when BeginDataUpdate and EndDataUpdate are used*/
                if (!IsUpdatingGridViewData)
                    throw;
            }
        }
        #endregion Row Count Title Handling

        #region Caption Editing
        private void btnCaptionEditOK_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            HandleExitFromCaptionEdit((ButtonEdit)sender);
        }

        /// <summary>
        /// Renames the filter whose id the caption editor's Tag holds (set when its popup was
        /// opened) to the edited text, then closes the popup.
        /// </summary>
        private void HandleExitFromCaptionEdit(ButtonEdit edit)
        {
            // The id comes from the edit item's Tag, which was set when the popup opened.
            var filterId = int.Parse(barItemCaptionEdit.Edit.Tag.ToString());
            UpdateFilterCaption(GetFilterById(filterId), edit.Text);
            filterItemPopupMenu.HidePopup();
        }

        /// <summary>
        /// Empty text leaves the caption unchanged. Otherwise the caption is stored and the element
        /// renamed, and the title's caption part changes only when that element is selected.
        /// </summary>
        private void UpdateFilterCaption(SearchFilter filter, string newCaption)
        {
            if (string.IsNullOrEmpty(newCaption))
            {
                return;
            }

            filter.Caption = newCaption;
            filter.DBUpdate();
            var filterElement = GetAccordionElementByFilterId(filter.Id);
            filterElement.Text = filter.Caption;
            if (filterElement == accordionFiltersListControl.SelectedElement)
            {
                SetTitle(filter.Caption);
            }
        }
        #endregion Caption Editing

        #region Context menu
        /// <summary>
        /// Puts the filter from the popup menu's Tag on the clipboard.
        /// </summary>
        private void barItemCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var filter = GetFilterForPopupControl(e.Link);
            GalviDex.Base.WTClipboard.Set(filter);
        }

        /// <summary>
        /// After confirmation, removes the element from its group, deletes the filter from storage
        /// and from Filters, and clears the selection if it was selected. Clearing the selection
        /// also re-evaluates Save.
        /// </summary>
        private void barItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var filter = GetFilterForPopupControl(e.Link);
            if (WTForms.ShowInfoOKCancelMessageBox(translator.GetCaption(DXSearchTranslator.Captions.ARE_YOU_SURE, "Are you sure?")) != DialogResult.OK)
            {
                return;
            }

            var element = GetAccordionElementByFilterId(filter.Id);
            var isCurrentFilter = Equals(GetAccordionElementByFilterId(filter.Id), accordionFiltersListControl.SelectedElement);
            element.OwnerElement.Elements.Remove(element);
            filter.DBDelete();
            Filters.Remove(filter);
            if (isCurrentFilter)
            {
                accordionFiltersListControl.SelectedElement = null;
            }
        }

        /// <summary>
        /// The link's owner is the popup menu, whose Tag was set to the filter id when it opened.
        /// </summary>
        private SearchFilter GetFilterForPopupControl(DevExpress.XtraBars.BarItemLink barItemLink)
        {
            return GetFilterById((int)((DevExpress.XtraBars.PopupMenu)barItemLink.LinkedObject).Tag);
        }
        #endregion Context menu

        #region Drag and Drop
        /// <summary>
        /// A drop is allowed only onto a group, only for a filter that currently sits in a group,
        /// and only when the user may change both groups. The add-filter element and a missing
        /// target are refused; for example, without publicChangeAllowed a Private-to-Public drag is
        /// refused.
        /// </summary>
        private bool GetIsDraggingTargetAllowed(DevExpress.XtraBars.Navigation.AccordionControlElement draggedElement, DevExpress.XtraBars.Navigation.AccordionControlElement targetAccordionElement)
        {
            if (draggedElement == accordionElementAddFilter || targetAccordionElement == null)
            {
                return false;
            }

            if (targetAccordionElement.Style != DevExpress.XtraBars.Navigation.ElementStyle.Group)
            {
                return false;
            }

            var draggedOwnerElement = draggedElement.OwnerElement;
            return draggedOwnerElement != null
                   && draggedOwnerElement.Style == DevExpress.XtraBars.Navigation.ElementStyle.Group
                   && GroupChangeAllowed(targetAccordionElement)
                   && GroupChangeAllowed(draggedOwnerElement);
        }

        /// <summary>
        /// Private is always changeable, Default and Public depend on the permission flags, and any
        /// other element is refused.
        /// </summary>
        private bool GroupChangeAllowed(DevExpress.XtraBars.Navigation.AccordionControlElement group)
        {
            return
                group == accordionElementDefault && defaultChangeAllowed ||
                group == accordionElementPublic && publicChangeAllowed ||
                group == accordionElementPrivate;
        }

        /// <summary>
        /// The same rule as GroupChangeAllowed, applied to the filter's own kind flags.
        /// </summary>
        private bool FilterChangeAllowed(SearchFilter filter)
        {
            return
                filter.IsDefault && defaultChangeAllowed ||
                filter.IsPublic && publicChangeAllowed ||
                filter.IsPrivate;
        }
        
        /// <summary>Called repetitively during dragging process</summary>
        private void accordionFiltersListControl_DragElementOver(object sender, DevExpress.XtraBars.Navigation.AccordionElementDragOverEventArgs e)
        {
            e.CanDrop = GetIsDraggingTargetAllowed(e.Element, e.TargetOwner as DevExpress.XtraBars.Navigation.AccordionControlElement);
        }

        /// <summary>Dragging is finished and it may be cancelled. Final changes may be tracked here</summary>
        private void accordionFiltersListControl_EndDraggingElement(object sender, DevExpress.XtraBars.Navigation.EndAccordionElementDraggingEventArgs e)
        {
            // The drop is cancelled by the same check used during drag-over.
            e.Cancel = !GetIsDraggingTargetAllowed(e.Element, e.TargetOwner as DevExpress.XtraBars.Navigation.AccordionControlElement);
        }
        #endregion Drag and Drop

        #region Other Methods
        /// <summary>
        /// Returns false when a control with the same Name is already present. Otherwise its clicks
        /// raise CommandRequested with the focused key and the grid's key ids. The panel is widened
        /// to the sum of control widths and horizontal margins plus padding, for example seven
        /// 24-pixel buttons with left margin 1 give 7 × 25 = 175.
        /// </summary>
        public bool TryAddCommandControl(Control commandControl)
        {
            if (cmdButtonsPanel.Controls.Cast<System.Windows.Forms.Control>().Any(ctrl => ctrl.Name == commandControl.Name))
                return false;

            commandControl.Click += (sender, _) => FireCommandRequested(sender, this.SelectedValue, searchGridView.GetKeyIds(EntitySearchContext.KeyFieldName));

            this.cmdButtonsPanel.Controls.Add(commandControl);
            this.cmdButtonsPanel.Width = cmdButtonsPanel.Controls.Cast<Control>().Sum(ctrl => ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right) +
                                         this.cmdButtonsPanel.Padding.Left + this.cmdButtonsPanel.Padding.Right;
            // Keeps the panel right-aligned: grid width − grid right padding − panel width − panel
            // right margin, for example 711 − 0 − 175 − 1 = 535.
            this.cmdButtonsPanel.Left = this.gridControl.Width - gridControl.Padding.Right - cmdButtonsPanel.Width - cmdButtonsPanel.Margin.Right;

            return true;
        }

        void FireCommandRequested(object commandButton, object selectedId, IEnumerable<object> displayedIds)
        {
            CommandRequested?.Invoke(commandButton, new ControlCommandEventArgs(((Control)commandButton).Name,
                selectedId, displayedIds));
        }

        public event EventHandler<ControlCommandEventArgs> CommandRequested;

        public event EventHandler<SearchValueEventArgs<object>> DataChanged;
        void OnDataChanged(SearchValueEventArgs<object> e)
        {
            DataChanged?.Invoke(this, e);
        }
        /// <summary>
        /// Key field value of the focused row.
        /// </summary>
        private object SelectedValue { get { return searchGridView.GetFocusedRowCellValue(this.EntitySearchContext.KeyFieldName); } }

        #endregion Other Methods

        #region Set Focus to FindPanel
        private void SetFocusToFindPanel()
        {
            searchGridView.FocusFindTextBox();
        }
        #endregion
        #region Selection

        private void btnSelect_Click(object sender, EventArgs e)
        {
            ProvideSearchResult(this.EntitySearchContext.Mode);
        }

        /// <summary>
        /// Browse with a browsing context opens the browser for the focused value and returns.
        /// Otherwise, with a focused value, DataChanged is raised first; outside SimpleSelection,
        /// an active existing browser switches the context to Browse, and in every other case the
        /// form closes with OK. Without a focused value nothing happens.
        /// </summary>
        private void ProvideSearchResult(SearchMode searchMode)
        {
            if (searchMode == SearchMode.Browse && this.EntitySearchContext.BrowsingContext != SearchContext.NONE)
            {
                WTSearchForm.RequestEntityBrowse(this, EntitySearchContext.BrowsingContext, SelectedValue, true);
                return;
            }

            if (SelectedValue != null)
            {
                OnDataChanged(new GalviDex.Base.SearchValueEventArgs<object>(SelectedValue));
                if (searchMode != SearchMode.SimpleSelection &&
                    WTSearchForm.RequestEntityBrowseIfBrowserExistsAndActive(this, EntitySearchContext.BrowsingContext))
                {
                    EntitySearchContext.SwitchTo(SearchMode.Browse);
                }
                else
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        /// <summary>
        /// Show always provides the result in Browse mode, and any hide raises Hidden.
        /// </summary>
        private void SetupEntitySelectorBehavior()
        {
            btnShow.Click += (_, __) => ProvideSearchResult(SearchMode.Browse);

            VisibleChanged += (_, __) =>
            {
                if (!Visible)
                {
                    OnHidden();
                }
            };
        }

        /// <summary>
        /// Steps up, skipping group rows with negative handles, and does nothing at the top.
        /// Listeners get the current value even when focus did not move.
        /// </summary>
        public void GoPrev()
        {
            if (searchGridView.FocusedRowHandle > 0)
            {
                searchGridView.MovePrev();
                while (searchGridView.FocusedRowHandle < 0)
                {
                    searchGridView.MovePrev();
                }
            }
            if(this.SelectedValue != null)
            {
                OnPrevNextItemChanged(new SearchValueEventArgs<object>(this.SelectedValue));
            }
        }

        /// <summary>
        /// Steps down, skipping group rows. It does not move with one row or less, or when focus is
        /// already at the last data row index.
        /// </summary>
        public void GoNext()
        {
            if (searchGridView.RowCount > 1 && searchGridView.FocusedRowHandle < searchGridView.DataRowCount - 1)
            {
                searchGridView.MoveNext();
                while (searchGridView.FocusedRowHandle < 0)
                {
                    searchGridView.MoveNext();
                }
            }
            if (this.SelectedValue != null)
            {
                OnPrevNextItemChanged(new SearchValueEventArgs<object>(this.SelectedValue));
            }
        }

        public event EventHandler Hidden;
        void OnHidden()
        {
            Hidden?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<SearchValueEventArgs<object>> PrevNextItemChanged;
        void OnPrevNextItemChanged(SearchValueEventArgs<object> currentItem)
        {
            PrevNextItemChanged?.Invoke(this, currentItem);
        }

        public void SelectByValue(object currentItemKeyValue)
        {
            SetInitialValue(currentItemKeyValue);
        }

        /// <summary>
        /// Focuses the row whose key field equals the value; with no match it focuses row handle 0.
        /// The caller's name is added to the log line.
        /// </summary>
        void SetInitialValue(object initialValue, [System.Runtime.CompilerServices.CallerMemberName] string callerMethodName = "UNKNOWN_CALLER")
        {
            log.Debug($"({callerMethodName}): looking for a gridview row by initial value for {EntitySearchContext.KeyFieldName}={initialValue}");
            var rowHandle = searchGridView.LocateByValue(EntitySearchContext.KeyFieldName, initialValue);
            if (rowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
            {
                log.Debug($"    ...found row, setting up a focused row...");
                searchGridView.FocusedRowHandle = rowHandle;
            }
            else
            {
                log.Debug($"    ...not found a row, select the first row");
                searchGridView.FocusedRowHandle = 0;
            }
        }
        #endregion Selection
        #region Search lookup selector handling
        /// <summary>
        /// Works only for columns with a string search provider. It inserts the prefixed entry at
        /// the top of the list and attaches the selection and drawing handlers; DrawItem is removed
        /// before it is added, so that handler is attached once.
        /// </summary>
        private void SearchGridViewOnShowFilterPopupListBox(object sender, DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventArgs e)
        {
            var stringSearchResultProvider = StringSearchResultProviderLocator.GetWtxResultProvider(e.Column.FieldName);
            if (stringSearchResultProvider == null)
            {
                return;
            }

            // For example, the prefix, a space and the translated field caption, falling back to
            // the field name when there is no translation.
            string customItemCaption = CustomFilterItemPrefix + " " + translator.GetCaption(e.Column.FieldName, e.Column.FieldName);
            e.ComboBox.Items.Insert(0, customItemCaption);
            e.ComboBox.SelectedValueChanged -= OnComboBoxOnSelectedValueChanged;
            e.ComboBox.SelectedValueChanged += OnComboBoxOnSelectedValueChanged;
            e.ComboBox.DrawItem -= ComboBox_DrawItem;
            e.ComboBox.DrawItem += ComboBox_DrawItem;

            void OnComboBoxOnSelectedValueChanged(object s, EventArgs args)
            {
                HandleWTCustomFilterDialogRequest((DevExpress.XtraEditors.ComboBoxEdit)s, e.Column);
            }
        }

        /// <summary>
        /// Only the custom entry is drawn bold.
        /// </summary>
        private void ComboBox_DrawItem(object s, DevExpress.XtraEditors.ListBoxDrawItemEventArgs ea)
        {
            if (ea.Item.ToString().StartsWith(CustomFilterItemPrefix))
            {
                ea.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            }
        }

        /// <summary>
        /// Ordinary list picks are ignored. The custom entry opens the provider's dialog, and on
        /// success sets a custom column filter of the form [Field] = 'value' with single quotes
        /// doubled, so it's becomes [Note] = 'it''s'.
        /// </summary>
        private void HandleWTCustomFilterDialogRequest(DevExpress.XtraEditors.ComboBoxEdit edit, DevExpress.XtraGrid.Columns.GridColumn column)
        {
            if (!edit.SelectedItem.ToString().StartsWith(CustomFilterItemPrefix))
            {
                return;
            }

            string value;
            if (!CallWTFilterDialog(column.FieldName, out value))
            {
                return;
            }

            column.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(DevExpress.XtraGrid.Columns.ColumnFilterType.Custom, null,
                "[" + column.FieldName + "] = '" + value?.Replace("'", "''") + "'");
        }

        /// <summary>
        /// Returns false when no provider exists or its result is not Success; value is the
        /// result's value, or null when there is no result.
        /// </summary>
        private bool CallWTFilterDialog(string fieldName, out string value)
        {
            var resultProvider = StringSearchResultProviderLocator.GetWtxResultProvider(fieldName);
            if (resultProvider == null)
            {
                log.Debug("StringSearchResultProviderLocator hasn't found any WTXResultProvider for " + fieldName);
            }
            WTXResult<string> result = resultProvider?.GetResult();
            value = result?.Value;
            return result != null && result.Result == GalviDex.Base.WTResult.Success;
        }
        #endregion Search lookup selector handling

        #region Form management
        public event EventHandler Cancelled;
        void OnCancelled()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Close may only hide the form; either way Cancelled is raised afterwards.
        /// </summary>
        void CancelClick(object sender, EventArgs e)
        {
            Close();
            OnCancelled();
        }

        /// <summary>
        /// In the normal state the add-filter element shows its context button's image as its own
        /// icon; any other state clears the icon.
        /// </summary>
        private void HandleAddFilterIconOnAccordionStateChanged(object sender, EventArgs e)
        {
            accordionElementAddFilter.ImageOptions.Image = accordionFiltersListControl.OptionsMinimizing.State == DevExpress.XtraBars.Navigation.AccordionControlState.Normal
                ? accordionElementAddFilter.ContextButtons[0].ImageOptions.Image
                : null;
        }
        #endregion Form management

        #region Window Positions
        /// <summary>
        /// Forwards activation only when the custom painter is the one in use.
        /// </summary>
        public void MarkActive(bool isActive)
        {
            if (FormPainter is DxSearchFormPainter dsp)
                dsp.HandleChangeActivated(isActive);
        }

        /// <summary>
        /// Name plus filters context, so the matching-part contexts share Part's stored window
        /// position.
        /// </summary>
        public string StorablePosAndSizeID
        {
            get { return this.Name + filtersContext.ToString(); }
        }

        public bool IsFormResizable
        {
            get { return (this.FormBorderStyle == FormBorderStyle.Sizable) || (this.FormBorderStyle == FormBorderStyle.SizableToolWindow); }
        }

        public Form StorableForm
        {
            get { return this; }
        }

        #endregion Window Positions

        #region window save-restore handling
        /// <summary>
        /// Does nothing in design mode. Otherwise placement becomes manual, SaveRestoreWindow runs
        /// once now and again on every visibility change, with the second argument true when the
        /// form has just been hidden.
        /// </summary>
        private void SetupSaveRestoreWindowHandlers()
        {
            if (WTForms.IsDesignMode)
            {
                return;
            }
            this.StartPosition = FormStartPosition.Manual;
            StorableWindow.SaveRestoreWindow(this, false, true);
            this.VisibleChanged += (sender, _) => StorableWindow.SaveRestoreWindow(this, !((Form)sender).Visible, false);
        }

        private void btnMdiMode_Click(object sender, EventArgs e)
        {
            RequestMdiFormSwitch();
        }
        #endregion

        /// <summary>
        /// Settings that do not depend on the search context. AutoPopulateColumns is on so the
        /// first data source builds the columns, and ConfigureColumns turns it off. The two
        /// WindowsFormsSettings lines are process-wide, and the second makes find panel words match
        /// with OR. The Save colour is captured before any filter state changes it, and the layout
        /// control's context menu is suppressed.
        /// </summary>
        private void InitializeContextIndependentLayout()
        {
            SetColors(searchGridView);
            searchGridView.OptionsBehavior.AutoPopulateColumns = true; //prvni naplneni udelame programove
            searchGridView.OptionsBehavior.AutoExpandAllGroups = true;

            searchGridView.FindPanelVisible = true;

            searchGridView.OptionsFilter.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.True;
            searchGridView.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Classic;
            searchGridView.OptionsFilter.UseNewCustomFilterDialog = true;

            DevExpress.XtraEditors.WindowsFormsSettings.UseAdvancedFilterEditorControl = DevExpress.Utils.DefaultBoolean.True;
            DevExpress.XtraEditors.WindowsFormsSettings.FindPanelParserKind = DevExpress.Data.Filtering.FindPanelParserKind.Or;
            accordionFiltersListControl.AllowDrop = true;

            originalBtnSaveBackColor = btnSave.BackColor;

            //disable popup
            datagridBottomLayoutControl.PopupMenuShowing += (sender, args) =>
            {
                args.Allow = false;
            };
        }
    }
}
