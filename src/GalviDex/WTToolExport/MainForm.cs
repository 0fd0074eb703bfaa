/*
 * Shows a small launcher window where the user picks a tool, tool list, machine or tool duplicate.
 * The chosen number is handed to an external interface program, whose adjusted exit code becomes
 * this application's exit code. A typed number that the database confirms is launched directly.
 * Any other input opens a modal search dialog, and its selection event leads to the same
 * ProcessSelectedValue path. Config flags hide group boxes and close the gaps they leave, and when
 * only one mode is allowed the search starts on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GalviDex.Base;
using GalviDex.Base.UI.Controls;
using GalviDex.Base.UI.Search;
using GalviDex.WTToolExport.Properties;
using SearchContext = GalviDex.Base.UI.Search.SearchContext;

namespace GalviDex.WTToolExport
{
    [WTLanguageInfo(WTToolExportApp.WTTOOLEXPORT_LANG_ID)]
    public class MainMenuForm : WTForm
    {
        static readonly Logger log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Feature flags and the interface program path, read by the layout code, the load-time
        /// search and the launch.
        /// </summary>
        protected WTToolExportConfig Cfg;

        /// <summary>
        /// Optional injected collaborators. When one is null, the matching property below creates a
        /// default on each read; the defaults have no fields.
        /// </summary>
        private readonly IWTDatabaseAccessor _databaseAccessor;
        private readonly ICAMAppLauncher _appLauncher;
        private readonly ISearchFormAccessor _searchForm;

        /// <summary>
        /// Maps each search context to the mode letter passed to the interface program and to a
        /// lookup query that takes the typed number. ToolDuplo uses mode T and filters on ToolNr,
        /// so a typed duplicate number is treated as a tool number. A context missing here throws
        /// KeyNotFoundException in RunSearchForm and DxSearchOnDataChanged.
        /// </summary>
        private static readonly Dictionary<SearchContext, ToolData> ToolDataList = new Dictionary<SearchContext, ToolData>
        {
            {SearchContext.Tool, new ToolData{ Mode = "T", Query = "SELECT Nr as ID FROM Tools WHERE Nr={0};"}},
            {SearchContext.ToolList, new ToolData{ Mode = "L", Query = "SELECT Nr AS ID FROM ToolLists WHERE Nr={0};"}},
            {SearchContext.Machine, new ToolData{ Mode = "M", Query = "SELECT Nr AS ID FROM Machines WHERE Nr={0};"}},
            {SearchContext.ToolDuplo, new ToolData{ Mode = "T", Query = "SELECT ID FROM ToolDuplos WHERE ToolNr={0};"}}
        };

        private class WTDatabaseAccessor : IWTDatabaseAccessor
        {
            public bool IsDataAvailable(WTDataProvider wtdp, string query)
            {
                // Fills a whole table only to test it for rows; the table is disposed right after.
                using (var dt = wtdp.FillDataTable(query, null, null))
                {
                    return !dt.IsEmpty();
                }
            }

            public T GetScalar<T>(WTDataProvider wtdp, string scalarQuery, string[] fields, object[] values, T defaultValue)
            {
                return wtdp.GetScalar(scalarQuery, fields, values, defaultValue);
            }
        }

        /// <summary>
        /// Builds a new AppLauncher for the path on each call and returns its integer result as the
        /// raw exit code.
        /// </summary>
        private class CAMAppLauncher : ICAMAppLauncher
        {
            public int Launch(string appPath, string commandLineParams)
            {
                var appLauncher = new AppLauncher(appPath);
                return appLauncher.LaunchApp(commandLineParams, true);
            }
        }

        private class DXSearchFormAccessor : ISearchFormAccessor
        {
            public EntitySearchContext GetEntitySearchContext(SearchContext searchContext)
            {
                return Platform.Search.DXEntitySearchContextProvider.Instance.GetEntitySearchContext(searchContext);
            }

            public void Open(EntitySearchContext context, string searchText, EventHandler<SearchValueEventArgs<object>> dataSelected,
                             IDXSearchPreviewPanel previewPanel)
            {
                // The context is switched to selection mode before the dialog is looked up.
                var dxSearch = WTApplication.DxSearchLocator.Get(context.SwitchTo(SearchMode.Selection));
                // CreateDirectory does nothing when the directory already exists.
                Directory.CreateDirectory(WTIO.LocalAppDataDirectory);

                dxSearch.SetupPreviewPanel(previewPanel);
                // Removing a handler that isn't attached has no effect, so this pair also works on
                // the first open.
                dxSearch.DataChanged -= dataSelected; // the dialog is reused: subscribe once
                dxSearch.DataChanged += dataSelected;
                dxSearch.ModalView = true;
                dxSearch.InitialSearchText = searchText;
                // RunSearchForm reads LastSelectionFormDialogResult right after Open returns, so
                // the selection event has to fire before this call returns for the form to close.
                dxSearch.DisplayThis(WTApplication.MainAppForm);
                
            }

            /// <summary>
            /// Yields null when the sender is null or not a DXSearchForm.
            /// </summary>
            public SearchContext? RetrieveSearchContext(object dxSearchForm)
            {
                return (dxSearchForm as DXSearch.DXSearchForm)?.SearchContext;
            }
        }
        /// <summary>
        /// Keeps its default, None, until ProcessSelectedValue sets it to OK. It decides whether
        /// RunSearchForm closes the form and whether closing sets exit code 1.
        /// </summary>
        private DialogResult LastSelectionFormDialogResult;


        private IWTDatabaseAccessor DatabaseAccessor =>
            _databaseAccessor ?? new WTDatabaseAccessor();

        private ICAMAppLauncher ApplicationLauncher =>
            _appLauncher ?? new CAMAppLauncher();

        public ISearchFormAccessor SearchForm =>
            _searchForm ?? new DXSearchFormAccessor();

        /// <summary>
        /// Builds the controls only: no config is applied, no layout shift is made, and the closing
        /// handler that sets exit code 1 is not attached.
        /// </summary>
        public MainMenuForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any null collaborator falls back to its default through the properties above.
        /// </summary>
        public MainMenuForm(IWTDatabaseAccessor dbAccessor, ICAMAppLauncher appLauncher,
                            ISearchFormAccessor searchForm, WTToolExportConfig config)
        {
            _databaseAccessor = dbAccessor;
            _appLauncher = appLauncher;
            _searchForm = searchForm;

            InitMainMenuForm(config);
        }

        /// <summary>
        /// The controls must exist before ShiftControls and EnableSearchControls touch them, and
        /// Cfg must be set before ShiftControls reads it.
        /// </summary>
        private void InitMainMenuForm(WTToolExportConfig config)
        {
            InitializeComponent();

            Cfg = config;
            ShiftControls();
            EnableSearchControls(btnTool, txtToolIdent, Cfg.IsToolSearchAllowed);
            EnableSearchControls(btnToolList, txtToolListName, Cfg.IsToolListSearchAllowed);
            EnableSearchControls(btnMachine, txtMachine, Cfg.IsMachineSearchAllowed);

            FormClosing += MainMenuForm_FormClosing;
        }

        /// <summary>
        /// For each disallowed mode, moves the boxes to its right one slot left and narrows the
        /// form by the hidden box's width plus 2. The checks run left to right, so each move uses
        /// positions already shifted. Example: with tool search off, the list, machine and
        /// duplicates boxes move to x 5, 131 and 257, and the form narrows by 122.
        /// </summary>
        private void ShiftControls()
        {
            SuspendLayout();
            if (!Cfg.IsToolSearchAllowed)
            {
                gbxDuplicates.Location = gbxMachine.Location;
                gbxMachine.Location = gbxToolList.Location;
                gbxToolList.Location = gbxTool.Location;

                gbxTool.Visible = false;
                // MinimumSize is lowered first because Width cannot be set below the current
                // MinimumSize.
                MinimumSize = new Size(Size.Width - gbxTool.Width - 2, Size.Height);
                Width -= gbxTool.Width + 2;
            }

            if (!Cfg.IsToolListSearchAllowed)
            {
                gbxDuplicates.Location = gbxMachine.Location;
                gbxMachine.Location = gbxToolList.Location;

                gbxToolList.Visible = false;
                MinimumSize = new Size(Size.Width - gbxToolList.Width - 2, Size.Height);
                Width -= gbxToolList.Width + 2;
            }

            if (!Cfg.IsMachineSearchAllowed)
            {
                gbxDuplicates.Location = gbxMachine.Location;

                gbxMachine.Visible = false;
                MinimumSize = new Size(Size.Width - gbxMachine.Width - 2, Size.Height);
                Width -= gbxMachine.Width + 2;
            }

            if (!Cfg.IsDuploSearchAllowed)
            {
                gbxDuplicates.Visible = false;
                MinimumSize = new Size(Size.Width - gbxDuplicates.Width - 2, Size.Height);
                Width -= gbxDuplicates.Width + 2;
            }

            // Pins the final size so the window cannot be resized.
            MaximumSize = Size;
            ResumeLayout(true);
        }

        /// <summary>
        /// Same as passing null for every collaborator, so the defaults are used throughout.
        /// </summary>
        public MainMenuForm(WTToolExportConfig cfg)
        {
            InitMainMenuForm(cfg);
        }

        static void EnableSearchControls(Button button, EnterTextBox textBox, bool enabled)
        {
            button.Enabled = enabled;
            textBox.Enabled = enabled;
        }

        /// <summary>
        /// Closing without a processed selection, for example when the user closes the window, sets
        /// exit code 1. After a selection, the code set by ProcessSelectedValue stays.
        /// </summary>
        private void MainMenuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (LastSelectionFormDialogResult != DialogResult.OK)
            {
                WTToolExportApp.SetExitCode(1);
            }
        }

        protected void btnTool_Click(object sender, EventArgs e)
        {
            RunSearchForm(SearchContext.Tool, txtToolIdent.Text);
        }

        /// <summary>
        /// Only tool and duplicate searches get a preview panel; other contexts open the dialog
        /// with null.
        /// </summary>
        protected virtual IDXSearchPreviewPanel GetPreviewPanel(SearchContext searchContext)
        {
            switch (searchContext)
            {
                case SearchContext.Tool:
                    return ToolPreviewPanel;
                case SearchContext.ToolDuplo:
                    return ToolDuploPreviewPanel; 
                default:
                    return null;
            }
        }

        /// <summary>
        /// Created lazily, so a null field means the panel was never used and OnClosing and
        /// RunSearchForm skip it.
        /// </summary>
        private ToolDetailsPanel _toolPreviewPanel;

        private ToolDetailsPanel ToolPreviewPanel => _toolPreviewPanel ?? (_toolPreviewPanel = new ToolDetailsPanel());

        private ToolDuploDetailsPanel _toolDuploPreviewPanel;

        private ToolDuploDetailsPanel ToolDuploPreviewPanel =>
            _toolDuploPreviewPanel ?? (_toolDuploPreviewPanel = new ToolDuploDetailsPanel());

        protected override void OnClosing(CancelEventArgs e)
        {
            if (_toolPreviewPanel != null)
                _toolPreviewPanel.SaveLayout();

            if (_toolDuploPreviewPanel != null)
                _toolDuploPreviewPanel.SaveLayout();

            base.OnClosing(e);
        }
        

        /// <summary>
        /// A typed integer that the context's query finds is processed at once without a dialog.
        /// Empty, non-numeric or unknown input opens the dialog with the text prefilled. Example:
        /// typing 42 in the tool box runs the query with Nr=42, and if a row comes back, the
        /// interface program gets "/T 42".
        /// </summary>
        private void RunSearchForm(SearchContext searchContext, string searchText)
        {
            var toolData = ToolDataList[searchContext];
            var runSearch = true;

            int id;
            // The database is queried only when the text parses as an int, and the parsed value,
            // not the raw text, goes into the query.
            if (!string.IsNullOrEmpty(searchText) && int.TryParse(searchText, out id) && DatabaseAccessor.IsDataAvailable(WTDataProvider.WTDP, string.Format(toolData.Query, id)))
            {
                runSearch = false;
                ProcessSelectedValue(toolData.Mode, id);
            }


            if (runSearch)
            {
                var context = CreateEntitySearchContext(SearchForm.GetEntitySearchContext(searchContext));
                var previewPanel = GetPreviewPanel(searchContext);

                // Restores saved layouts of panels that already exist before the dialog shows them
                // again.
                if (_toolPreviewPanel != null)
                    _toolPreviewPanel.RestoreLayout();
                if (_toolDuploPreviewPanel != null)
                    _toolDuploPreviewPanel.RestoreLayout();
                SearchForm.Open(context, searchText, DxSearchOnDataChanged, previewPanel);
            }

            // Closes after a direct match or a dialog selection. If the dialog was left without a
            // selection, the window stays open for another search.
            if (!runSearch || LastSelectionFormDialogResult == DialogResult.OK)
                Close();
        }

        
        /// <summary>
        /// Copies the given context into a new one with the same values, except one argument that
        /// is set to SearchContext.NONE. The context passed in is left unchanged.
        /// </summary>
        private static EntitySearchContext CreateEntitySearchContext(EntitySearchContext searchContext)
        {
            return new EntitySearchContext(searchContext.Context,
                         searchContext.KeyFieldName,
                         searchContext.DataSourceProvider,
                         searchContext.ReportTreeLocation,
                         searchContext.PrintKeyFieldName,
                         searchContext.IdsToPrintIdsMapper,
                         SearchContext.NONE,
                         searchContext.DataSourceContext,
                         searchContext.CustomColumnFormats);
        }

        /// <summary>
        /// The dialog's own context chooses the mode letter. A duplicate selection is a duplicate
        /// ID, so it is first turned into its tool number with Queries.ToolForDuplo, with -1 passed
        /// as the default value.
        /// </summary>
        protected void DxSearchOnDataChanged(object sender, SearchValueEventArgs<object> e)
        {
            var searchContext = SearchForm.RetrieveSearchContext(sender);

            if (searchContext == SearchContext.ToolDuplo)
            {
                var duploId = e.ValueAsInt;
                var toolId = DatabaseAccessor.GetScalar(WTDataProvider.WTDP, Queries.ToolForDuplo, new[] { "@duploId" }, new object[] { duploId }, -1);
                ProcessSelectedValue(ToolDataList[searchContext.Value].Mode, toolId);
            } else
                ProcessSelectedValue(ToolDataList[searchContext.Value].Mode, e.ValueAsInt);
        }

        /// <summary>
        /// Every processed selection marks the result OK, even if the launch returned an error
        /// code. The form then closes, and FormClosing keeps the launcher's code instead of setting
        /// 1.
        /// </summary>
        private void ProcessSelectedValue(string searchMode, int value)
        {
            var res = ExecuteCAMInterfaceApp(new ExportSearchResult(searchMode, value));
            WTToolExportApp.SetExitCode(res);
            LastSelectionFormDialogResult = DialogResult.OK;
        }

        protected void btnToolList_Click(object sender, EventArgs e)
        {
            RunSearchForm(SearchContext.ToolList, txtToolListName.Text);
        }

        protected void btnMachine_Click(object sender, EventArgs e)
        {
            RunSearchForm(SearchContext.Machine, txtMachine.Text);
        }
        private void btnDuplicates_Click(object sender, EventArgs e)
        {
            RunSearchForm(SearchContext.ToolDuplo, txtDuplicate.Text);
        }
        
        /// <summary>
        /// Shifts the interface program's code away from this app's own codes. 0 stays 0, negatives
        /// move down by 100 and positives up by 100 (3 becomes 103, -3 becomes -103), so the result
        /// never equals 1 or 2. A WTApplicationException gives 2; other exceptions propagate.
        /// </summary>
        internal int ExecuteCAMInterfaceApp(ExportSearchResult res)
        {
            log.Info("Launching interface app: {0} {1}", Cfg.PortAppPath, res.ToCommandLineString());

            var exitCode = 0;

            try
            {
                exitCode = ApplicationLauncher.Launch(Cfg.PortAppPath, res.ToCommandLineString());

                if (exitCode < 0)
                    exitCode -= 100;
                if (exitCode > 0)
                    exitCode += 100;
            }
            catch (WTApplicationException)
            {
                exitCode = 2;
            }

            return exitCode;
        }

        /// <summary>
        /// When the config reports a single search mode, its search starts at once with empty text,
        /// so the dialog opens while loading. The checks follow the box order, and duplicates are
        /// the fallback.
        /// </summary>
        protected void MainMenuForm_Load(object sender, EventArgs e)
        {
            if (Cfg.OnlyOneSearchModeAvailable)
            {
                if (Cfg.IsToolSearchAllowed)
                    RunSearchForm(SearchContext.Tool, "");
                else if (Cfg.IsToolListSearchAllowed)
                    RunSearchForm(SearchContext.ToolList, "");
                else if (Cfg.IsMachineSearchAllowed)
                    RunSearchForm(SearchContext.Machine, "");
                else
                    RunSearchForm(SearchContext.ToolDuplo, "");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region WR Code

        IContainer components;
        GroupBox gbxTool;
        EnterTextBox txtToolIdent;
        Button btnTool;
        GroupBox gbxToolList;
        EnterTextBox txtToolListName;
        Button btnToolList;
        GroupBox gbxMachine;
        EnterTextBox txtMachine;
        Button btnMachine;
        GroupBox gbxDuplicates;
        EnterTextBox txtDuplicate;
        Button btnDuplicates;

        /// <summary>
        /// Lays out four 120x150 group boxes at x 5, 131, 257 and 377. Each text box's Enter key
        /// raises the same handler as its button, and ShiftControls moves the boxes between these
        /// positions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenuForm));
            this.gbxTool = new System.Windows.Forms.GroupBox();
            this.txtToolIdent = new GalviDex.Base.UI.Controls.EnterTextBox();
            this.btnTool = new System.Windows.Forms.Button();
            this.gbxToolList = new System.Windows.Forms.GroupBox();
            this.txtToolListName = new GalviDex.Base.UI.Controls.EnterTextBox();
            this.btnToolList = new System.Windows.Forms.Button();
            this.gbxMachine = new System.Windows.Forms.GroupBox();
            this.txtMachine = new GalviDex.Base.UI.Controls.EnterTextBox();
            this.btnMachine = new System.Windows.Forms.Button();
            this.gbxDuplicates = new System.Windows.Forms.GroupBox();
            this.txtDuplicate = new GalviDex.Base.UI.Controls.EnterTextBox();
            this.btnDuplicates = new System.Windows.Forms.Button();
            this.gbxTool.SuspendLayout();
            this.gbxToolList.SuspendLayout();
            this.gbxMachine.SuspendLayout();
            this.gbxDuplicates.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxTool
            // 
            this.gbxTool.Controls.Add(this.txtToolIdent);
            this.gbxTool.Controls.Add(this.btnTool);
            this.gbxTool.Location = new System.Drawing.Point(5, 2);
            this.gbxTool.Name = "gbxTool";
            this.gbxTool.Size = new System.Drawing.Size(120, 150);
            this.gbxTool.TabIndex = 0;
            this.gbxTool.TabStop = false;
            this.gbxTool.Tag = "/T";
            this.gbxTool.Text = "Tools";
            // 
            // txtToolIdent
            // 
            this.txtToolIdent.CausesValidation = false;
            this.txtToolIdent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtToolIdent.Location = new System.Drawing.Point(6, 16);
            this.txtToolIdent.Name = "txtToolIdent";
            this.txtToolIdent.Size = new System.Drawing.Size(108, 20);
            this.txtToolIdent.TabIndex = 0;
            this.txtToolIdent.EnterPressed += new System.EventHandler(this.btnTool_Click);
            // 
            // btnTool
            // 
            this.btnTool.Image = ((System.Drawing.Image)(resources.GetObject("btnTool.Image")));
            this.btnTool.Location = new System.Drawing.Point(6, 39);
            this.btnTool.Name = "btnTool";
            this.btnTool.Size = new System.Drawing.Size(108, 105);
            this.btnTool.TabIndex = 1;
            this.btnTool.UseVisualStyleBackColor = true;
            this.btnTool.Click += new System.EventHandler(this.btnTool_Click);
            // 
            // gbxToolList
            // 
            this.gbxToolList.Controls.Add(this.txtToolListName);
            this.gbxToolList.Controls.Add(this.btnToolList);
            this.gbxToolList.Location = new System.Drawing.Point(131, 2);
            this.gbxToolList.Name = "gbxToolList";
            this.gbxToolList.Size = new System.Drawing.Size(120, 150);
            this.gbxToolList.TabIndex = 1;
            this.gbxToolList.TabStop = false;
            this.gbxToolList.Tag = "/T";
            this.gbxToolList.Text = "Tool Lists";
            // 
            // txtToolListName
            // 
            this.txtToolListName.CausesValidation = false;
            this.txtToolListName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtToolListName.Location = new System.Drawing.Point(6, 16);
            this.txtToolListName.Name = "txtToolListName";
            this.txtToolListName.Size = new System.Drawing.Size(108, 20);
            this.txtToolListName.TabIndex = 0;
            this.txtToolListName.EnterPressed += new System.EventHandler(this.btnToolList_Click);
            // 
            // btnToolList
            // 
            this.btnToolList.Image = ((System.Drawing.Image)(resources.GetObject("btnToolList.Image")));
            this.btnToolList.Location = new System.Drawing.Point(6, 39);
            this.btnToolList.Name = "btnToolList";
            this.btnToolList.Size = new System.Drawing.Size(108, 105);
            this.btnToolList.TabIndex = 1;
            this.btnToolList.UseVisualStyleBackColor = true;
            this.btnToolList.Click += new System.EventHandler(this.btnToolList_Click);
            // 
            // gbxMachine
            // 
            this.gbxMachine.Controls.Add(this.txtMachine);
            this.gbxMachine.Controls.Add(this.btnMachine);
            this.gbxMachine.Location = new System.Drawing.Point(257, 2);
            this.gbxMachine.Name = "gbxMachine";
            this.gbxMachine.Size = new System.Drawing.Size(120, 150);
            this.gbxMachine.TabIndex = 2;
            this.gbxMachine.TabStop = false;
            this.gbxMachine.Tag = "/T";
            this.gbxMachine.Text = "Machines";
            // 
            // txtMachine
            // 
            this.txtMachine.CausesValidation = false;
            this.txtMachine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtMachine.Location = new System.Drawing.Point(6, 16);
            this.txtMachine.Name = "txtMachine";
            this.txtMachine.Size = new System.Drawing.Size(108, 20);
            this.txtMachine.TabIndex = 0;
            this.txtMachine.EnterPressed += new System.EventHandler(this.btnMachine_Click);
            // 
            // btnMachine
            // 
            this.btnMachine.Image = ((System.Drawing.Image)(resources.GetObject("btnMachine.Image")));
            this.btnMachine.Location = new System.Drawing.Point(6, 39);
            this.btnMachine.Name = "btnMachine";
            this.btnMachine.Size = new System.Drawing.Size(108, 105);
            this.btnMachine.TabIndex = 1;
            this.btnMachine.UseVisualStyleBackColor = true;
            this.btnMachine.Click += new System.EventHandler(this.btnMachine_Click);
            // 
            // gbxDuplicates
            // 
            this.gbxDuplicates.Controls.Add(this.txtDuplicate);
            this.gbxDuplicates.Controls.Add(this.btnDuplicates);
            this.gbxDuplicates.Location = new System.Drawing.Point(377, 2);
            this.gbxDuplicates.Name = "gbxDuplicates";
            this.gbxDuplicates.Size = new System.Drawing.Size(120, 150);
            this.gbxDuplicates.TabIndex = 3;
            this.gbxDuplicates.TabStop = false;
            this.gbxDuplicates.Tag = "/T";
            this.gbxDuplicates.Text = "Duplicates";
            // 
            // txtDuplicate
            // 
            this.txtDuplicate.CausesValidation = false;
            this.txtDuplicate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDuplicate.Location = new System.Drawing.Point(6, 16);
            this.txtDuplicate.Name = "txtDuplicate";
            this.txtDuplicate.Size = new System.Drawing.Size(108, 20);
            this.txtDuplicate.TabIndex = 0;
            this.txtDuplicate.EnterPressed += new System.EventHandler(this.btnDuplicates_Click);
            // 
            // btnDuplicates
            // 
            this.btnDuplicates.Image = ((System.Drawing.Image)(resources.GetObject("btnDuplicates.Image")));
            this.btnDuplicates.Location = new System.Drawing.Point(6, 39);
            this.btnDuplicates.Name = "btnDuplicates";
            this.btnDuplicates.Size = new System.Drawing.Size(108, 105);
            this.btnDuplicates.TabIndex = 1;
            this.btnDuplicates.UseVisualStyleBackColor = true;
            this.btnDuplicates.Click += new System.EventHandler(this.btnDuplicates_Click);
            // 
            // MainMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 156);
            this.Controls.Add(this.gbxDuplicates);
            this.Controls.Add(this.gbxMachine);
            this.Controls.Add(this.gbxToolList);
            this.Controls.Add(this.gbxTool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(518, 195);
            this.MinimumSize = new System.Drawing.Size(518, 195);
            this.Name = "MainMenuForm";
            this.Tag = "/T";
            this.Text = "OBRETIX-ToolExport";
            this.Load += new System.EventHandler(this.MainMenuForm_Load);
            this.gbxTool.ResumeLayout(false);
            this.gbxTool.PerformLayout();
            this.gbxToolList.ResumeLayout(false);
            this.gbxToolList.PerformLayout();
            this.gbxMachine.ResumeLayout(false);
            this.gbxMachine.PerformLayout();
            this.gbxDuplicates.ResumeLayout(false);
            this.gbxDuplicates.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Mode is the letter written after the slash on the command line; Query is a format string
        /// whose {0} takes the number.
        /// </summary>
        private struct ToolData
        {
            public string Mode;
            public string Query;
        }

    }

    public class ExportSearchResult
    {
        public string StartMode { get; set; }

        public int StartValue { get; set; }

        public ExportSearchResult(string startMode, int startValue)
        {
            StartMode = startMode;
            StartValue = startValue;
        }

        /// <summary>
        /// Example: mode T and value 42 give "/T 42".
        /// </summary>
        public string ToCommandLineString()
        {
            return string.Format("/{0} {1}", StartMode, StartValue);
        }
    }
}
