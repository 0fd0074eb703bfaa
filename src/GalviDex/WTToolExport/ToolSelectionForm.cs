/*
 * Drives a tool search form in which text boxes, combo boxes and check boxes each own a filter
 * criterion in the tools grid's criteria set, so changing a control narrows the grid when Filter
 * runs. A material class chosen through a separate dialog adds a criterion not bound to any
 * control, switched on and off by the "All" materials check box. Whenever the current tool, the
 * selected detail tab or the filter result changes, only the visible tab is reloaded for the
 * current tool number. One form instance is kept and reused until it is disposed, and grid sort
 * orders are read from and written back to Settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Base.UI.Controls;
using GalviDex.Base.UI.Search;
using GalviDex.Platform;
using GalviDex.Platform.Controls;

namespace GalviDex.WTToolExport
{
    /// <summary>
    /// Subclass of SelectionForm that supplies tool-specific queries, criteria and settings keys
    /// through the overridden members below.
    /// </summary>
    public class ToolSelectionForm : SelectionForm
    {
        /// <summary>
        /// Created in InitializeCriteria without a bound control; the MatClassNr setter and the
        /// "All" materials handler call Set and Reset on it.
        /// </summary>
        internal IntValueCriterion CurrentMatClassNrCriterion;

        /// <summary>
        /// Shared instance returned by GetInstance; replaced only once it is null or disposed.
        /// </summary>
        private static ToolSelectionForm single_instance = null;
        /// <summary>
        /// Backing value for MatClassNr; zero is treated as "no material class chosen".
        /// </summary>
        private int _MatClassNr;
        /// <summary>
        /// Tool number whose drawing is currently shown, so DisplayToolPicture can skip the query
        /// when the current tool has not changed.
        /// </summary>
        private int CurrentlyDisplayedPictureToolNr;

        /// <summary>
        /// This property and the two after it store the grid's sort column, sort order and
        /// auto-filter flag in Settings, so they persist between sessions.
        /// </summary>
        protected override int SortedColumnIndex
        {
            get { return Settings.dgvTools_SortedColumnIndex; }
            set { Settings.dgvTools_SortedColumnIndex = value; }
        }

        protected override int SortOrderForms
        {
            get { return Settings.dgvTools_SortOrder; }
            set { Settings.dgvTools_SortOrder = value; }
        }

        protected override bool AutoFilter
        {
            get { return Settings.ToolSelectionForm_AutoFilter; }
            set { Settings.ToolSelectionForm_AutoFilter = value; }
        }

        protected override string StartMode
        {
            get { return "T"; }
        }

        /// <summary>
        /// The grid's current tool number, read at the moment the base class asks for it.
        /// </summary>
        protected override int StartValue
        {
            get { return dgvTools.CurrentNr; }
        }

        protected override string SingleRowByIDQuery
        {
            get { return "SELECT Nr as ID FROM Tools WHERE Nr=@ID;"; }
        }

        public override WTDataBoundDataGridViewBase dgv_Entities
        {
            get { return dgvTools; }
        }
        /// <summary>
        /// A new array on each access, holding the three combo boxes that LoadDataSources loads and
        /// RestoreUserSelectableControls resets.
        /// </summary>
        private CriterionComboBox[] CriterionComboboxes
        {
            get { return new CriterionComboBox[] { cboClasses, cboMachineTypes, cboStates }; }
        }

        /// <summary>
        /// Both constructors end in the same InitializeInstance call; only the second passes an
        /// initial value to the base class.
        /// </summary>
        private ToolSelectionForm()
        {
            InitializeInstance();
        }

        private ToolSelectionForm(string initialValue)
            : base(initialValue)
        {
            InitializeInstance();
        }

        /// <summary>
        /// The constructor sees initialValue only on first creation; a reused instance gets it
        /// through the InitialValue assignment, which runs in both cases.
        /// </summary>
        public static ToolSelectionForm GetInstance(string initialValue)
        {
            if (single_instance == null || single_instance.IsDisposed)
            {
                single_instance = new ToolSelectionForm(initialValue);
            }
            single_instance.InitialValue = initialValue;
            return single_instance;
        }

        /// <summary>
        /// InitializeComponent must come first because every later step uses designer-created
        /// controls, and the criteria set must be assigned before InitializeCriteria adds to it.
        /// </summary>
        private void InitializeInstance()
        {
            InitializeComponent();
            foreach (DataGridViewColumn c in dgvTools.Columns)
            {
                c.Tag = "/T";
            }
            dgvTools.DVCriteriaSet = new ToolSelectionWithStates1or2CriteriaSet();
            InitializeCriteria();
            foreach (DataGridViewColumn c in toolDuplos.dgvDuplos.Columns)
            {
                c.Tag = "/T";
            }
            toolDuplos.dgvDuplos.DVCriteriaSet = new FindToolDuploCriteriaSet(true, null, null, false, false);
            // Chained assignment: the same query text becomes both the duplos criteria set's
            // template and the duplos grid's SQL.
            toolDuplos.dgvDuplos.SQL = ((FindToolDuploCriteriaSet)toolDuplos.dgvDuplos.DVCriteriaSet).QueryTemplate = WTDP.GetQuery.S_FindToolDuplo();
        }

        private void InitializeCriteria()
        {
            // AddCriterion returns the criterion it added, which is then bound to its control; the
            // flag is false for the text boxes and true for the combo, check box and material
            // criteria.
            txtID.Criterion = dgvTools.DVCriteriaSet.AddCriterion(new IntTextCriterion("Tools.Nr"), false);
            txtDMC.Criterion = dgvTools.DVCriteriaSet.AddCriterion(new FloatTextCriterion("DMC"), false);
            txtCLength.Criterion = dgvTools.DVCriteriaSet.AddCriterion(new FloatTextCriterion("CLength"), false);
            txtCRadius.Criterion = dgvTools.DVCriteriaSet.AddCriterion(new FloatTextCriterion("CRadius"), false);
            txtCArc.Criterion = dgvTools.DVCriteriaSet.AddCriterion(new FloatTextCriterion("CArc"), false);
            txtLColl.Criterion = dgvTools.DVCriteriaSet.AddCriterion(new FloatTextCriterion("LColl"), false);
            txtDescript.Criterion = dgvTools.DVCriteriaSet.AddCriterion(new StringTextCriterion("Descript", "%", "?"), false);
            cboMachineTypes.Criterion = dgvTools.DVCriteriaSet.AddCriterion(new IntValueCriterion("MachineNr"), true);
            chkPreferredOnly.Criterion = dgvTools.DVCriteriaSet.AddCriterion(new SubsetBoolCriterion("Preferred"), true);

            cboClasses.Criterion = dgvTools.DVCriteriaSet.AddCriterion(new IntValueCriterion("ClassNr"), true);
            cboClasses.Criterion.FilterChanged += new EventHandler(ClassChanged);
            // Added to the set like the others, but with no control; its value comes only from
            // MatClassNr.
            CurrentMatClassNrCriterion = new IntValueCriterion("MatClassNr");
            dgvTools.DVCriteriaSet.AddCriterion(CurrentMatClassNrCriterion, true);

            // The configuration flag picks between two state criterion types for the same RCState
            // column.
            cboStates.Criterion = dgvTools.DVCriteriaSet.AddCriterion(WTToolExportApp.Cfg.VALVIVIAMode ? new RCState1or2Criterion("RCState") : new RCStateCriterion("RCState"), true);
            // Refreshes the visible detail tab after each filter, because the current tool may
            // have changed.
            dgvTools.FilteringCompleted += new EventHandler(dgvTools_FilteringCompleted);
        }

        private void dgvTools_FilteringCompleted(object sender, EventArgs e)
        {
            UpdateTabPanelContent();
        }

        /// <summary>
        /// Setter order: store, refresh the three material text boxes, then apply the criterion
        /// only while "All" is unchecked. Example: value 5 with "All" unchecked calls Set(5) and
        /// enables the check box; value 0 leaves its enabled state unchanged.
        /// </summary>
        internal int MatClassNr
        {
            get { return _MatClassNr; }
            set
            {
                _MatClassNr = value;
                SetTextForMatClass(value);
                if (!chkAllMaterials.Checked)
                {
                    CurrentMatClassNrCriterion.Set(value);
                }
                if (value != 0)
                {
                    chkAllMaterials.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Parameterized lookup by class number; when no row matches, the text boxes keep whatever
        /// they showed before.
        /// </summary>
        private void SetTextForMatClass(int matClassNr)
        {
            using (System.Data.DataTable dt = WTDP.OpenDataTable("SELECT DMC, Description, Quality FROM MatClasses WHERE Nr=@Nr", new string[] { "@Nr" }, new object[] { matClassNr }))
            {
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                txtMatClassDescription.Text = dt.Rows[0].Field<string>("Description");
                txtMatClassDMC.Text = dt.Rows[0].Field<string>("DMC");
                txtMatClassQuality.Text = dt.Rows[0].Field<string>("Quality");
            }
        }

        /// <summary>
        /// Clears the two boxes that ProcessIntInitialValue and ProcessStringInitialValue fill.
        /// </summary>
        protected override void ResetInitialValues()
        {
            txtDescript.Text = txtID.Text = "";
        }

        protected override void ProcessIntInitialValue()
        {
            txtID.Text = InitialValue;
        }

        protected override void ProcessStringInitialValue()
        {
            txtDescript.Text = InitialValue;
        }

        /// <summary>
        /// A loaded data source on the class combo box is used as the sign that all combo boxes
        /// have been loaded.
        /// </summary>
        private bool ControlsDSLoaded
        {
            get { return cboClasses.DataSource != null; }
        }

        /// <summary>
        /// The duplos Sorted handler is attached here because the designer does not wire it.
        /// </summary>
        private void ToolSelectionForm_Load(object sender, EventArgs e)
        {
            UpdateTabPanelContent();
            toolDuplos.dgvDuplos.Sorted += new EventHandler(DgvDuplos_Sorted);
        }

        /// <summary>
        /// Combo data and the two check box handlers are set up only when ProcessInitialValue
        /// returns true and the combos are not loaded yet, so repeated calls attach no second
        /// handler; EnforceText runs on every call.
        /// </summary>
        protected override void LoadDataSources()
        {
            if (ProcessInitialValue() && !ControlsDSLoaded)
            {
                foreach (CriterionComboBox cb in CriterionComboboxes)
                {
                    cb.LoadData(WTDP);
                }
                chkAllMaterials.CheckedChanged += new EventHandler(chkAllMaterials_CheckedChanged);
                chkAllStates.CheckedChanged += new EventHandler(chkAllStates_CheckedChanged);
            }
            txtID.EnforceText(txtID.Text);
            txtDescript.EnforceText(txtDescript.Text);
        }

        /// <summary>
        /// Order matters: combos reset and check boxes cleared, then MatClassNr taken from the
        /// saved selection (null becomes 0), then each control restores its own saved selection.
        /// </summary>
        protected override void RestoreUserSelectableControls()
        {
            foreach (CriterionComboBox c in CriterionComboboxes)
            {
                c.Reset();
            }
            // Changing Checked raises any CheckedChanged handler already attached, and the class
            // and machine type handlers call Filter.
            chkAllClasses.Checked = chkAllMachineTypes.Checked = chkAllMaterials.Checked = chkAllStates.Checked = chkPreferredOnly.Checked = false;
            MatClassNr = WTSearchFormBase.AppUserSel.SelMatClassNr ?? 0;
            foreach (IAppUserSelectable c in new IAppUserSelectable[] { chkAllMaterials, cboClasses, chkAllClasses, cboMachineTypes, chkAllMachineTypes, cboStates, chkAllStates, chkPreferredOnly })
            {
                c.RestoreAppUserSelection();
            }
            // With no saved or restored state, state value 1 becomes the default selection.
            if (cboStates.SelectedValue == null)
            {
                cboStates.SelectedValue = 1;
            }

            // The "All" states box is only usable when the application settings track tools.
            chkAllStates.Enabled = AppSettings.GetInstance().TrackTools;

            // With no material class, "All" materials is forced on and locked until a class is
            // chosen.
            if (MatClassNr == 0)
            {
                ResetActiveMatClassNr();
            }
        }

        /// <summary>
        /// True only while "All" materials is unchecked and a positive class number is set.
        /// </summary>
        private bool IsMaterialFilterOn
        {
            get { return !chkAllMaterials.Checked && MatClassNr > 0; }
        }

        /// <summary>
        /// The flag is ignored; every call runs Filter.
        /// </summary>
        protected override void PreloadRelevantData(bool applyRequestedDataImmediately)
        {
            Filter();
        }

        private void ClassChanged(object sender, EventArgs e)
        {
        }

        private void dgvTool_CurrentCellChanged(object sender, EventArgs e)
        {
            UpdateTabPanelContent();
        }

        private void CriterionTextBox_EnterPressed(object sender, EventArgs e)
        {
            Filter();
        }

        /// <summary>
        /// The cache is compared with the grid's current number, not with nr. Example: tool 12 is
        /// shown, the user switches tabs and returns while 12 is still current, and no query runs.
        /// nr 0 clears the picture, and when no row is found the previous picture stays.
        /// </summary>
        private void DisplayToolPicture(int nr)
        {
            if (CurrentlyDisplayedPictureToolNr != dgvTools.CurrentNr)
            {
                if (nr == 0)
                {
                    picToolDrawing.Value = null;
                }
                else
                {
                    using (WTDataSet ds = WTDP.OpenDataset("SELECT Drawing FROM Tools WHERE Nr=@Nr", new QueryParametersDefinition("@Nr", "Nr", System.Data.DbType.Int32, 0, nr)))
                    {
                        if (ds.GetRows().Count > 0)
                        {
                            picToolDrawing.Value = ds.GetRows()[0]["Drawing"];
                        }
                    }
                }
                CurrentlyDisplayedPictureToolNr = dgvTools.CurrentNr;
            }
        }

        private void tabsToolDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTabPanelContent();
        }

        /// <summary>
        /// Only the selected tab is loaded, so switching tabs triggers the load for the newly
        /// visible one; each grid's saved sort order is reapplied after its data is reloaded.
        /// </summary>
        private void UpdateTabPanelContent()
        {
            if (tabToolImage == tabsToolDetails.SelectedTab)
            {
                DisplayToolPicture(dgvTools.CurrentNr);
            }
            else if (tabToolData == tabsToolDetails.SelectedTab)
            {
                pnlToolData.LoadData(WTDP, dgvTools.CurrentNr);
                dgvToolParts.LoadData(WTDP, dgvTools.CurrentNr);
                RestoreSortOrder(dgvToolParts, Settings.dgvToolParts_SortedColumnIndex, Settings.dgvToolParts_SortOrder);
            }
            else if (tabCutData == tabsToolDetails.SelectedTab)
            {
                dgvCutData.LoadData(WTDP, dgvTools.CurrentNr);
                RestoreSortOrder(dgvCutData, Settings.dgvCutData_SortedColumnIndex, Settings.dgvCutData_SortOrder);
            }
            else if (tabDuplos == tabsToolDetails.SelectedTab)
            {
                ((FindToolDuploCriteriaSet)toolDuplos.dgvDuplos.DVCriteriaSet).ToolNr = dgvTools.CurrentNr;
                // The duplos criteria set must receive the current tool number before Filter,
                // because the query is built from it.
                toolDuplos.dgvDuplos.Filter();
                RestoreSortOrder(toolDuplos.dgvDuplos, Settings.toolDuplos_SortedColumnIndex, Settings.toolDuplos_SortOrder);

            }
        }

        /// <summary>
        /// While "All" is checked the criterion matches every class and the combo box is disabled;
        /// the grid is filtered again at once.
        /// </summary>
        private void chkAllClasses_CheckedChanged(object sender, EventArgs e)
        {
            (cboClasses.Criterion as IntValueCriterion).All = chkAllClasses.Checked;
            ClassChanged(cboClasses.Criterion, null);
            cboClasses.Enabled = !chkAllClasses.Checked;
            Filter();
        }

        private void chkAllMachineTypes_CheckedChanged(object sender, EventArgs e)
        {
            (cboMachineTypes.Criterion as IntValueCriterion).All = chkAllMachineTypes.Checked;
            cboMachineTypes.Enabled = !chkAllMachineTypes.Checked;
            Filter();
        }

        /// <summary>
        /// Clears "All" classes and saves it, and stores the current class in the shared user
        /// selection before opening the class search dialog, whose commit reaches SetActiveClassNr.
        /// </summary>
        private void btnClassTree_Click(object sender, EventArgs e)
        {
            chkAllClasses.SetCheckedAndSave(false);
            if (cboClasses.IsItemSelected)
            {
                AppUserSel.SelClassNr = (int)cboClasses.SelectedValue;
            }
            ClassSearch classSearchForm = ClassSearch.GetInstance();
            classSearchForm.DataCommitted += new EventHandler<SearchValueEventArgs<int>>(ClassNr_Committed);
            classSearchForm.ShowDialog();
        }

        private void ClassNr_Committed(object sender, SearchValueEventArgs<int> e)
        {
            SetActiveClassNr(e.ValueAsInt);
        }

        /// <summary>
        /// Class 0 means "no class", so "All" classes is checked and saved instead.
        /// </summary>
        internal void SetActiveClassNr(int classNr)
        {
            cboClasses.SelectedValue = classNr;
            if (classNr == 0)
            {
                chkAllClasses.SetCheckedAndSave(true);
            }
        }

        /// <summary>
        /// Sets the criterion's AllStates flag, disables the combo box while it is checked, and
        /// reloads through PreloadRelevantData.
        /// </summary>
        private void chkAllStates_CheckedChanged(object sender, EventArgs e)
        {
            (cboStates.Criterion as RCStateCriterion).AllStates = chkAllStates.Checked;
            cboStates.Enabled = !chkAllStates.Checked;
            PreloadRelevantData(false);
        }

        /// <summary>
        /// Checked removes the material restriction; unchecked reapplies the stored MatClassNr. The
        /// read-only material boxes are greyed while "All" is on, then the grid is filtered.
        /// </summary>
        private void chkAllMaterials_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAllMaterials.Checked)
            {
                CurrentMatClassNrCriterion.Reset();
            }
            else
            {
                CurrentMatClassNrCriterion.Set(MatClassNr);
            }
            txtMatClassDescription.Enabled = txtMatClassDMC.Enabled = txtMatClassQuality.Enabled = !chkAllMaterials.Checked;
            PreloadRelevantData(false);
        }

        /// <summary>
        /// Checking "All" runs its handler once attached, which resets the criterion; disabling it
        /// keeps it on until the MatClassNr setter receives a nonzero class.
        /// </summary>
        internal void ResetActiveMatClassNr()
        {
            chkAllMaterials.Checked = true;
            chkAllMaterials.Enabled = false;
        }

        /// <summary>
        /// Unchecks "All" materials and saves it, hands the current DMC text to the shared
        /// selection when it is not empty, and shows the material form modally in select-only mode.
        /// </summary>
        private void btnSearchMaterial_Click(object sender, EventArgs e)
        {
            chkAllMaterials.SetCheckedAndSave(false);
            if (txtMatClassDMC.Text.Length > 0)
            {
                AppUserSel.SelMatFormDMC = txtMatClassDMC.Text;
            }
            MaterialForm mf = MaterialForm.GetInstance(MaterialFormPreviewMode.SelectOnly);
            mf.DataCommitted += new EventHandler<MaterialFormResult>(mf_DataCommitted);
            mf.ShowInTaskbar = false;
            mf.ShowDialog();
        }

        /// <summary>
        /// A committed class goes through the MatClassNr setter; a commit without a class locks the
        /// form back to all materials.
        /// </summary>
        private void mf_DataCommitted(object sender, MaterialFormResult e)
        {
            if (e.ClassNr.HasValue)
            {
                MatClassNr = e.ClassNr.Value;
            }
            else
            {
                ResetActiveMatClassNr();
            }
        }



        /// <summary>
        /// The three Sorted handlers save the new column index and order in Settings, and
        /// UpdateTabPanelContent restores them on the next load.
        /// </summary>
        private void dgvToolParts_Sorted(object sender, EventArgs e)
        {
            var sortOrder = SaveSortOrder(dgvToolParts);
            Settings.dgvToolParts_SortedColumnIndex = sortOrder.Item1;
            Settings.dgvToolParts_SortOrder = sortOrder.Item2;
        }

        private void dgvCutData_Sorted(object sender, EventArgs e)
        {
            var sortOrder = SaveSortOrder(dgvCutData);
            Settings.dgvCutData_SortedColumnIndex = sortOrder.Item1;
            Settings.dgvCutData_SortOrder = sortOrder.Item2;
        }

        private void DgvDuplos_Sorted(object sender, EventArgs e)
        {
            var sortOrder = SaveSortOrder(toolDuplos.dgvDuplos);
            Settings.toolDuplos_SortedColumnIndex = sortOrder.Item1;
            Settings.toolDuplos_SortOrder = sortOrder.Item2;
        }

        /// <summary>
        /// Disposes the designer container when present, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: four table rows (search criteria, tools grid, detail tabs, OK and Esc
        /// buttons), with the tools grid and the detail panel tied to several handlers in this
        /// class.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolSelectionForm));
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat5 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat6 = new System.Drawing.StringFormat();
            GalviDex.Base.UI.Controls.WTDataGridViewEvenRowsCellStyle wtDataGridViewEvenRowsCellStyle1 = new GalviDex.Base.UI.Controls.WTDataGridViewEvenRowsCellStyle();
            GalviDex.Base.UI.Controls.WTDataGridViewCellStyle wtDataGridViewCellStyle1 = new GalviDex.Base.UI.Controls.WTDataGridViewCellStyle();
            GalviDex.Base.UI.Controls.WTDataGridViewCellStyle wtDataGridViewCellStyle2 = new GalviDex.Base.UI.Controls.WTDataGridViewCellStyle();
            GalviDex.Base.UI.Controls.WTDataGridViewEvenRowsCellStyle wtDataGridViewEvenRowsCellStyle2 = new GalviDex.Base.UI.Controls.WTDataGridViewEvenRowsCellStyle();
            GalviDex.Base.UI.Controls.WTDataGridViewCellStyle wtDataGridViewCellStyle3 = new GalviDex.Base.UI.Controls.WTDataGridViewCellStyle();
            GalviDex.Base.UI.Controls.WTDataGridViewCellStyle wtDataGridViewCellStyle4 = new GalviDex.Base.UI.Controls.WTDataGridViewCellStyle();
            GalviDex.Base.UI.Controls.WTDataGridViewEvenRowsCellStyle wtDataGridViewEvenRowsCellStyle3 = new GalviDex.Base.UI.Controls.WTDataGridViewEvenRowsCellStyle();
            GalviDex.Base.UI.Controls.WTDataGridViewCellStyle wtDataGridViewCellStyle5 = new GalviDex.Base.UI.Controls.WTDataGridViewCellStyle();
            this.cboClasses = new GalviDex.Platform.Controls.ClassesComboBox();
            this.btnClassTree = new System.Windows.Forms.Button();
            this.chkAllClasses = new GalviDex.Base.UI.Search.AppUserSelectableCheckBox();
            this.lblMachineType = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.cboMachineTypes = new GalviDex.Platform.Controls.ToolsMachinesComboBox();
            this.cboStates = new GalviDex.WTToolExport.AdjustableStatesComboBox();
            this.chkAllMachineTypes = new GalviDex.Base.UI.Search.AppUserSelectableCheckBox();
            this.chkAllStates = new GalviDex.Base.UI.Search.AppUserSelectableCheckBox();
            this.lblCuttingConditions = new System.Windows.Forms.Label();
            this.txtMatClassDMC = new System.Windows.Forms.TextBox();
            this.txtMatClassDescription = new System.Windows.Forms.TextBox();
            this.txtMatClassQuality = new System.Windows.Forms.TextBox();
            this.btnSearchMaterial = new System.Windows.Forms.Button();
            this.chkAllMaterials = new GalviDex.Base.UI.Search.AppUserSelectableCheckBox();
            this.txtDMC = new GalviDex.Base.UI.Search.CriterionTextBox();
            this.txtCLength = new GalviDex.Base.UI.Search.CriterionTextBox();
            this.txtCRadius = new GalviDex.Base.UI.Search.CriterionTextBox();
            this.txtCArc = new GalviDex.Base.UI.Search.CriterionTextBox();
            this.txtID = new GalviDex.Base.UI.Search.CriterionTextBox();
            this.txtDescript = new GalviDex.Base.UI.Search.CriterionTextBox();
            this.pnlTableMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSearchCriteria = new System.Windows.Forms.Panel();
            this.chkPreferredOnly = new GalviDex.Base.UI.Search.AppUserSelectableCheckBox();
            this.txtLColl = new GalviDex.Base.UI.Search.CriterionTextBox();
            this.dgvTools = new GalviDex.WTToolExport.WTExportDataGridView();
            this.DGVColumn_DMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVColumn_CLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVColumn_CRadius = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVColumn_CArc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVColumn_LColl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVColumn_Descript = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVColumn_Design = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVColumn_StockStateText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDuplos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlToolDetails = new System.Windows.Forms.Panel();
            this.tabsToolDetails = new System.Windows.Forms.TabControl();
            this.tabToolImage = new System.Windows.Forms.TabPage();
            this.picToolDrawing = new GalviDex.Base.UI.Controls.AxWTComp();
            this.tabToolData = new System.Windows.Forms.TabPage();
            this.dgvToolParts = new GalviDex.WTToolExport.WTToolPartsDataGridView();
            this.dgvToolParts_Nbr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvToolParts_UNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvToolParts_Descript = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvToolParts_Design = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvToolParts_MID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvToolParts_L = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvToolParts_D = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlToolData = new ToolDataPanel();
            this.tabCutData = new System.Windows.Forms.TabPage();
            this.dgvCutData = new GalviDex.WTToolExport.WTExpCutDataGridView();
            this.tabDuplos = new System.Windows.Forms.TabPage();
            this.toolDuplos = new GalviDex.Platform.Controls.WTProcess.ToolDuplosDgvControl();
            this.pnlSubmitActions = new System.Windows.Forms.Panel();
            this.pnlTableMain.SuspendLayout();
            this.pnlSearchCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTools)).BeginInit();
            this.pnlToolDetails.SuspendLayout();
            this.tabsToolDetails.SuspendLayout();
            this.tabToolImage.SuspendLayout();
            this.tabToolData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToolParts)).BeginInit();
            this.tabCutData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCutData)).BeginInit();
            this.tabDuplos.SuspendLayout();
            this.pnlSubmitActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAutoFilter
            // 
            this.chkAutoFilter.Image = ((System.Drawing.Image)(resources.GetObject("chkAutoFilter.Image")));
            this.chkAutoFilter.Location = new System.Drawing.Point(739, 86);
            this.chkAutoFilter.TabIndex = 24;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(513, 87);
            this.btnSearch.TabIndex = 21;
            // 
            // btnEsc
            // 
            this.btnEsc.Location = new System.Drawing.Point(686, 3);
            this.btnEsc.Size = new System.Drawing.Size(75, 23);
            this.btnEsc.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(605, 3);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            // 
            // lbl_Counter
            // 
            this.lbl_Counter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Counter.Location = new System.Drawing.Point(562, 2);
            this.lbl_Counter.Size = new System.Drawing.Size(199, 13);
            this.lbl_Counter.TabIndex = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.Location = new System.Drawing.Point(400, 430);
            // 
            // cboClasses
            // 
            this.cboClasses.AppUserSelectionOperationsEnabled = false;
            this.cboClasses.BackColor = System.Drawing.Color.White;
            this.cboClasses.ColumnPadding = 6;
            this.cboClasses.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboClasses.DropDownHeight = 200;
            this.cboClasses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasses.DropDownWidth = 0;
            this.cboClasses.ForcePopDown = false;
            this.cboClasses.FormattingEnabled = true;
            this.cboClasses.IsDroppedDown = false;
            stringFormat4.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat4.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            this.cboClasses.ItemStringFormat = stringFormat4;
            this.cboClasses.Location = new System.Drawing.Point(8, 9);
            this.cboClasses.MasterCheckBox = null;
            this.cboClasses.MaxDropDownItems = 8;
            this.cboClasses.MaximizeHeightWhenDroppingDown = false;
            this.cboClasses.Name = "cboClasses";
            this.cboClasses.NullValueEnabled = false;
            this.cboClasses.ReadOnly = true;
            this.cboClasses.RowPadding = 4;
            this.cboClasses.SelectedIndex = -1;
            this.cboClasses.SelectedItem = null;
            this.cboClasses.SelPropertyName = "SelClassNr";
            this.cboClasses.Size = new System.Drawing.Size(217, 21);
            this.cboClasses.Sorted = false;
            this.cboClasses.TabIndex = 0;
            this.cboClasses.TabStop = false;
            this.cboClasses.Tag = "/T";
            this.cboClasses.TextAreaBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            // 
            // btnClassTree
            // 
            this.btnClassTree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClassTree.BackgroundImage")));
            this.btnClassTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClassTree.Location = new System.Drawing.Point(227, 8);
            this.btnClassTree.Name = "btnClassTree";
            this.btnClassTree.Size = new System.Drawing.Size(25, 23);
            this.btnClassTree.TabIndex = 1;
            this.btnClassTree.Tag = "/T";
            this.btnClassTree.UseVisualStyleBackColor = true;
            this.btnClassTree.Click += new System.EventHandler(this.btnClassTree_Click);
            // 
            // chkAllClasses
            // 
            this.chkAllClasses.AppUserSelectionOperationsEnabled = true;
            this.chkAllClasses.AutoSize = true;
            this.chkAllClasses.Criterion = null;
            this.chkAllClasses.Location = new System.Drawing.Point(258, 12);
            this.chkAllClasses.Name = "chkAllClasses";
            this.chkAllClasses.ReverseLogic = false;
            this.chkAllClasses.SelPropertyName = "SelClassesAll";
            this.chkAllClasses.Size = new System.Drawing.Size(37, 17);
            this.chkAllClasses.TabIndex = 2;
            this.chkAllClasses.Tag = "/T";
            this.chkAllClasses.Text = "All";
            this.chkAllClasses.UseVisualStyleBackColor = true;
            this.chkAllClasses.CheckedChanged += new System.EventHandler(this.chkAllClasses_CheckedChanged);
            // 
            // lblMachineType
            // 
            this.lblMachineType.Location = new System.Drawing.Point(336, 13);
            this.lblMachineType.Name = "lblMachineType";
            this.lblMachineType.Size = new System.Drawing.Size(150, 13);
            this.lblMachineType.TabIndex = 0;
            this.lblMachineType.Tag = "/T";
            this.lblMachineType.Text = "MachineType";
            this.lblMachineType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(376, 36);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(110, 13);
            this.lblState.TabIndex = 4;
            this.lblState.Tag = "/T";
            this.lblState.Text = "State";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboMachineTypes
            // 
            this.cboMachineTypes.AppUserSelectionOperationsEnabled = false;
            this.cboMachineTypes.BackColor = System.Drawing.Color.White;
            this.cboMachineTypes.ColumnPadding = 6;
            this.cboMachineTypes.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboMachineTypes.DropDownHeight = 200;
            this.cboMachineTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMachineTypes.DropDownWidth = 0;
            this.cboMachineTypes.ForcePopDown = false;
            this.cboMachineTypes.FormattingEnabled = true;
            this.cboMachineTypes.IsDroppedDown = false;
            stringFormat5.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat5.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            stringFormat5.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat5.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat5.Trimming = System.Drawing.StringTrimming.Character;
            this.cboMachineTypes.ItemStringFormat = stringFormat5;
            this.cboMachineTypes.Location = new System.Drawing.Point(492, 9);
            this.cboMachineTypes.MasterCheckBox = null;
            this.cboMachineTypes.MaxDropDownItems = 8;
            this.cboMachineTypes.MaximizeHeightWhenDroppingDown = false;
            this.cboMachineTypes.Name = "cboMachineTypes";
            this.cboMachineTypes.NullValueEnabled = false;
            this.cboMachineTypes.ReadOnly = true;
            this.cboMachineTypes.RowPadding = 4;
            this.cboMachineTypes.SelectedIndex = -1;
            this.cboMachineTypes.SelectedItem = null;
            this.cboMachineTypes.SelPropertyName = "SelMachineNrT";
            this.cboMachineTypes.Size = new System.Drawing.Size(228, 21);
            this.cboMachineTypes.Sorted = false;
            this.cboMachineTypes.TabIndex = 5;
            this.cboMachineTypes.TabStop = false;
            this.cboMachineTypes.TextAreaBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            // 
            // cboStates
            // 
            this.cboStates.AppUserSelectionOperationsEnabled = false;
            this.cboStates.BackColor = System.Drawing.Color.White;
            this.cboStates.ColumnPadding = 6;
            this.cboStates.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboStates.DropDownHeight = 200;
            this.cboStates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStates.DropDownWidth = 0;
            this.cboStates.ForcePopDown = false;
            this.cboStates.FormattingEnabled = true;
            this.cboStates.IsDroppedDown = false;
            stringFormat6.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat6.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            stringFormat6.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat6.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat6.Trimming = System.Drawing.StringTrimming.Character;
            this.cboStates.ItemStringFormat = stringFormat6;
            this.cboStates.Location = new System.Drawing.Point(492, 33);
            this.cboStates.MasterCheckBox = null;
            this.cboStates.MaxDropDownItems = 8;
            this.cboStates.MaximizeHeightWhenDroppingDown = false;
            this.cboStates.Name = "cboStates";
            this.cboStates.NullValueEnabled = false;
            this.cboStates.ReadOnly = true;
            this.cboStates.RowPadding = 4;
            this.cboStates.SelectedIndex = -1;
            this.cboStates.SelectedItem = null;
            this.cboStates.SelPropertyName = "SelStatusNr";
            this.cboStates.Size = new System.Drawing.Size(228, 21);
            this.cboStates.Sorted = false;
            this.cboStates.TabIndex = 6;
            this.cboStates.TabStop = false;
            this.cboStates.TextAreaBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            // 
            // chkAllMachineTypes
            // 
            this.chkAllMachineTypes.AppUserSelectionOperationsEnabled = true;
            this.chkAllMachineTypes.AutoSize = true;
            this.chkAllMachineTypes.Criterion = null;
            this.chkAllMachineTypes.Location = new System.Drawing.Point(724, 12);
            this.chkAllMachineTypes.Name = "chkAllMachineTypes";
            this.chkAllMachineTypes.ReverseLogic = false;
            this.chkAllMachineTypes.SelPropertyName = "SelMachinesAllT";
            this.chkAllMachineTypes.Size = new System.Drawing.Size(37, 17);
            this.chkAllMachineTypes.TabIndex = 7;
            this.chkAllMachineTypes.Tag = "/T";
            this.chkAllMachineTypes.Text = "All";
            this.chkAllMachineTypes.UseVisualStyleBackColor = true;
            this.chkAllMachineTypes.CheckedChanged += new System.EventHandler(this.chkAllMachineTypes_CheckedChanged);
            // 
            // chkAllStates
            // 
            this.chkAllStates.AppUserSelectionOperationsEnabled = true;
            this.chkAllStates.AutoSize = true;
            this.chkAllStates.Criterion = null;
            this.chkAllStates.Location = new System.Drawing.Point(724, 35);
            this.chkAllStates.Name = "chkAllStates";
            this.chkAllStates.ReverseLogic = false;
            this.chkAllStates.SelPropertyName = "SelRCStatesAll";
            this.chkAllStates.Size = new System.Drawing.Size(37, 17);
            this.chkAllStates.TabIndex = 8;
            this.chkAllStates.Tag = "/T";
            this.chkAllStates.Text = "All";
            this.chkAllStates.UseVisualStyleBackColor = true;
            // 
            // lblCuttingConditions
            // 
            this.lblCuttingConditions.Location = new System.Drawing.Point(73, 60);
            this.lblCuttingConditions.Name = "lblCuttingConditions";
            this.lblCuttingConditions.Size = new System.Drawing.Size(145, 13);
            this.lblCuttingConditions.TabIndex = 9;
            this.lblCuttingConditions.Tag = "/T";
            this.lblCuttingConditions.Text = "With cutting conditions for";
            this.lblCuttingConditions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMatClassDMC
            // 
            this.txtMatClassDMC.Location = new System.Drawing.Point(224, 57);
            this.txtMatClassDMC.Name = "txtMatClassDMC";
            this.txtMatClassDMC.ReadOnly = true;
            this.txtMatClassDMC.Size = new System.Drawing.Size(68, 20);
            this.txtMatClassDMC.TabIndex = 10;
            // 
            // txtMatClassDescription
            // 
            this.txtMatClassDescription.Location = new System.Drawing.Point(295, 57);
            this.txtMatClassDescription.Name = "txtMatClassDescription";
            this.txtMatClassDescription.ReadOnly = true;
            this.txtMatClassDescription.Size = new System.Drawing.Size(194, 20);
            this.txtMatClassDescription.TabIndex = 11;
            // 
            // txtMatClassQuality
            // 
            this.txtMatClassQuality.Location = new System.Drawing.Point(492, 57);
            this.txtMatClassQuality.Name = "txtMatClassQuality";
            this.txtMatClassQuality.ReadOnly = true;
            this.txtMatClassQuality.Size = new System.Drawing.Size(199, 20);
            this.txtMatClassQuality.TabIndex = 12;
            // 
            // btnSearchMaterial
            // 
            this.btnSearchMaterial.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchMaterial.BackgroundImage")));
            this.btnSearchMaterial.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchMaterial.Location = new System.Drawing.Point(695, 55);
            this.btnSearchMaterial.Name = "btnSearchMaterial";
            this.btnSearchMaterial.Size = new System.Drawing.Size(25, 23);
            this.btnSearchMaterial.TabIndex = 13;
            this.btnSearchMaterial.Tag = "/T";
            this.btnSearchMaterial.UseVisualStyleBackColor = true;
            this.btnSearchMaterial.Click += new System.EventHandler(this.btnSearchMaterial_Click);
            // 
            // chkAllMaterials
            // 
            this.chkAllMaterials.AppUserSelectionOperationsEnabled = true;
            this.chkAllMaterials.AutoSize = true;
            this.chkAllMaterials.Criterion = null;
            this.chkAllMaterials.Location = new System.Drawing.Point(724, 59);
            this.chkAllMaterials.Name = "chkAllMaterials";
            this.chkAllMaterials.ReverseLogic = false;
            this.chkAllMaterials.SelPropertyName = "SelMaterialsAll";
            this.chkAllMaterials.Size = new System.Drawing.Size(37, 17);
            this.chkAllMaterials.TabIndex = 14;
            this.chkAllMaterials.Tag = "/T";
            this.chkAllMaterials.Text = "All";
            this.chkAllMaterials.UseVisualStyleBackColor = true;
            // 
            // txtDMC
            // 
            this.txtDMC.Criterion = null;
            this.txtDMC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDMC.Location = new System.Drawing.Point(8, 89);
            this.txtDMC.Name = "txtDMC";
            this.txtDMC.Size = new System.Drawing.Size(56, 20);
            this.txtDMC.TabIndex = 15;
            this.txtDMC.Tag = "/T";
            this.toolTipWT.SetToolTip(this.txtDMC, "Digits, >, <, =\r\nExamples: \r\n        >=12\r\n       <1000\r\n        145");
            this.txtDMC.EnterPressed += new System.EventHandler(this.CriterionTextBox_EnterPressed);
            // 
            // txtCLength
            // 
            this.txtCLength.Criterion = null;
            this.txtCLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtCLength.Location = new System.Drawing.Point(66, 89);
            this.txtCLength.Name = "txtCLength";
            this.txtCLength.Size = new System.Drawing.Size(53, 20);
            this.txtCLength.TabIndex = 16;
            this.txtCLength.Tag = "/T";
            this.toolTipWT.SetToolTip(this.txtCLength, "Digits, >, <, =\r\nExamples: \r\n        >=12\r\n       <1000\r\n        145");
            this.txtCLength.EnterPressed += new System.EventHandler(this.CriterionTextBox_EnterPressed);
            // 
            // txtCRadius
            // 
            this.txtCRadius.Criterion = null;
            this.txtCRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtCRadius.Location = new System.Drawing.Point(121, 89);
            this.txtCRadius.Name = "txtCRadius";
            this.txtCRadius.Size = new System.Drawing.Size(53, 20);
            this.txtCRadius.TabIndex = 17;
            this.txtCRadius.Tag = "/T";
            this.toolTipWT.SetToolTip(this.txtCRadius, "Digits, >, <, =\r\nExamples: \r\n        >=12\r\n       <1000\r\n        145");
            this.txtCRadius.EnterPressed += new System.EventHandler(this.CriterionTextBox_EnterPressed);
            // 
            // txtCArc
            // 
            this.txtCArc.Criterion = null;
            this.txtCArc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtCArc.Location = new System.Drawing.Point(176, 89);
            this.txtCArc.Name = "txtCArc";
            this.txtCArc.Size = new System.Drawing.Size(53, 20);
            this.txtCArc.TabIndex = 18;
            this.txtCArc.Tag = "/T";
            this.toolTipWT.SetToolTip(this.txtCArc, "Digits, >, <, =\r\nExamples: \r\n        >=12\r\n       <1000\r\n        145");
            this.txtCArc.EnterPressed += new System.EventHandler(this.CriterionTextBox_EnterPressed);
            // 
            // txtID
            // 
            this.txtID.Criterion = null;
            this.txtID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtID.Location = new System.Drawing.Point(286, 89);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(71, 20);
            this.txtID.TabIndex = 19;
            this.txtID.Tag = "/T";
            this.toolTipWT.SetToolTip(this.txtID, "Digits, >, <, =\r\nExamples: \r\n        >=12\r\n       <1000\r\n        145");
            this.txtID.EnterPressed += new System.EventHandler(this.CriterionTextBox_EnterPressed);
            // 
            // txtDescript
            // 
            this.txtDescript.Criterion = null;
            this.txtDescript.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDescript.Location = new System.Drawing.Point(359, 89);
            this.txtDescript.Name = "txtDescript";
            this.txtDescript.Size = new System.Drawing.Size(149, 20);
            this.txtDescript.TabIndex = 20;
            this.txtDescript.Tag = "/T";
            this.toolTipWT.SetToolTip(this.txtDescript, "Digits, >, <, =\r\nExamples: \r\n        >=12\r\n       <1000\r\n        145");
            this.txtDescript.EnterPressed += new System.EventHandler(this.CriterionTextBox_EnterPressed);
            // 
            // pnlTableMain
            // 
            this.pnlTableMain.ColumnCount = 1;
            this.pnlTableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlTableMain.Controls.Add(this.pnlSearchCriteria, 0, 0);
            this.pnlTableMain.Controls.Add(this.dgvTools, 0, 1);
            this.pnlTableMain.Controls.Add(this.pnlToolDetails, 0, 2);
            this.pnlTableMain.Controls.Add(this.pnlSubmitActions, 0, 3);
            this.pnlTableMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTableMain.Location = new System.Drawing.Point(2, 2);
            this.pnlTableMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTableMain.Name = "pnlTableMain";
            this.pnlTableMain.RowCount = 4;
            this.pnlTableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.pnlTableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlTableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 343F));
            this.pnlTableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.pnlTableMain.Size = new System.Drawing.Size(780, 593);
            this.pnlTableMain.TabIndex = 23;
            // 
            // pnlSearchCriteria
            // 
            this.pnlSearchCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSearchCriteria.AutoSize = true;
            this.pnlSearchCriteria.Controls.Add(this.chkPreferredOnly);
            this.pnlSearchCriteria.Controls.Add(this.lblCuttingConditions);
            this.pnlSearchCriteria.Controls.Add(this.chkAutoFilter);
            this.pnlSearchCriteria.Controls.Add(this.txtLColl);
            this.pnlSearchCriteria.Controls.Add(this.cboClasses);
            this.pnlSearchCriteria.Controls.Add(this.btnClassTree);
            this.pnlSearchCriteria.Controls.Add(this.chkAllClasses);
            this.pnlSearchCriteria.Controls.Add(this.btnSearch);
            this.pnlSearchCriteria.Controls.Add(this.txtDescript);
            this.pnlSearchCriteria.Controls.Add(this.lblMachineType);
            this.pnlSearchCriteria.Controls.Add(this.txtID);
            this.pnlSearchCriteria.Controls.Add(this.lblState);
            this.pnlSearchCriteria.Controls.Add(this.txtCArc);
            this.pnlSearchCriteria.Controls.Add(this.cboMachineTypes);
            this.pnlSearchCriteria.Controls.Add(this.cboStates);
            this.pnlSearchCriteria.Controls.Add(this.txtCRadius);
            this.pnlSearchCriteria.Controls.Add(this.txtCLength);
            this.pnlSearchCriteria.Controls.Add(this.chkAllMachineTypes);
            this.pnlSearchCriteria.Controls.Add(this.txtDMC);
            this.pnlSearchCriteria.Controls.Add(this.chkAllStates);
            this.pnlSearchCriteria.Controls.Add(this.chkAllMaterials);
            this.pnlSearchCriteria.Controls.Add(this.btnSearchMaterial);
            this.pnlSearchCriteria.Controls.Add(this.txtMatClassDMC);
            this.pnlSearchCriteria.Controls.Add(this.txtMatClassQuality);
            this.pnlSearchCriteria.Controls.Add(this.txtMatClassDescription);
            this.pnlSearchCriteria.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchCriteria.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSearchCriteria.Name = "pnlSearchCriteria";
            this.pnlSearchCriteria.Size = new System.Drawing.Size(780, 117);
            this.pnlSearchCriteria.TabIndex = 0;
            this.pnlSearchCriteria.Controls.SetChildIndex(this.txtMatClassDescription, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.txtMatClassQuality, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.txtMatClassDMC, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.btnSearchMaterial, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.chkAllMaterials, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.chkAllStates, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.txtDMC, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.chkAllMachineTypes, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.txtCLength, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.txtCRadius, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.cboStates, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.cboMachineTypes, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.txtCArc, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.lblState, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.txtID, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.lblMachineType, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.txtDescript, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.btnSearch, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.chkAllClasses, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.btnClassTree, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.cboClasses, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.txtLColl, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.chkAutoFilter, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.lblCuttingConditions, 0);
            this.pnlSearchCriteria.Controls.SetChildIndex(this.chkPreferredOnly, 0);
            // 
            // chkPreferredOnly
            // 
            this.chkPreferredOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPreferredOnly.AppUserSelectionOperationsEnabled = true;
            this.chkPreferredOnly.Criterion = null;
            this.chkPreferredOnly.Location = new System.Drawing.Point(593, 79);
            this.chkPreferredOnly.Name = "chkPreferredOnly";
            this.chkPreferredOnly.ReverseLogic = false;
            this.chkPreferredOnly.SelPropertyName = "SelPreferred";
            this.chkPreferredOnly.Size = new System.Drawing.Size(140, 41);
            this.chkPreferredOnly.TabIndex = 25;
            this.chkPreferredOnly.Tag = "/T";
            this.chkPreferredOnly.Text = "Preferred\r\nonly";
            this.chkPreferredOnly.UseVisualStyleBackColor = true;
            // 
            // txtLColl
            // 
            this.txtLColl.Criterion = null;
            this.txtLColl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtLColl.Location = new System.Drawing.Point(231, 89);
            this.txtLColl.Name = "txtLColl";
            this.txtLColl.Size = new System.Drawing.Size(53, 20);
            this.txtLColl.TabIndex = 23;
            this.txtLColl.Tag = "/T";
            this.toolTipWT.SetToolTip(this.txtLColl, "Digits, >, <, =\r\nExamples: \r\n        >=12\r\n       <1000\r\n        145");
            this.txtLColl.EnterPressed += new System.EventHandler(this.CriterionTextBox_EnterPressed);
            // 
            // dgvTools
            // 
            this.dgvTools.AllowUserToAddRows = false;
            this.dgvTools.AllowUserToDeleteRows = false;
            this.dgvTools.AllowUserToResizeColumns = false;
            wtDataGridViewEvenRowsCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            wtDataGridViewEvenRowsCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            wtDataGridViewEvenRowsCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wtDataGridViewEvenRowsCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            wtDataGridViewEvenRowsCellStyle1.Format = "G";
            wtDataGridViewEvenRowsCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            wtDataGridViewEvenRowsCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            wtDataGridViewEvenRowsCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTools.AlternatingRowsDefaultCellStyle = wtDataGridViewEvenRowsCellStyle1;
            this.dgvTools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvTools.AutoFilter = false;
            this.dgvTools.AutoGenerateColumns = false;
            this.dgvTools.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTools.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dgvTools.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTools.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DGVColumn_DMC,
            this.DGVColumn_CLength,
            this.DGVColumn_CRadius,
            this.DGVColumn_CArc,
            this.DGVColumn_LColl,
            this.colID,
            this.DGVColumn_Descript,
            this.DGVColumn_Design,
            this.DGVColumn_StockStateText,
            this.colDuplos});
            this.dgvTools.Counter = 0;
            this.dgvTools.CriteriaSet = null;
            wtDataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            wtDataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            wtDataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            wtDataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            wtDataGridViewCellStyle1.Format = "G";
            wtDataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            wtDataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            wtDataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTools.DefaultCellStyle = wtDataGridViewCellStyle1;
            this.dgvTools.DT = null;
            this.dgvTools.DVCriteriaSet = null;
            this.dgvTools.Location = new System.Drawing.Point(9, 117);
            this.dgvTools.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.dgvTools.MultiSelect = false;
            this.dgvTools.Name = "dgvTools";
            this.dgvTools.RowHeadersVisible = false;
            wtDataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            wtDataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            wtDataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wtDataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            wtDataGridViewCellStyle2.Format = "G";
            wtDataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            wtDataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            wtDataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTools.RowsDefaultCellStyle = wtDataGridViewCellStyle2;
            this.dgvTools.RowTemplate.Height = 16;
            this.dgvTools.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTools.SelectedValue = null;
            this.dgvTools.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTools.ShowCellToolTips = false;
            this.dgvTools.Size = new System.Drawing.Size(752, 101);
            this.dgvTools.SortBy = "";
            this.dgvTools.SQL = "";
            this.dgvTools.TabIndex = 1;
            this.dgvTools.Tag = "/T";
            this.dgvTools.ValueMember = "ID";
            this.dgvTools.ValueMemberColumnName = "colID";
            this.dgvTools.CurrentCellChanged += new System.EventHandler(this.dgvTool_CurrentCellChanged);
            // 
            // DGVColumn_DMC
            // 
            this.DGVColumn_DMC.DataPropertyName = "DMC";
            this.DGVColumn_DMC.HeaderText = "DMC";
            this.DGVColumn_DMC.Name = "DGVColumn_DMC";
            this.DGVColumn_DMC.Width = 55;
            // 
            // DGVColumn_CLength
            // 
            this.DGVColumn_CLength.DataPropertyName = "CLength";
            this.DGVColumn_CLength.HeaderText = "CLength";
            this.DGVColumn_CLength.Name = "DGVColumn_CLength";
            this.DGVColumn_CLength.Width = 55;
            // 
            // DGVColumn_CRadius
            // 
            this.DGVColumn_CRadius.DataPropertyName = "CRadius";
            this.DGVColumn_CRadius.HeaderText = "CRadius";
            this.DGVColumn_CRadius.Name = "DGVColumn_CRadius";
            this.DGVColumn_CRadius.Width = 55;
            // 
            // DGVColumn_CArc
            // 
            this.DGVColumn_CArc.DataPropertyName = "CArc";
            this.DGVColumn_CArc.HeaderText = "CArc";
            this.DGVColumn_CArc.Name = "DGVColumn_CArc";
            this.DGVColumn_CArc.Width = 55;
            // 
            // DGVColumn_LColl
            // 
            this.DGVColumn_LColl.DataPropertyName = "LColl";
            this.DGVColumn_LColl.HeaderText = "LColl";
            this.DGVColumn_LColl.Name = "DGVColumn_LColl";
            this.DGVColumn_LColl.Width = 55;
            // 
            // colID
            // 
            this.colID.DataPropertyName = "ID";
            this.colID.HeaderText = "ID";
            this.colID.Name = "colID";
            this.colID.Width = 72;
            // 
            // DGVColumn_Descript
            // 
            this.DGVColumn_Descript.DataPropertyName = "Descript";
            this.DGVColumn_Descript.FillWeight = 153F;
            this.DGVColumn_Descript.HeaderText = "Descript";
            this.DGVColumn_Descript.Name = "DGVColumn_Descript";
            this.DGVColumn_Descript.Width = 153;
            // 
            // DGVColumn_Design
            // 
            this.DGVColumn_Design.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DGVColumn_Design.DataPropertyName = "Design";
            this.DGVColumn_Design.FillWeight = 198F;
            this.DGVColumn_Design.HeaderText = "Design";
            this.DGVColumn_Design.Name = "DGVColumn_Design";
            // 
            // DGVColumn_StockStateText
            // 
            this.DGVColumn_StockStateText.DataPropertyName = "StockStateText";
            this.DGVColumn_StockStateText.HeaderText = "State";
            this.DGVColumn_StockStateText.Name = "DGVColumn_StockStateText";
            this.DGVColumn_StockStateText.Width = 65;
            // 
            // colDuplos
            // 
            this.colDuplos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDuplos.DataPropertyName = "DuplosUsed";
            this.colDuplos.HeaderText = "Duplos";
            this.colDuplos.Name = "colDuplos";
            this.colDuplos.Width = 50;
            // 
            // pnlToolDetails
            // 
            this.pnlToolDetails.Controls.Add(this.lbl_Counter);
            this.pnlToolDetails.Controls.Add(this.tabsToolDetails);
            this.pnlToolDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlToolDetails.Location = new System.Drawing.Point(0, 218);
            this.pnlToolDetails.Margin = new System.Windows.Forms.Padding(0);
            this.pnlToolDetails.Name = "pnlToolDetails";
            this.pnlToolDetails.Size = new System.Drawing.Size(780, 343);
            this.pnlToolDetails.TabIndex = 2;
            this.pnlToolDetails.Controls.SetChildIndex(this.tabsToolDetails, 0);
            this.pnlToolDetails.Controls.SetChildIndex(this.lbl_Counter, 0);
            // 
            // tabsToolDetails
            // 
            this.tabsToolDetails.Controls.Add(this.tabToolImage);
            this.tabsToolDetails.Controls.Add(this.tabToolData);
            this.tabsToolDetails.Controls.Add(this.tabCutData);
            this.tabsToolDetails.Controls.Add(this.tabDuplos);
            this.tabsToolDetails.Location = new System.Drawing.Point(8, 7);
            this.tabsToolDetails.Name = "tabsToolDetails";
            this.tabsToolDetails.SelectedIndex = 0;
            this.tabsToolDetails.Size = new System.Drawing.Size(753, 331);
            this.tabsToolDetails.TabIndex = 1;
            this.tabsToolDetails.Tag = "/T";
            this.tabsToolDetails.SelectedIndexChanged += new System.EventHandler(this.tabsToolDetails_SelectedIndexChanged);
            // 
            // tabToolImage
            // 
            this.tabToolImage.Controls.Add(this.picToolDrawing);
            this.tabToolImage.Location = new System.Drawing.Point(4, 22);
            this.tabToolImage.Margin = new System.Windows.Forms.Padding(0);
            this.tabToolImage.Name = "tabToolImage";
            this.tabToolImage.Padding = new System.Windows.Forms.Padding(10);
            this.tabToolImage.Size = new System.Drawing.Size(745, 305);
            this.tabToolImage.TabIndex = 0;
            this.tabToolImage.Tag = "/T";
            this.tabToolImage.Text = "Graphic";
            this.tabToolImage.UseVisualStyleBackColor = true;
            // 
            // picToolDrawing
            // 
            this.picToolDrawing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picToolDrawing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picToolDrawing.Enabled = false;
            this.picToolDrawing.isDirty = false;
            this.picToolDrawing.Location = new System.Drawing.Point(10, 10);
            this.picToolDrawing.Name = "picToolDrawing";
            this.picToolDrawing.Size = new System.Drawing.Size(725, 285);
            this.picToolDrawing.TabIndex = 0;
            this.picToolDrawing.Value = null;
            // 
            // tabToolData
            // 
            this.tabToolData.Controls.Add(this.dgvToolParts);
            this.tabToolData.Controls.Add(this.pnlToolData);
            this.tabToolData.Location = new System.Drawing.Point(4, 22);
            this.tabToolData.Name = "tabToolData";
            this.tabToolData.Size = new System.Drawing.Size(745, 305);
            this.tabToolData.TabIndex = 1;
            this.tabToolData.Tag = "/T";
            this.tabToolData.Text = "Tool Data";
            this.tabToolData.UseVisualStyleBackColor = true;
            // 
            // dgvToolParts
            // 
            this.dgvToolParts.AllowUserToAddRows = false;
            this.dgvToolParts.AllowUserToDeleteRows = false;
            wtDataGridViewEvenRowsCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            wtDataGridViewEvenRowsCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            wtDataGridViewEvenRowsCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wtDataGridViewEvenRowsCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            wtDataGridViewEvenRowsCellStyle2.Format = "G";
            wtDataGridViewEvenRowsCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            wtDataGridViewEvenRowsCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            wtDataGridViewEvenRowsCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvToolParts.AlternatingRowsDefaultCellStyle = wtDataGridViewEvenRowsCellStyle2;
            this.dgvToolParts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvToolParts.AutoFilter = false;
            this.dgvToolParts.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvToolParts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dgvToolParts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvToolParts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvToolParts_Nbr,
            this.dgvToolParts_UNr,
            this.dgvToolParts_Descript,
            this.dgvToolParts_Design,
            this.dgvToolParts_MID,
            this.dgvToolParts_L,
            this.dgvToolParts_D});
            this.dgvToolParts.Counter = 0;
            wtDataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            wtDataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            wtDataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            wtDataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            wtDataGridViewCellStyle3.Format = "G";
            wtDataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            wtDataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            wtDataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvToolParts.DefaultCellStyle = wtDataGridViewCellStyle3;
            this.dgvToolParts.Location = new System.Drawing.Point(10, 139);
            this.dgvToolParts.Name = "dgvToolParts";
            this.dgvToolParts.ReadOnly = true;
            this.dgvToolParts.RowHeadersVisible = false;
            wtDataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            wtDataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            wtDataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wtDataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            wtDataGridViewCellStyle4.Format = "G";
            wtDataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            wtDataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            wtDataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvToolParts.RowsDefaultCellStyle = wtDataGridViewCellStyle4;
            this.dgvToolParts.RowTemplate.Height = 16;
            this.dgvToolParts.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvToolParts.SelectedValue = null;
            this.dgvToolParts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvToolParts.ShowCellToolTips = false;
            this.dgvToolParts.Size = new System.Drawing.Size(725, 156);
            this.dgvToolParts.TabIndex = 1;
            this.dgvToolParts.ValueMember = null;
            this.dgvToolParts.Sorted += new System.EventHandler(this.dgvToolParts_Sorted);
            // 
            // dgvToolParts_Nbr
            // 
            this.dgvToolParts_Nbr.DataPropertyName = "Nbr";
            this.dgvToolParts_Nbr.HeaderText = "Nbr";
            this.dgvToolParts_Nbr.Name = "dgvToolParts_Nbr";
            this.dgvToolParts_Nbr.ReadOnly = true;
            this.dgvToolParts_Nbr.Width = 40;
            // 
            // dgvToolParts_UNr
            // 
            this.dgvToolParts_UNr.DataPropertyName = "UNr";
            this.dgvToolParts_UNr.HeaderText = "UNr";
            this.dgvToolParts_UNr.Name = "dgvToolParts_UNr";
            this.dgvToolParts_UNr.ReadOnly = true;
            this.dgvToolParts_UNr.Width = 60;
            // 
            // dgvToolParts_Descript
            // 
            this.dgvToolParts_Descript.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvToolParts_Descript.DataPropertyName = "Descript";
            this.dgvToolParts_Descript.FillWeight = 150F;
            this.dgvToolParts_Descript.HeaderText = "Descript";
            this.dgvToolParts_Descript.Name = "dgvToolParts_Descript";
            this.dgvToolParts_Descript.ReadOnly = true;
            // 
            // dgvToolParts_Design
            // 
            this.dgvToolParts_Design.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvToolParts_Design.DataPropertyName = "Design";
            this.dgvToolParts_Design.HeaderText = "Design";
            this.dgvToolParts_Design.Name = "dgvToolParts_Design";
            this.dgvToolParts_Design.ReadOnly = true;
            // 
            // dgvToolParts_MID
            // 
            this.dgvToolParts_MID.DataPropertyName = "MID";
            this.dgvToolParts_MID.HeaderText = "MID";
            this.dgvToolParts_MID.Name = "dgvToolParts_MID";
            this.dgvToolParts_MID.ReadOnly = true;
            this.dgvToolParts_MID.Width = 120;
            // 
            // dgvToolParts_L
            // 
            this.dgvToolParts_L.DataPropertyName = "L";
            this.dgvToolParts_L.HeaderText = "L";
            this.dgvToolParts_L.Name = "dgvToolParts_L";
            this.dgvToolParts_L.ReadOnly = true;
            this.dgvToolParts_L.Width = 50;
            // 
            // dgvToolParts_D
            // 
            this.dgvToolParts_D.DataPropertyName = "D";
            this.dgvToolParts_D.HeaderText = "D";
            this.dgvToolParts_D.Name = "dgvToolParts_D";
            this.dgvToolParts_D.ReadOnly = true;
            this.dgvToolParts_D.Width = 50;
            // 
            // pnlToolData
            // 
            this.pnlToolData.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlToolData.Location = new System.Drawing.Point(31, 1);
            this.pnlToolData.Name = "pnlToolData";
            this.pnlToolData.Size = new System.Drawing.Size(681, 137);
            this.pnlToolData.TabIndex = 0;
            this.pnlToolData.Tag = "/T";
            // 
            // tabCutData
            // 
            this.tabCutData.Controls.Add(this.dgvCutData);
            this.tabCutData.Location = new System.Drawing.Point(4, 22);
            this.tabCutData.Name = "tabCutData";
            this.tabCutData.Padding = new System.Windows.Forms.Padding(10);
            this.tabCutData.Size = new System.Drawing.Size(745, 305);
            this.tabCutData.TabIndex = 2;
            this.tabCutData.Tag = "/T";
            this.tabCutData.Text = "Cut Data";
            this.tabCutData.UseVisualStyleBackColor = true;
            // 
            // dgvCutData
            // 
            this.dgvCutData.AllowUserToAddRows = false;
            this.dgvCutData.AllowUserToDeleteRows = false;
            this.dgvCutData.AllowUserToResizeRows = false;
            wtDataGridViewEvenRowsCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            wtDataGridViewEvenRowsCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            wtDataGridViewEvenRowsCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wtDataGridViewEvenRowsCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            wtDataGridViewEvenRowsCellStyle3.Format = "G";
            wtDataGridViewEvenRowsCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            wtDataGridViewEvenRowsCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            wtDataGridViewEvenRowsCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCutData.AlternatingRowsDefaultCellStyle = wtDataGridViewEvenRowsCellStyle3;
            this.dgvCutData.AutoFilter = false;
            this.dgvCutData.AutoGenerateColumns = false;
            this.dgvCutData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCutData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCutData.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dgvCutData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCutData.Counter = 0;
            this.dgvCutData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCutData.Location = new System.Drawing.Point(10, 10);
            this.dgvCutData.MultiSelect = false;
            this.dgvCutData.Name = "dgvCutData";
            this.dgvCutData.ReadOnly = true;
            this.dgvCutData.RowHeadersVisible = false;
            wtDataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            wtDataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            wtDataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wtDataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            wtDataGridViewCellStyle5.Format = "G";
            wtDataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            wtDataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            wtDataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCutData.RowsDefaultCellStyle = wtDataGridViewCellStyle5;
            this.dgvCutData.RowTemplate.Height = 16;
            this.dgvCutData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCutData.SelectedValue = null;
            this.dgvCutData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCutData.ShowCellToolTips = false;
            this.dgvCutData.Size = new System.Drawing.Size(725, 285);
            this.dgvCutData.TabIndex = 1;
            this.dgvCutData.Tag = "/T";
            this.dgvCutData.ValueMember = null;
            this.dgvCutData.Sorted += new System.EventHandler(this.dgvCutData_Sorted);
            // 
            // tabDuplos
            // 
            this.tabDuplos.Controls.Add(this.toolDuplos);
            this.tabDuplos.Location = new System.Drawing.Point(4, 22);
            this.tabDuplos.Name = "tabDuplos";
            this.tabDuplos.Padding = new System.Windows.Forms.Padding(10);
            this.tabDuplos.Size = new System.Drawing.Size(745, 305);
            this.tabDuplos.TabIndex = 3;
            this.tabDuplos.Tag = "/T";
            this.tabDuplos.Text = "Duplos";
            this.tabDuplos.UseVisualStyleBackColor = true;
            // 
            // toolDuplos
            // 
            this.toolDuplos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolDuplos.Location = new System.Drawing.Point(10, 10);
            this.toolDuplos.Name = "toolDuplos";
            this.toolDuplos.Size = new System.Drawing.Size(725, 285);
            this.toolDuplos.TabIndex = 0;
            this.toolDuplos.Tag = "/T";
            // 
            // pnlSubmitActions
            // 
            this.pnlSubmitActions.Controls.Add(this.btnEsc);
            this.pnlSubmitActions.Controls.Add(this.btnOK);
            this.pnlSubmitActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubmitActions.Location = new System.Drawing.Point(0, 561);
            this.pnlSubmitActions.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSubmitActions.Name = "pnlSubmitActions";
            this.pnlSubmitActions.Size = new System.Drawing.Size(780, 32);
            this.pnlSubmitActions.TabIndex = 3;
            // 
            // ToolSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 612);
            this.Controls.Add(this.pnlTableMain);
            this.MaximumSize = new System.Drawing.Size(800, 10000);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "ToolSelectionForm";
            this.Padding = new System.Windows.Forms.Padding(2, 2, 2, 17);
            this.Text = "Search for assemblies";
            this.Load += new System.EventHandler(this.ToolSelectionForm_Load);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.pnlTableMain, 0);
            this.pnlTableMain.ResumeLayout(false);
            this.pnlTableMain.PerformLayout();
            this.pnlSearchCriteria.ResumeLayout(false);
            this.pnlSearchCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTools)).EndInit();
            this.pnlToolDetails.ResumeLayout(false);
            this.tabsToolDetails.ResumeLayout(false);
            this.tabToolImage.ResumeLayout(false);
            this.tabToolData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvToolParts)).EndInit();
            this.tabCutData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCutData)).EndInit();
            this.tabDuplos.ResumeLayout(false);
            this.pnlSubmitActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private GalviDex.Platform.Controls.ClassesComboBox cboClasses;
        private System.Windows.Forms.Button btnClassTree;
        private GalviDex.Base.UI.Search.AppUserSelectableCheckBox chkAllClasses;
        private System.Windows.Forms.Label lblMachineType;
        private System.Windows.Forms.Label lblState;
        private GalviDex.Platform.Controls.ToolsMachinesComboBox cboMachineTypes;
        private AdjustableStatesComboBox cboStates;
        private GalviDex.Base.UI.Search.AppUserSelectableCheckBox chkAllMachineTypes;
        private GalviDex.Base.UI.Search.AppUserSelectableCheckBox chkAllStates;
        private System.Windows.Forms.Label lblCuttingConditions;
        private System.Windows.Forms.TextBox txtMatClassDMC;
        private System.Windows.Forms.TextBox txtMatClassDescription;
        private System.Windows.Forms.TextBox txtMatClassQuality;
        private System.Windows.Forms.Button btnSearchMaterial;
        private GalviDex.Base.UI.Search.AppUserSelectableCheckBox chkAllMaterials;
        private GalviDex.Base.UI.Search.CriterionTextBox txtDMC;
        private GalviDex.Base.UI.Search.CriterionTextBox txtCLength;
        private GalviDex.Base.UI.Search.CriterionTextBox txtCRadius;
        private GalviDex.Base.UI.Search.CriterionTextBox txtCArc;
        private GalviDex.Base.UI.Search.CriterionTextBox txtID;
        private GalviDex.Base.UI.Search.CriterionTextBox txtDescript;
        private System.Windows.Forms.TableLayoutPanel pnlTableMain;
        private System.Windows.Forms.Panel pnlSearchCriteria;
        private WTExportDataGridView dgvTools;
        private System.Windows.Forms.Panel pnlToolDetails;
        private System.Windows.Forms.TabControl tabsToolDetails;
        private System.Windows.Forms.TabPage tabToolImage;
        private System.Windows.Forms.TabPage tabToolData;
        private System.Windows.Forms.TabPage tabCutData;
        private System.Windows.Forms.Panel pnlSubmitActions;
        private GalviDex.Base.UI.Controls.AxWTComp picToolDrawing;
        private GalviDex.Base.UI.Search.CriterionTextBox txtLColl;
        private ToolDataPanel pnlToolData;
        private WTExpCutDataGridView dgvCutData;
        private GalviDex.Base.UI.Search.AppUserSelectableCheckBox chkPreferredOnly;
        private WTToolPartsDataGridView dgvToolParts;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvToolParts_Nbr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvToolParts_UNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvToolParts_Descript;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvToolParts_Design;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvToolParts_MID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvToolParts_L;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvToolParts_D;
        private System.Windows.Forms.TabPage tabDuplos;
        private GalviDex.Platform.Controls.WTProcess.ToolDuplosDgvControl toolDuplos;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVColumn_DMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVColumn_CLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVColumn_CRadius;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVColumn_CArc;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVColumn_LColl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVColumn_Descript;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVColumn_Design;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGVColumn_StockStateText;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDuplos;

        /// <summary>
        /// Class-wide logger that writes to the console using the given date, process, thread,
        /// level and class pattern.
        /// </summary>
        private static readonly Logger log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, LogDestination.Console, "%date %exacttime [%pid-%thread] %level %class - %message");
    }
}
