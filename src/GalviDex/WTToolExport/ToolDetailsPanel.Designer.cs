namespace GalviDex.WTToolExport
{
    partial class ToolDetailsPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainPanel = new System.Windows.Forms.TabControl();
            this.tabToolImage = new System.Windows.Forms.TabPage();
            this.picToolDrawing = new GalviDex.SDKx32.UI.Controls.AxWTComp();
            this.tabToolData = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlToolData = new GalviDex.WTToolExport.ToolDataPanel();
            this.gridControlBOM = new DevExpress.XtraGrid.GridControl();
            this.toolPartsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewBOM = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabCutData = new System.Windows.Forms.TabPage();
            this.gridControlCutData = new DevExpress.XtraGrid.GridControl();
            this.cutDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabDuplos = new System.Windows.Forms.TabPage();
            this.gridControlDuplos = new DevExpress.XtraGrid.GridControl();
            this.duplosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewDuplos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridViewCutData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mainPanel.SuspendLayout();
            this.tabToolImage.SuspendLayout();
            this.tabToolData.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolPartsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBOM)).BeginInit();
            this.tabCutData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCutData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cutDataBindingSource)).BeginInit();
            this.tabDuplos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDuplos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.duplosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDuplos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCutData)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.tabToolImage);
            this.mainPanel.Controls.Add(this.tabToolData);
            this.mainPanel.Controls.Add(this.tabCutData);
            this.mainPanel.Controls.Add(this.tabDuplos);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.MinimumSize = new System.Drawing.Size(681, 315);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.SelectedIndex = 0;
            this.mainPanel.Size = new System.Drawing.Size(780, 343);
            this.mainPanel.TabIndex = 1;
            this.mainPanel.Tag = "/T";
            // 
            // tabToolImage
            // 
            this.tabToolImage.Controls.Add(this.picToolDrawing);
            this.tabToolImage.Location = new System.Drawing.Point(4, 22);
            this.tabToolImage.Name = "tabToolImage";
            this.tabToolImage.Padding = new System.Windows.Forms.Padding(3);
            this.tabToolImage.Size = new System.Drawing.Size(772, 317);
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
            this.picToolDrawing.Location = new System.Drawing.Point(3, 3);
            this.picToolDrawing.Name = "picToolDrawing";
            this.picToolDrawing.Size = new System.Drawing.Size(766, 311);
            this.picToolDrawing.TabIndex = 0;
            this.picToolDrawing.Value = null;
            // 
            // tabToolData
            // 
            this.tabToolData.Controls.Add(this.tableLayoutPanel1);
            this.tabToolData.Location = new System.Drawing.Point(4, 22);
            this.tabToolData.Name = "tabToolData";
            this.tabToolData.Padding = new System.Windows.Forms.Padding(3);
            this.tabToolData.Size = new System.Drawing.Size(772, 317);
            this.tabToolData.TabIndex = 1;
            this.tabToolData.Tag = "/T";
            this.tabToolData.Text = "Tool Data";
            this.tabToolData.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.pnlToolData, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridControlBOM, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(769, 317);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // pnlToolData
            // 
            this.pnlToolData.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlToolData.Location = new System.Drawing.Point(11, 3);
            this.pnlToolData.Name = "pnlToolData";
            this.pnlToolData.Size = new System.Drawing.Size(747, 152);
            this.pnlToolData.TabIndex = 0;
            this.pnlToolData.Tag = "/T";
            // 
            // gridControlBOM
            // 
            this.gridControlBOM.DataSource = this.toolPartsBindingSource;
            this.gridControlBOM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBOM.Location = new System.Drawing.Point(3, 161);
            this.gridControlBOM.MainView = this.gridViewBOM;
            this.gridControlBOM.Name = "gridControlBOM";
            this.gridControlBOM.Size = new System.Drawing.Size(763, 153);
            this.gridControlBOM.TabIndex = 14;
            this.gridControlBOM.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBOM});
            // 
            // toolPartsBindingSource
            // 
            this.toolPartsBindingSource.DataSource = typeof(GalviDex.Platform.WTEntities.BindingToolPartList);
            // 
            // gridViewBOM
            // 
            this.gridViewBOM.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.gridViewBOM.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewBOM.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewBOM.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewBOM.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Navy;
            this.gridViewBOM.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewBOM.Appearance.HotTrackedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.gridViewBOM.Appearance.HotTrackedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewBOM.Appearance.HotTrackedRow.Options.UseBackColor = true;
            this.gridViewBOM.Appearance.HotTrackedRow.Options.UseForeColor = true;
            this.gridViewBOM.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridViewBOM.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewBOM.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewBOM.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewBOM.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.gridViewBOM.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewBOM.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewBOM.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewBOM.FooterPanelHeight = 0;
            this.gridViewBOM.GridControl = this.gridControlBOM;
            this.gridViewBOM.Name = "gridViewBOM";
            this.gridViewBOM.OptionsCustomization.AllowFilter = false;
            this.gridViewBOM.OptionsCustomization.AllowGroup = false;
            this.gridViewBOM.OptionsCustomization.AllowSort = false;
            this.gridViewBOM.OptionsFilter.AllowFilterEditor = false;
            this.gridViewBOM.OptionsFind.AllowFindPanel = false;
            this.gridViewBOM.OptionsMenu.EnableFooterMenu = false;
            this.gridViewBOM.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewBOM.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewBOM.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewBOM.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewBOM.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewBOM.OptionsView.ShowGroupPanel = false;
            this.gridViewBOM.OptionsView.ShowIndicator = false;
            // 
            // tabCutData
            // 
            this.tabCutData.Controls.Add(this.gridControlCutData);
            this.tabCutData.Location = new System.Drawing.Point(4, 22);
            this.tabCutData.Name = "tabCutData";
            this.tabCutData.Padding = new System.Windows.Forms.Padding(3);
            this.tabCutData.Size = new System.Drawing.Size(772, 317);
            this.tabCutData.TabIndex = 2;
            this.tabCutData.Tag = "/T";
            this.tabCutData.Text = "Cut Data";
            this.tabCutData.UseVisualStyleBackColor = true;
            // 
            // gridControlCutData
            // 
            this.gridControlCutData.DataSource = this.cutDataBindingSource;
            this.gridControlCutData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlCutData.Location = new System.Drawing.Point(3, 3);
            this.gridControlCutData.MainView = this.gridViewCutData;
            this.gridControlCutData.Name = "gridControlCutData";
            this.gridControlCutData.Size = new System.Drawing.Size(766, 311);
            this.gridControlCutData.TabIndex = 15;
            this.gridControlCutData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCutData});
            // 
            // cutDataBindingSource
            // 
            this.cutDataBindingSource.DataSource = typeof(GalviDex.Platform.WTEntities.CutDataList);
            // 
            // tabDuplos
            // 
            this.tabDuplos.Controls.Add(this.gridControlDuplos);
            this.tabDuplos.Location = new System.Drawing.Point(4, 22);
            this.tabDuplos.Name = "tabDuplos";
            this.tabDuplos.Padding = new System.Windows.Forms.Padding(3);
            this.tabDuplos.Size = new System.Drawing.Size(772, 317);
            this.tabDuplos.TabIndex = 3;
            this.tabDuplos.Tag = "/T";
            this.tabDuplos.Text = "Duplos";
            this.tabDuplos.UseVisualStyleBackColor = true;
            // 
            // gridControlDuplos
            // 
            this.gridControlDuplos.DataSource = this.duplosBindingSource;
            this.gridControlDuplos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDuplos.Location = new System.Drawing.Point(3, 3);
            this.gridControlDuplos.MainView = this.gridViewDuplos;
            this.gridControlDuplos.Name = "gridControlDuplos";
            this.gridControlDuplos.Size = new System.Drawing.Size(766, 311);
            this.gridControlDuplos.TabIndex = 16;
            this.gridControlDuplos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDuplos});
            // 
            // duplosBindingSource
            // 
            this.duplosBindingSource.DataSource = typeof(GalviDex.Platform.WTEntities.AvailableToolDuplosList);
            // 
            // gridViewDuplos
            // 
            this.gridViewDuplos.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.gridViewDuplos.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewDuplos.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewDuplos.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewDuplos.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Navy;
            this.gridViewDuplos.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewDuplos.Appearance.HotTrackedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.gridViewDuplos.Appearance.HotTrackedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewDuplos.Appearance.HotTrackedRow.Options.UseBackColor = true;
            this.gridViewDuplos.Appearance.HotTrackedRow.Options.UseForeColor = true;
            this.gridViewDuplos.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridViewDuplos.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewDuplos.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewDuplos.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewDuplos.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.gridViewDuplos.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewDuplos.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewDuplos.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewDuplos.FooterPanelHeight = 0;
            this.gridViewDuplos.GridControl = this.gridControlDuplos;
            this.gridViewDuplos.Name = "gridViewDuplos";
            this.gridViewDuplos.OptionsCustomization.AllowFilter = false;
            this.gridViewDuplos.OptionsCustomization.AllowGroup = false;
            this.gridViewDuplos.OptionsCustomization.AllowSort = false;
            this.gridViewDuplos.OptionsFilter.AllowFilterEditor = false;
            this.gridViewDuplos.OptionsFind.AllowFindPanel = false;
            this.gridViewDuplos.OptionsMenu.EnableFooterMenu = false;
            this.gridViewDuplos.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewDuplos.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewDuplos.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewDuplos.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewDuplos.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewDuplos.OptionsView.ShowGroupPanel = false;
            this.gridViewDuplos.OptionsView.ShowIndicator = false;
            // 
            // gridViewCutData
            // 
            this.gridViewCutData.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.gridViewCutData.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewCutData.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewCutData.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewCutData.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Navy;
            this.gridViewCutData.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewCutData.Appearance.HotTrackedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.gridViewCutData.Appearance.HotTrackedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewCutData.Appearance.HotTrackedRow.Options.UseBackColor = true;
            this.gridViewCutData.Appearance.HotTrackedRow.Options.UseForeColor = true;
            this.gridViewCutData.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridViewCutData.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewCutData.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewCutData.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewCutData.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.gridViewCutData.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewCutData.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewCutData.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewCutData.FooterPanelHeight = 0;
            this.gridViewCutData.GridControl = this.gridControlCutData;
            this.gridViewCutData.Name = "gridViewCutData";
            this.gridViewCutData.OptionsCustomization.AllowFilter = false;
            this.gridViewCutData.OptionsCustomization.AllowGroup = false;
            this.gridViewCutData.OptionsCustomization.AllowSort = false;
            this.gridViewCutData.OptionsFilter.AllowFilterEditor = false;
            this.gridViewCutData.OptionsFind.AllowFindPanel = false;
            this.gridViewCutData.OptionsMenu.EnableFooterMenu = false;
            this.gridViewCutData.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewCutData.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewCutData.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewCutData.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewCutData.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewCutData.OptionsView.ShowGroupPanel = false;
            this.gridViewCutData.OptionsView.ShowIndicator = false;
            // 
            // ToolDetailsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.mainPanel);
            this.Name = "ToolDetailsPanel";
            this.Size = new System.Drawing.Size(780, 343);
            this.mainPanel.ResumeLayout(false);
            this.tabToolImage.ResumeLayout(false);
            this.tabToolData.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolPartsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBOM)).EndInit();
            this.tabCutData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCutData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cutDataBindingSource)).EndInit();
            this.tabDuplos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDuplos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.duplosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDuplos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCutData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl mainPanel;
        private System.Windows.Forms.TabPage tabToolImage;
        private GalviDex.SDKx32.UI.Controls.AxWTComp picToolDrawing;
        private System.Windows.Forms.TabPage tabToolData;
        private ToolDataPanel pnlToolData;
        private System.Windows.Forms.BindingSource toolPartsBindingSource;
        private System.Windows.Forms.BindingSource cutDataBindingSource;
        private System.Windows.Forms.BindingSource duplosBindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabPage tabCutData;
        private DevExpress.XtraGrid.GridControl gridControlCutData;
        private System.Windows.Forms.TabPage tabDuplos;
        private DevExpress.XtraGrid.GridControl gridControlDuplos;
        private DevExpress.XtraGrid.GridControl gridControlBOM;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBOM;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDuplos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCutData;
    }
}
