namespace DXSearch
{
    partial class DXSearchForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton1 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton2 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton3 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton4 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DXSearchForm));
            this.skinRegistration = new SkinRegistration();
            this.datagridBottomLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.pnlPreview = new DevExpress.XtraEditors.PanelControl();
            this.datagridPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.cmdButtonsPanel = new DevExpress.Utils.Layout.StackPanel();
            this.btnHelp = new GalviDex.Base.UI.Controls.WTButton();
            this.btnMdiMode = new GalviDex.Base.UI.Controls.WTButton();
            this.btnRefresh = new GalviDex.Base.UI.Controls.WTButton();
            this.btnSave = new GalviDex.Base.UI.Controls.WTButton();
            this.btnPrint = new GalviDex.Base.UI.Controls.WTButton();
            this.btnExport = new GalviDex.Base.UI.Controls.WTButton();
            this.gridControl = new DXSearch.DxGridView.DxGridControl();
            this.searchBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.searchGridView = new DXSearch.DxGridView.DxGridView();
            this.flowLayoutPanelSelectShowCancelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSelect = new GalviDex.Base.UI.Controls.WTButton();
            this.btnShow = new GalviDex.Base.UI.Controls.WTButton();
            this.btnCancel = new GalviDex.Base.UI.Controls.WTButton();
            this.dataGridLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.datagridBottomLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.datagridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.previewLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.previewPanelSplitter = new DevExpress.XtraLayout.SplitterItem();
            this.accordionElementTemplates = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionElementTemplate = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionElementTemplateWithContent = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.filterItemContentGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.lblBtnCopy = new DevExpress.XtraEditors.LabelControl();
            this.lblBtnSave = new DevExpress.XtraEditors.LabelControl();
            this.lblDelete = new DevExpress.XtraEditors.LabelControl();
            this.lblEditCaption = new DevExpress.XtraEditors.LabelControl();
            this.txtEditCaption = new DevExpress.XtraEditors.ButtonEdit();
            this.accordionElementDefault = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionElementPublic = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionElementPrivate = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionFiltersListControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlSeparator5 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlSeparator4 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlSeparator3 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionElementAddFilter = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator2 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.filterItemPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barItemCaptionEdit = new DevExpress.XtraBars.BarEditItem();
            this.btnCaptionEditOK = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.filterItemBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuImages = new DevExpress.Utils.ImageCollection(this.components);
            this.WTDefaultBarAndDockingController = new DevExpress.XtraBars.DefaultBarAndDockingController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.datagridBottomLayoutControl)).BeginInit();
            this.datagridBottomLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagridPanelControl)).BeginInit();
            this.datagridPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdButtonsPanel)).BeginInit();
            this.cmdButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagridBottomLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagridLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewPanelSplitter)).BeginInit();
            this.accordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterItemContentGroupControl)).BeginInit();
            this.filterItemContentGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditCaption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionFiltersListControl)).BeginInit();
            this.accordionFiltersListControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterItemPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCaptionEditOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterItemBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WTDefaultBarAndDockingController.Controller)).BeginInit();
            this.SuspendLayout();
            // 
            // datagridBottomLayoutControl
            // 
            this.datagridBottomLayoutControl.Controls.Add(this.pnlPreview);
            this.datagridBottomLayoutControl.Controls.Add(this.datagridPanelControl);
            this.datagridBottomLayoutControl.Controls.Add(this.flowLayoutPanelSelectShowCancelButtons);
            this.datagridBottomLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagridBottomLayoutControl.Location = new System.Drawing.Point(275, 0);
            this.datagridBottomLayoutControl.Name = "datagridBottomLayoutControl";
            this.datagridBottomLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(697, 476, 650, 400);
            this.datagridBottomLayoutControl.Root = this.dataGridLayoutControlGroup;
            this.datagridBottomLayoutControl.Size = new System.Drawing.Size(735, 562);
            this.datagridBottomLayoutControl.TabIndex = 0;
            this.datagridBottomLayoutControl.Text = "datagridLayoutControl";
            // 
            // pnlPreview
            // 
            this.pnlPreview.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlPreview.Location = new System.Drawing.Point(12, 511);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(711, 1);
            this.pnlPreview.TabIndex = 1;
            // 
            // datagridPanelControl
            // 
            this.datagridPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.datagridPanelControl.Controls.Add(this.cmdButtonsPanel);
            this.datagridPanelControl.Controls.Add(this.gridControl);
            this.datagridPanelControl.Location = new System.Drawing.Point(12, 12);
            this.datagridPanelControl.Name = "datagridPanelControl";
            this.datagridPanelControl.Size = new System.Drawing.Size(711, 485);
            this.datagridPanelControl.TabIndex = 0;
            // 
            // cmdButtonsPanel
            // 
            this.cmdButtonsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdButtonsPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.cmdButtonsPanel.Appearance.Options.UseBackColor = true;
            this.cmdButtonsPanel.Controls.Add(this.btnHelp);
            this.cmdButtonsPanel.Controls.Add(this.btnMdiMode);
            this.cmdButtonsPanel.Controls.Add(this.btnRefresh);
            this.cmdButtonsPanel.Controls.Add(this.btnSave);
            this.cmdButtonsPanel.Controls.Add(this.btnPrint);
            this.cmdButtonsPanel.Controls.Add(this.btnExport);
            this.cmdButtonsPanel.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            this.cmdButtonsPanel.Location = new System.Drawing.Point(543, 1);
            this.cmdButtonsPanel.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.cmdButtonsPanel.MaximumSize = new System.Drawing.Size(400, 24);
            this.cmdButtonsPanel.Name = "cmdButtonsPanel";
            this.cmdButtonsPanel.Size = new System.Drawing.Size(167, 24);
            this.cmdButtonsPanel.TabIndex = 6;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.BaseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnHelp.EmphasizeWhenDisabled = false;
            this.btnHelp.Enabled = false;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.Font = null;
            this.btnHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnHelp.Image = cmono.QuestionButton_24x24;
            this.btnHelp.Location = new System.Drawing.Point(143, 0);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(24, 24);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // btnMdiMode
            // 
            this.btnMdiMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMdiMode.BaseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnMdiMode.EmphasizeWhenDisabled = false;
            this.btnMdiMode.FlatAppearance.BorderSize = 0;
            this.btnMdiMode.Font = null;
            this.btnMdiMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnMdiMode.Image = cmono.Window_24x24;
            this.btnMdiMode.Location = new System.Drawing.Point(118, 0);
            this.btnMdiMode.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnMdiMode.Name = "btnMdiMode";
            this.btnMdiMode.Size = new System.Drawing.Size(24, 24);
            this.btnMdiMode.TabIndex = 6;
            this.btnMdiMode.UseVisualStyleBackColor = true;
            this.btnMdiMode.Click += new System.EventHandler(this.btnMdiMode_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BaseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnRefresh.EmphasizeWhenDisabled = false;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.Font = null;
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnRefresh.Image = cmono.ArrowCircularDouble_24x24;
            this.btnRefresh.Location = new System.Drawing.Point(93, 0);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(24, 24);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BaseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSave.EmphasizeWhenDisabled = false;
            this.btnSave.Enabled = false;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.Font = null;
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnSave.Image = cmono.Diskette_24x24;
            this.btnSave.Location = new System.Drawing.Point(68, 0);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(24, 24);
            this.btnSave.TabIndex = 1;
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BaseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnPrint.EmphasizeWhenDisabled = false;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.Font = null;
            this.btnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnPrint.Image = cmono.Printer_24x24;
            this.btnPrint.Location = new System.Drawing.Point(43, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(24, 24);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.BaseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnExport.EmphasizeWhenDisabled = false;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.Font = null;
            this.btnExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnExport.Image = cmono.BowlArrowOut_24x24;
            this.btnExport.Location = new System.Drawing.Point(18, 0);
            this.btnExport.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(24, 24);
            this.btnExport.TabIndex = 3;
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.searchBindingSource;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.LookAndFeel.SkinName = "OBRETIX-VS2013Light";
            this.gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl.MainView = this.searchGridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(711, 485);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.searchGridView});
            // 
            // searchGridView
            // 
            this.searchGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.searchGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.searchGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.searchGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.searchGridView.Appearance.Row.ForeColor = System.Drawing.Color.DimGray;
            this.searchGridView.Appearance.Row.Options.UseForeColor = true;
            this.searchGridView.Appearance.ViewCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.searchGridView.Appearance.ViewCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.searchGridView.Appearance.ViewCaption.Options.UseBackColor = true;
            this.searchGridView.Appearance.ViewCaption.Options.UseFont = true;
            this.searchGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchGridView.GridControl = this.gridControl;
            this.searchGridView.GroupFormat = "{1}";
            this.searchGridView.Name = "searchGridView";
            this.searchGridView.NewItemRowText = "<New item>";
            this.searchGridView.OptionsBehavior.Editable = false;
            this.searchGridView.OptionsBehavior.ReadOnly = true;
            this.searchGridView.OptionsCustomization.CustomizationFormSearchBoxVisible = true;
            this.searchGridView.OptionsFind.FindPanelLocation = DevExpress.XtraGrid.Views.Grid.GridFindPanelLocation.GroupPanel;
            this.searchGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchGridView.OptionsView.ColumnAutoWidth = false;
            this.searchGridView.OptionsView.ShowAutoFilterRow = true;
            this.searchGridView.OptionsView.ShowGroupPanel = false;
            this.searchGridView.OptionsView.ShowIndicator = false;
            // 
            // flowLayoutPanelSelectShowCancelButtons
            // 
            this.flowLayoutPanelSelectShowCancelButtons.Controls.Add(this.btnCancel);
            this.flowLayoutPanelSelectShowCancelButtons.Controls.Add(this.btnShow);
            this.flowLayoutPanelSelectShowCancelButtons.Controls.Add(this.btnSelect);
            this.flowLayoutPanelSelectShowCancelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelSelectShowCancelButtons.Location = new System.Drawing.Point(12, 516);
            this.flowLayoutPanelSelectShowCancelButtons.Name = "flowLayoutPanelSelectShowCancelButtons";
            this.flowLayoutPanelSelectShowCancelButtons.Size = new System.Drawing.Size(711, 34);
            this.flowLayoutPanelSelectShowCancelButtons.TabIndex = 2;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.BaseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSelect.EmphasizeWhenDisabled = false;
            this.btnSelect.Font = null;
            this.btnSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnSelect.Location = new System.Drawing.Point(469, 6);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShow.BaseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnShow.EmphasizeWhenDisabled = false;
            this.btnShow.Font = null;
            this.btnShow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnShow.Location = new System.Drawing.Point(550, 6);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 23);
            this.btnShow.TabIndex = 1;
            this.btnShow.Text = "Show";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BaseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.EmphasizeWhenDisabled = false;
            this.btnCancel.Font = null;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnCancel.Location = new System.Drawing.Point(631, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.CancelClick);
            // 
            // dataGridLayoutControlGroup
            // 
            this.dataGridLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.dataGridLayoutControlGroup.GroupBordersVisible = false;
            this.dataGridLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.datagridBottomLayoutControlItem,
            this.datagridLayoutControlItem,
            this.previewLayoutControlItem,
            this.previewPanelSplitter});
            this.dataGridLayoutControlGroup.Name = "Root";
            this.dataGridLayoutControlGroup.Size = new System.Drawing.Size(735, 562);
            this.dataGridLayoutControlGroup.TextVisible = false;
            // 
            // datagridBottomLayoutControlItem
            // 
            this.datagridBottomLayoutControlItem.Control = this.flowLayoutPanelSelectShowCancelButtons;
            this.datagridBottomLayoutControlItem.Location = new System.Drawing.Point(0, 504);
            this.datagridBottomLayoutControlItem.MaxSize = new System.Drawing.Size(0, 38);
            this.datagridBottomLayoutControlItem.MinSize = new System.Drawing.Size(5, 38);
            this.datagridBottomLayoutControlItem.Name = "datagridBottomLayoutControlItem";
            this.datagridBottomLayoutControlItem.Size = new System.Drawing.Size(715, 38);
            this.datagridBottomLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.datagridBottomLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.datagridBottomLayoutControlItem.TextVisible = false;
            // 
            // datagridLayoutControlItem
            // 
            this.datagridLayoutControlItem.Control = this.datagridPanelControl;
            this.datagridLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.datagridLayoutControlItem.Name = "datagridLayoutControlItem";
            this.datagridLayoutControlItem.Size = new System.Drawing.Size(715, 489);
            this.datagridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.datagridLayoutControlItem.TextVisible = false;
            // 
            // previewLayoutControlItem
            // 
            this.previewLayoutControlItem.Control = this.pnlPreview;
            this.previewLayoutControlItem.Location = new System.Drawing.Point(0, 499);
            this.previewLayoutControlItem.Name = "previewLayoutControlItem";
            this.previewLayoutControlItem.Size = new System.Drawing.Size(715, 5);
            this.previewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.previewLayoutControlItem.TextVisible = false;
            // 
            // previewPanelSplitter
            // 
            this.previewPanelSplitter.AllowHotTrack = true;
            this.previewPanelSplitter.Location = new System.Drawing.Point(0, 489);
            this.previewPanelSplitter.Name = "previewPanelSplitter";
            this.previewPanelSplitter.Size = new System.Drawing.Size(715, 10);
            this.previewPanelSplitter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // accordionElementTemplates
            // 
            this.accordionElementTemplates.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionElementTemplate,
            this.accordionElementTemplateWithContent});
            this.accordionElementTemplates.Expanded = true;
            this.accordionElementTemplates.Name = "accordionElementTemplates";
            this.accordionElementTemplates.Text = "Templates";
            this.accordionElementTemplates.Visible = false;
            // 
            // accordionElementTemplate
            // 
            accordionContextButton1.AlignmentOptions.Panel = DevExpress.Utils.ContextItemPanel.Center;
            accordionContextButton1.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Far;
            accordionContextButton1.AppearanceHover.BackColor = System.Drawing.SystemColors.ControlLight;
            accordionContextButton1.AppearanceHover.Options.UseBackColor = true;
            accordionContextButton1.AppearanceNormal.BackColor = System.Drawing.SystemColors.Control;
            accordionContextButton1.AppearanceNormal.Options.UseBackColor = true;
            accordionContextButton1.Id = new System.Guid("b2835bd9-395b-49e5-a664-3d4d0ef4825f");
            accordionContextButton1.ImageOptionsCollection.ItemNormal.Image = cmono.dotdotdot_16x16;
            accordionContextButton1.Name = "btnPopUp";
            this.accordionElementTemplate.ContextButtons.Add(accordionContextButton1);
            this.accordionElementTemplate.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Right)});
            this.accordionElementTemplate.ImageOptions.Image = cmono.dotdotdot_16x16;
            this.accordionElementTemplate.Name = "accordionElementTemplate";
            this.accordionElementTemplate.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionElementTemplate.Text = "\u00A0\u00A0\u00A0\u00A0Template";
            // 
            // accordionElementTemplateWithContent
            // 
            this.accordionElementTemplateWithContent.ContentContainer = this.accordionContentContainer;
            this.accordionElementTemplateWithContent.Name = "accordionElementTemplateWithContent";
            this.accordionElementTemplateWithContent.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionElementTemplateWithContent.Text = "TemplateWithContent";
            // 
            // accordionContentContainer
            // 
            this.accordionContentContainer.Appearance.BorderColor = System.Drawing.Color.Black;
            this.accordionContentContainer.Appearance.Options.UseBorderColor = true;
            this.accordionContentContainer.Controls.Add(this.filterItemContentGroupControl);
            this.accordionContentContainer.Name = "accordionContentContainer";
            this.accordionContentContainer.Size = new System.Drawing.Size(258, 96);
            this.accordionContentContainer.TabIndex = 2;
            // 
            // filterItemContentGroupControl
            // 
            this.filterItemContentGroupControl.Controls.Add(this.lblBtnCopy);
            this.filterItemContentGroupControl.Controls.Add(this.lblBtnSave);
            this.filterItemContentGroupControl.Controls.Add(this.lblDelete);
            this.filterItemContentGroupControl.Controls.Add(this.lblEditCaption);
            this.filterItemContentGroupControl.Controls.Add(this.txtEditCaption);
            this.filterItemContentGroupControl.Location = new System.Drawing.Point(16, 8);
            this.filterItemContentGroupControl.Name = "filterItemContentGroupControl";
            this.filterItemContentGroupControl.ShowCaption = false;
            this.filterItemContentGroupControl.Size = new System.Drawing.Size(167, 80);
            this.filterItemContentGroupControl.TabIndex = 6;
            // 
            // lblBtnCopy
            // 
            this.lblBtnCopy.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.lblBtnCopy.Appearance.BorderColor = System.Drawing.SystemColors.Control;
            this.lblBtnCopy.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblBtnCopy.Appearance.Options.UseBackColor = true;
            this.lblBtnCopy.Appearance.Options.UseBorderColor = true;
            this.lblBtnCopy.Appearance.Options.UseForeColor = true;
            this.lblBtnCopy.AppearanceHovered.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblBtnCopy.AppearanceHovered.BorderColor = System.Drawing.SystemColors.Control;
            this.lblBtnCopy.AppearanceHovered.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblBtnCopy.AppearanceHovered.Options.UseBackColor = true;
            this.lblBtnCopy.AppearanceHovered.Options.UseBorderColor = true;
            this.lblBtnCopy.AppearanceHovered.Options.UseForeColor = true;
            this.lblBtnCopy.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblBtnCopy.ImageOptions.Image = cmono.TwoDocuments_16x16;
            this.lblBtnCopy.Location = new System.Drawing.Point(55, 5);
            this.lblBtnCopy.Name = "lblBtnCopy";
            this.lblBtnCopy.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblBtnCopy.Size = new System.Drawing.Size(48, 20);
            this.lblBtnCopy.TabIndex = 8;
            this.lblBtnCopy.Text = "Copy";
            // 
            // lblBtnSave
            // 
            this.lblBtnSave.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.lblBtnSave.Appearance.BorderColor = System.Drawing.SystemColors.Control;
            this.lblBtnSave.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblBtnSave.Appearance.Options.UseBackColor = true;
            this.lblBtnSave.Appearance.Options.UseBorderColor = true;
            this.lblBtnSave.Appearance.Options.UseForeColor = true;
            this.lblBtnSave.AppearanceHovered.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblBtnSave.AppearanceHovered.BorderColor = System.Drawing.SystemColors.Control;
            this.lblBtnSave.AppearanceHovered.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblBtnSave.AppearanceHovered.Options.UseBackColor = true;
            this.lblBtnSave.AppearanceHovered.Options.UseBorderColor = true;
            this.lblBtnSave.AppearanceHovered.Options.UseForeColor = true;
            this.lblBtnSave.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblBtnSave.ImageOptions.Image = cmono.Diskette_16x16;
            this.lblBtnSave.Location = new System.Drawing.Point(6, 5);
            this.lblBtnSave.Name = "lblBtnSave";
            this.lblBtnSave.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblBtnSave.Size = new System.Drawing.Size(47, 20);
            this.lblBtnSave.TabIndex = 7;
            this.lblBtnSave.Text = "Save";
            // 
            // lblDelete
            // 
            this.lblDelete.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.lblDelete.Appearance.BorderColor = System.Drawing.SystemColors.Control;
            this.lblDelete.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblDelete.Appearance.Options.UseBackColor = true;
            this.lblDelete.Appearance.Options.UseBorderColor = true;
            this.lblDelete.Appearance.Options.UseForeColor = true;
            this.lblDelete.AppearanceHovered.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblDelete.AppearanceHovered.BorderColor = System.Drawing.SystemColors.Control;
            this.lblDelete.AppearanceHovered.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblDelete.AppearanceHovered.Options.UseBackColor = true;
            this.lblDelete.AppearanceHovered.Options.UseBorderColor = true;
            this.lblDelete.AppearanceHovered.Options.UseForeColor = true;
            this.lblDelete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblDelete.ImageOptions.Image = cmono.Trashcan_16x16;
            this.lblDelete.Location = new System.Drawing.Point(106, 5);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblDelete.Size = new System.Drawing.Size(54, 20);
            this.lblDelete.TabIndex = 6;
            this.lblDelete.Text = "Delete";
            // 
            // lblEditCaption
            // 
            this.lblEditCaption.Location = new System.Drawing.Point(5, 33);
            this.lblEditCaption.Name = "lblEditCaption";
            this.lblEditCaption.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblEditCaption.Size = new System.Drawing.Size(88, 13);
            this.lblEditCaption.TabIndex = 5;
            this.lblEditCaption.Text = "Edit filter caption:";
            // 
            // txtEditCaption
            // 
            this.txtEditCaption.Location = new System.Drawing.Point(5, 52);
            this.txtEditCaption.Name = "txtEditCaption";
            this.txtEditCaption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left)});
            this.txtEditCaption.Size = new System.Drawing.Size(155, 20);
            this.txtEditCaption.TabIndex = 1;
            // 
            // accordionElementDefault
            // 
            this.accordionElementDefault.Expanded = true;
            this.accordionElementDefault.Name = "accordionElementDefault";
            this.accordionElementDefault.Text = "Default";
            // 
            // accordionElementPublic
            // 
            this.accordionElementPublic.Expanded = true;
            this.accordionElementPublic.Name = "accordionElementPublic";
            this.accordionElementPublic.Text = "Public";
            // 
            // accordionElementPrivate
            // 
            accordionContextButton2.AlignmentOptions.Panel = DevExpress.Utils.ContextItemPanel.Center;
            accordionContextButton2.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Far;
            accordionContextButton2.Id = new System.Guid("0a178246-6b13-4a50-8808-8a92199e9985");
            accordionContextButton2.ImageOptionsCollection.ItemNormal.Image = cmono.Plus_16x16;
            accordionContextButton2.Name = "btnAddFilter1";
            this.accordionElementPrivate.ContextButtons.Add(accordionContextButton2);
            this.accordionElementPrivate.Expanded = true;
            this.accordionElementPrivate.Name = "accordionElementPrivate";
            this.accordionElementPrivate.Text = "Private";
            // 
            // accordionFiltersListControl
            // 
            this.accordionFiltersListControl.AllowElementDragging = true;
            this.accordionFiltersListControl.AllowHtmlText = false;
            this.accordionFiltersListControl.AllowItemSelection = true;
            this.accordionFiltersListControl.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.accordionFiltersListControl.Appearance.AccordionControl.ForeColor = System.Drawing.SystemColors.GrayText;
            this.accordionFiltersListControl.Appearance.AccordionControl.Options.UseBackColor = true;
            this.accordionFiltersListControl.Appearance.AccordionControl.Options.UseForeColor = true;
            this.accordionFiltersListControl.Appearance.Group.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.accordionFiltersListControl.Appearance.Group.Hovered.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.accordionFiltersListControl.Appearance.Group.Hovered.ForeColor = System.Drawing.SystemColors.GrayText;
            this.accordionFiltersListControl.Appearance.Group.Hovered.Options.UseBackColor = true;
            this.accordionFiltersListControl.Appearance.Group.Hovered.Options.UseFont = true;
            this.accordionFiltersListControl.Appearance.Group.Hovered.Options.UseForeColor = true;
            this.accordionFiltersListControl.Appearance.Group.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.accordionFiltersListControl.Appearance.Group.Normal.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.accordionFiltersListControl.Appearance.Group.Normal.ForeColor = System.Drawing.SystemColors.GrayText;
            this.accordionFiltersListControl.Appearance.Group.Normal.Options.UseBackColor = true;
            this.accordionFiltersListControl.Appearance.Group.Normal.Options.UseFont = true;
            this.accordionFiltersListControl.Appearance.Group.Normal.Options.UseForeColor = true;
            this.accordionFiltersListControl.Appearance.Group.Pressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.accordionFiltersListControl.Appearance.Group.Pressed.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.accordionFiltersListControl.Appearance.Group.Pressed.ForeColor = System.Drawing.SystemColors.GrayText;
            this.accordionFiltersListControl.Appearance.Group.Pressed.Options.UseBackColor = true;
            this.accordionFiltersListControl.Appearance.Group.Pressed.Options.UseFont = true;
            this.accordionFiltersListControl.Appearance.Group.Pressed.Options.UseForeColor = true;
            this.accordionFiltersListControl.Appearance.Hint.BackColor = System.Drawing.Color.Brown;
            this.accordionFiltersListControl.Appearance.Hint.Options.UseBackColor = true;
            this.accordionFiltersListControl.Appearance.Item.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.accordionFiltersListControl.Appearance.Item.Hovered.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.accordionFiltersListControl.Appearance.Item.Hovered.ForeColor = System.Drawing.SystemColors.GrayText;
            this.accordionFiltersListControl.Appearance.Item.Hovered.Options.UseBackColor = true;
            this.accordionFiltersListControl.Appearance.Item.Hovered.Options.UseFont = true;
            this.accordionFiltersListControl.Appearance.Item.Hovered.Options.UseForeColor = true;
            this.accordionFiltersListControl.Appearance.Item.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.accordionFiltersListControl.Appearance.Item.Normal.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.accordionFiltersListControl.Appearance.Item.Normal.ForeColor = System.Drawing.SystemColors.GrayText;
            this.accordionFiltersListControl.Appearance.Item.Normal.Options.UseBackColor = true;
            this.accordionFiltersListControl.Appearance.Item.Normal.Options.UseFont = true;
            this.accordionFiltersListControl.Appearance.Item.Normal.Options.UseForeColor = true;
            this.accordionFiltersListControl.Appearance.Item.Pressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.accordionFiltersListControl.Appearance.Item.Pressed.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.accordionFiltersListControl.Appearance.Item.Pressed.ForeColor = System.Drawing.SystemColors.GrayText;
            this.accordionFiltersListControl.Appearance.Item.Pressed.Options.UseBackColor = true;
            this.accordionFiltersListControl.Appearance.Item.Pressed.Options.UseFont = true;
            this.accordionFiltersListControl.Appearance.Item.Pressed.Options.UseForeColor = true;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Hovered.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Hovered.ForeColor = System.Drawing.SystemColors.GrayText;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Hovered.Options.UseFont = true;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Hovered.Options.UseForeColor = true;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.SystemColors.GrayText;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Pressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Pressed.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Pressed.ForeColor = System.Drawing.SystemColors.GrayText;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Pressed.Options.UseFont = true;
            this.accordionFiltersListControl.Appearance.ItemWithContainer.Pressed.Options.UseForeColor = true;
            this.accordionFiltersListControl.Controls.Add(this.accordionContentContainer);
            this.accordionFiltersListControl.DistanceBetweenRootGroups = 0;
            this.accordionFiltersListControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionFiltersListControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionElementDefault,
            this.accordionControlSeparator5,
            this.accordionElementPublic,
            this.accordionControlSeparator4,
            this.accordionElementPrivate,
            this.accordionControlSeparator3,
            this.accordionElementTemplates,
            this.accordionElementAddFilter,
            this.accordionControlSeparator2});
            this.accordionFiltersListControl.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Multiple;
            this.accordionFiltersListControl.ExpandItemOnHeaderClick = false;
            this.accordionFiltersListControl.Location = new System.Drawing.Point(0, 0);
            this.accordionFiltersListControl.LookAndFeel.SkinName = "OBRETIX-VS2013Light";
            this.accordionFiltersListControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.accordionFiltersListControl.Name = "accordionFiltersListControl";
            this.accordionFiltersListControl.OptionsFooter.ActiveGroupDisplayMode = DevExpress.XtraBars.Navigation.ActiveGroupDisplayMode.GroupHeaderAndContent;
            this.accordionFiltersListControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 40);
            this.accordionFiltersListControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.accordionFiltersListControl.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionFiltersListControl.Size = new System.Drawing.Size(275, 562);
            this.accordionFiltersListControl.TabIndex = 1;
            this.accordionFiltersListControl.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            this.accordionFiltersListControl.ElementDragOver += new DevExpress.XtraBars.Navigation.AccordionElementDragOverEventHandler(this.accordionFiltersListControl_DragElementOver);
            this.accordionFiltersListControl.EndElementDragging += new DevExpress.XtraBars.Navigation.EndAccordionElementDraggingEventHandler(this.accordionFiltersListControl_EndDraggingElement);
            this.accordionFiltersListControl.StateChanged += new System.EventHandler(this.HandleAddFilterIconOnAccordionStateChanged);
            // 
            // accordionControlSeparator5
            // 
            this.accordionControlSeparator5.Name = "accordionControlSeparator5";
            // 
            // accordionControlSeparator4
            // 
            this.accordionControlSeparator4.Name = "accordionControlSeparator4";
            // 
            // accordionControlSeparator3
            // 
            this.accordionControlSeparator3.Name = "accordionControlSeparator3";
            // 
            // accordionElementAddFilter
            // 
            accordionContextButton3.AlignmentOptions.Panel = DevExpress.Utils.ContextItemPanel.Center;
            accordionContextButton3.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Far;
            accordionContextButton3.AnimationType = DevExpress.Utils.ContextAnimationType.OpacityAnimation;
            accordionContextButton3.Id = new System.Guid("b20f1aa0-a104-414a-8e48-0794df07565d");
            accordionContextButton3.ImageOptionsCollection.ItemNormal.Image = cmono.Plus_16x16;
            accordionContextButton3.Name = "contextButtonAddFilter";
            accordionContextButton3.Padding = new System.Windows.Forms.Padding(0, 0, 120, 0);
            accordionContextButton3.Visibility = DevExpress.Utils.ContextItemVisibility.Hidden;
            this.accordionElementAddFilter.ContextButtons.Add(accordionContextButton3);
            this.accordionElementAddFilter.Expanded = true;
            this.accordionElementAddFilter.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image)});
            this.accordionElementAddFilter.Name = "accordionElementAddFilter";
            this.accordionElementAddFilter.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlSeparator2
            // 
            this.accordionControlSeparator2.Name = "accordionControlSeparator2";
            // 
            // accordionControlElement1
            // 
            accordionContextButton4.AlignmentOptions.Panel = DevExpress.Utils.ContextItemPanel.Center;
            accordionContextButton4.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Far;
            accordionContextButton4.AppearanceHover.BackColor = System.Drawing.SystemColors.ControlLight;
            accordionContextButton4.AppearanceHover.Options.UseBackColor = true;
            accordionContextButton4.AppearanceNormal.BackColor = System.Drawing.SystemColors.Control;
            accordionContextButton4.AppearanceNormal.Options.UseBackColor = true;
            accordionContextButton4.Id = new System.Guid("b2835bd9-395b-49e5-a664-3d4d0ef4825f");
            accordionContextButton4.ImageOptionsCollection.ItemNormal.Image = cmono.dotdotdot_24x24;
            accordionContextButton4.Name = "btnPopUp";
            this.accordionControlElement1.ContextButtons.Add(accordionContextButton4);
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement1.Text = "Template";
            // 
            // filterItemPopupMenu
            // 
            this.filterItemPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemCaptionEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1)});
            this.filterItemPopupMenu.Manager = this.filterItemBarManager;
            this.filterItemPopupMenu.MenuAppearance.AppearanceMenu.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.filterItemPopupMenu.MenuAppearance.AppearanceMenu.Hovered.Options.UseBackColor = true;
            this.filterItemPopupMenu.MenuAppearance.AppearanceMenu.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.filterItemPopupMenu.MenuAppearance.AppearanceMenu.Normal.Options.UseBackColor = true;
            this.filterItemPopupMenu.MenuAppearance.AppearanceMenu.Pressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.filterItemPopupMenu.MenuAppearance.AppearanceMenu.Pressed.Options.UseBackColor = true;
            this.filterItemPopupMenu.Name = "filterItemPopupMenu";
            // 
            // barItemCaptionEdit
            // 
            this.barItemCaptionEdit.CausesValidation = true;
            this.barItemCaptionEdit.Edit = this.btnCaptionEditOK;
            this.barItemCaptionEdit.EditWidth = 100;
            this.barItemCaptionEdit.Id = 4;
            this.barItemCaptionEdit.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.SystemColors.ControlLight;
            this.barItemCaptionEdit.ItemInMenuAppearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barItemCaptionEdit.ItemInMenuAppearance.Hovered.ForeColor = System.Drawing.SystemColors.GrayText;
            this.barItemCaptionEdit.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.barItemCaptionEdit.ItemInMenuAppearance.Hovered.Options.UseFont = true;
            this.barItemCaptionEdit.ItemInMenuAppearance.Hovered.Options.UseForeColor = true;
            this.barItemCaptionEdit.ItemInMenuAppearance.Normal.BackColor = System.Drawing.SystemColors.Control;
            this.barItemCaptionEdit.ItemInMenuAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barItemCaptionEdit.ItemInMenuAppearance.Normal.ForeColor = System.Drawing.SystemColors.GrayText;
            this.barItemCaptionEdit.ItemInMenuAppearance.Normal.Options.UseBackColor = true;
            this.barItemCaptionEdit.ItemInMenuAppearance.Normal.Options.UseFont = true;
            this.barItemCaptionEdit.ItemInMenuAppearance.Normal.Options.UseForeColor = true;
            this.barItemCaptionEdit.Name = "barItemCaptionEdit";
            // 
            // btnCaptionEditOK
            // 
            this.btnCaptionEditOK.AutoHeight = false;
            serializableAppearanceObject1.BackColor = System.Drawing.SystemColors.Control;
            serializableAppearanceObject1.BorderColor = System.Drawing.SystemColors.Control;
            serializableAppearanceObject1.ForeColor = System.Drawing.SystemColors.GrayText;
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseBorderColor = true;
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject2.BackColor = System.Drawing.SystemColors.ControlLight;
            serializableAppearanceObject2.BorderColor = System.Drawing.SystemColors.ControlLight;
            serializableAppearanceObject2.Font = new System.Drawing.Font("Tahoma", 8F);
            serializableAppearanceObject2.ForeColor = System.Drawing.SystemColors.GrayText;
            serializableAppearanceObject2.Options.UseBackColor = true;
            serializableAppearanceObject2.Options.UseBorderColor = true;
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject3.BackColor = System.Drawing.SystemColors.ControlLight;
            serializableAppearanceObject3.BorderColor = System.Drawing.SystemColors.Control;
            serializableAppearanceObject3.ForeColor = System.Drawing.SystemColors.ControlText;
            serializableAppearanceObject3.Options.UseBackColor = true;
            serializableAppearanceObject3.Options.UseBorderColor = true;
            serializableAppearanceObject3.Options.UseForeColor = true;
            this.btnCaptionEditOK.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnCaptionEditOK.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnCaptionEditOK.Name = "btnCaptionEditOK";
            this.btnCaptionEditOK.UseReadOnlyAppearance = false;
            this.btnCaptionEditOK.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnCaptionEditOK_Click);
            // 
            // barItemCopy
            // 
            this.barItemCopy.Caption = "Copy";
            this.barItemCopy.Id = 1;
            this.barItemCopy.ImageOptions.ImageIndex = 2;
            this.barItemCopy.ItemAppearance.Hovered.BackColor = System.Drawing.SystemColors.ControlLight;
            this.barItemCopy.ItemAppearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barItemCopy.ItemAppearance.Hovered.ForeColor = System.Drawing.SystemColors.GrayText;
            this.barItemCopy.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.barItemCopy.ItemAppearance.Hovered.Options.UseFont = true;
            this.barItemCopy.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.barItemCopy.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.SystemColors.ControlLight;
            this.barItemCopy.ItemInMenuAppearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barItemCopy.ItemInMenuAppearance.Hovered.ForeColor = System.Drawing.SystemColors.GrayText;
            this.barItemCopy.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.barItemCopy.ItemInMenuAppearance.Hovered.Options.UseFont = true;
            this.barItemCopy.ItemInMenuAppearance.Hovered.Options.UseForeColor = true;
            this.barItemCopy.ItemInMenuAppearance.Normal.BackColor = System.Drawing.SystemColors.Control;
            this.barItemCopy.ItemInMenuAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barItemCopy.ItemInMenuAppearance.Normal.ForeColor = System.Drawing.SystemColors.GrayText;
            this.barItemCopy.ItemInMenuAppearance.Normal.Options.UseBackColor = true;
            this.barItemCopy.ItemInMenuAppearance.Normal.Options.UseFont = true;
            this.barItemCopy.ItemInMenuAppearance.Normal.Options.UseForeColor = true;
            this.barItemCopy.Name = "barItemCopy";
            this.barItemCopy.Size = new System.Drawing.Size(200, 0);
            this.barItemCopy.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemCopy_ItemClick);
            // 
            // barItemDelete
            // 
            this.barItemDelete.Caption = "Delete";
            this.barItemDelete.Id = 2;
            this.barItemDelete.ImageOptions.ImageIndex = 1;
            this.barItemDelete.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.SystemColors.ControlLight;
            this.barItemDelete.ItemInMenuAppearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barItemDelete.ItemInMenuAppearance.Hovered.ForeColor = System.Drawing.SystemColors.GrayText;
            this.barItemDelete.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.barItemDelete.ItemInMenuAppearance.Hovered.Options.UseFont = true;
            this.barItemDelete.ItemInMenuAppearance.Hovered.Options.UseForeColor = true;
            this.barItemDelete.ItemInMenuAppearance.Normal.BackColor = System.Drawing.SystemColors.Control;
            this.barItemDelete.ItemInMenuAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barItemDelete.ItemInMenuAppearance.Normal.ForeColor = System.Drawing.SystemColors.GrayText;
            this.barItemDelete.ItemInMenuAppearance.Normal.Options.UseBackColor = true;
            this.barItemDelete.ItemInMenuAppearance.Normal.Options.UseFont = true;
            this.barItemDelete.ItemInMenuAppearance.Normal.Options.UseForeColor = true;
            this.barItemDelete.Name = "barItemDelete";
            this.barItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemDelete_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Edit filter caption:";
            this.barStaticItem1.Enabled = false;
            this.barStaticItem1.Id = 3;
            this.barStaticItem1.ItemInMenuAppearance.Disabled.BackColor = System.Drawing.SystemColors.Control;
            this.barStaticItem1.ItemInMenuAppearance.Disabled.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barStaticItem1.ItemInMenuAppearance.Disabled.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.barStaticItem1.ItemInMenuAppearance.Disabled.Options.UseBackColor = true;
            this.barStaticItem1.ItemInMenuAppearance.Disabled.Options.UseFont = true;
            this.barStaticItem1.ItemInMenuAppearance.Disabled.Options.UseForeColor = true;
            this.barStaticItem1.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.SystemColors.ControlLight;
            this.barStaticItem1.ItemInMenuAppearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barStaticItem1.ItemInMenuAppearance.Hovered.ForeColor = System.Drawing.SystemColors.GrayText;
            this.barStaticItem1.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.barStaticItem1.ItemInMenuAppearance.Hovered.Options.UseFont = true;
            this.barStaticItem1.ItemInMenuAppearance.Hovered.Options.UseForeColor = true;
            this.barStaticItem1.ItemInMenuAppearance.Normal.BackColor = System.Drawing.SystemColors.Control;
            this.barStaticItem1.ItemInMenuAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.barStaticItem1.ItemInMenuAppearance.Normal.ForeColor = System.Drawing.SystemColors.GrayText;
            this.barStaticItem1.ItemInMenuAppearance.Normal.Options.UseBackColor = true;
            this.barStaticItem1.ItemInMenuAppearance.Normal.Options.UseFont = true;
            this.barStaticItem1.ItemInMenuAppearance.Normal.Options.UseForeColor = true;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // filterItemBarManager
            // 
            this.filterItemBarManager.DockControls.Add(this.barDockControlTop);
            this.filterItemBarManager.DockControls.Add(this.barDockControlBottom);
            this.filterItemBarManager.DockControls.Add(this.barDockControlLeft);
            this.filterItemBarManager.DockControls.Add(this.barDockControlRight);
            this.filterItemBarManager.Form = this;
            this.filterItemBarManager.Images = this.popupMenuImages;
            this.filterItemBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barItemCopy,
            this.barItemDelete,
            this.barStaticItem1,
            this.barItemCaptionEdit});
            this.filterItemBarManager.MaxItemId = 5;
            this.filterItemBarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnCaptionEditOK});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.filterItemBarManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1010, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 562);
            this.barDockControlBottom.Manager = this.filterItemBarManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1010, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.filterItemBarManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 562);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1010, 0);
            this.barDockControlRight.Manager = this.filterItemBarManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 562);
            // 
            // popupMenuImages
            // 
            this.popupMenuImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("popupMenuImages.ImageStream")));
            this.popupMenuImages.InsertImage(cmono.Diskette_16x16, "Diskette_16x16", typeof(cmono), 0);
            this.popupMenuImages.Images.SetKeyName(0, "Diskette_16x16");
            this.popupMenuImages.InsertImage(cmono.Trashcan_16x16, "Trashcan_16x16", typeof(cmono), 1);
            this.popupMenuImages.Images.SetKeyName(1, "Trashcan_16x16");
            this.popupMenuImages.InsertImage(cmono.TwoDocuments_16x16, "TwoDocuments_16x16", typeof(cmono), 2);
            this.popupMenuImages.Images.SetKeyName(2, "TwoDocuments_16x16");
            // 
            // DXSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 567);
            this.Controls.Add(this.datagridBottomLayoutControl);
            this.Controls.Add(this.accordionFiltersListControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.LookAndFeel.SkinMaskColor = System.Drawing.Color.White;
            this.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LookAndFeel.SkinName = "The Bezier";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(850, 500);
            this.Name = "DXSearchForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 3, 5);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "DXSearchForm";
            ((System.ComponentModel.ISupportInitialize)(this.datagridBottomLayoutControl)).EndInit();
            this.datagridBottomLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagridPanelControl)).EndInit();
            this.datagridPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdButtonsPanel)).EndInit();
            this.cmdButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagridBottomLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datagridLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewPanelSplitter)).EndInit();
            this.accordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterItemContentGroupControl)).EndInit();
            this.filterItemContentGroupControl.ResumeLayout(false);
            this.filterItemContentGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditCaption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionFiltersListControl)).EndInit();
            this.accordionFiltersListControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterItemPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCaptionEditOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterItemBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WTDefaultBarAndDockingController.Controller)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraLayout.LayoutControl datagridBottomLayoutControl;
        private DevExpress.XtraEditors.PanelControl datagridPanelControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSelectShowCancelButtons;
        private DevExpress.XtraEditors.PanelControl pnlPreview;
        private GalviDex.Base.UI.Controls.WTButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlGroup dataGridLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem datagridLayoutControlItem;
        private GalviDex.Base.UI.Controls.WTButton btnSelect;
        private GalviDex.Base.UI.Controls.WTButton btnShow;
        private DXSearch.DxGridView.DxGridControl gridControl;
        private DXSearch.DxGridView.DxGridView searchGridView;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionFiltersListControl;
        private System.Windows.Forms.BindingSource searchBindingSource;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionElementTemplates;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionElementTemplate;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionElementTemplateWithContent;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionElementDefault;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionElementPublic;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionElementPrivate;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer;
        private DevExpress.XtraEditors.ButtonEdit txtEditCaption;
        private DevExpress.XtraEditors.LabelControl lblEditCaption;
        private DevExpress.XtraEditors.GroupControl filterItemContentGroupControl;
        private DevExpress.XtraBars.PopupMenu filterItemPopupMenu;
        private DevExpress.XtraBars.BarButtonItem barItemCopy;
        private DevExpress.XtraBars.BarButtonItem barItemDelete;
        private DevExpress.XtraBars.BarEditItem barItemCaptionEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnCaptionEditOK;
        private DevExpress.XtraBars.BarManager filterItemBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.Utils.ImageCollection popupMenuImages;
        private DevExpress.XtraBars.DefaultBarAndDockingController WTDefaultBarAndDockingController;
        private DevExpress.XtraEditors.LabelControl lblDelete;
        private DevExpress.XtraEditors.LabelControl lblBtnCopy;
        private DevExpress.XtraEditors.LabelControl lblBtnSave;
        private GalviDex.Base.UI.Controls.WTButton btnSave;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionElementAddFilter;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator2;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator5;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator4;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator3;
        private GalviDex.Base.UI.Controls.WTButton btnRefresh;
        private SkinRegistration skinRegistration;
        private GalviDex.Base.UI.Controls.WTButton btnPrint;
        private GalviDex.Base.UI.Controls.WTButton btnHelp;
        private GalviDex.Base.UI.Controls.WTButton btnExport;
        private DevExpress.Utils.Layout.StackPanel cmdButtonsPanel;
        private DevExpress.XtraLayout.LayoutControlItem previewLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem datagridBottomLayoutControlItem;
        private DevExpress.XtraLayout.SplitterItem previewPanelSplitter;
        private GalviDex.Base.UI.Controls.WTButton btnMdiMode;
    }
}
