/*
 * A read-only panel of labelled text boxes that shows a tool's dimensions and angles by binding
 * each box to a property of a tool object. The name-to-box pairs are built once, on first use, and
 * passed to WTForms.BindControls. LoadData creates one Tool_allData on its first call and binds
 * it, then fills that same object with the requested number on every call. Callers can instead
 * bind an object of their own through BindControls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;


namespace GalviDex.WTToolExport
{
	public partial class ToolDataPanel : UserControl
	{
		private BindingFormat[] _toolDataBindingFormat;

		public ToolDataPanel()
		{
			InitializeComponent();
		}


		/// <summary>
		/// The boxes are null until InitializeComponent has run in the constructor, so the array is
		/// built in the getter and not earlier.
		/// </summary>
		private BindingFormat[] ToolDataBindingFormat
		{
			get
			{
				if (_toolDataBindingFormat == null)
				{
					// Each entry pairs a property name with its text box, with the default format
					// ("G") and length limit. The names must match each box's
					// DataPropertyName in InitializeComponent; txtV2 and txtV3 are set to "V2" and
					// "V3" there but bound here as "v2" and "v3".
					_toolDataBindingFormat = new BindingFormat[] { new BindingFormat("DMC", txtD), new BindingFormat("Da", txtDa), new BindingFormat("RColl", txtDx), new BindingFormat("Dp", txtDp), new BindingFormat("Ds", txtDs), new BindingFormat("Xc", txtXc), new BindingFormat("CWidth", txtB), 
                        new BindingFormat("CLength", txtLc), new BindingFormat("La", txtLa), new BindingFormat("LColl", txtLx), new BindingFormat("Length", txtLength), new BindingFormat("Width", txtWidth), new BindingFormat("CRadius", txtRadius), new BindingFormat("CMainArc", txtS),
						new BindingFormat("CArc", txtV1), new BindingFormat("v2", txtV2), new BindingFormat("v3", txtV3), new BindingFormat("p", txtP), new BindingFormat("g", txtG) };
				}
				return _toolDataBindingFormat;
			}
		}


		/// <summary>
		/// Every call passes the same cached array; the binding itself is done by
		/// WTForms.BindControls.
		/// </summary>
		public void BindControls(object tool)
		{
			WTForms.BindControls(tool, this.ToolDataBindingFormat);
		}

		/// <summary>
		/// The tool this panel shows when it loads its data itself (LoadData).
		/// </summary>
		private Tool_allData _tool;

		/// <summary>
		/// Shows tool nr read through wtdp; 0 or an unknown number empties the fields.
		/// </summary>
		public void LoadData(WTDataProvider wtdp, int nr)
		{
			// The tool object is created and bound only on the first call, so only the first wtdp
			// is kept; later calls ignore their provider and refill the existing object.
			if (_tool == null)
			{
				_tool = new Tool_allData(wtdp);
				BindControls(_tool);
			}
			// Runs on every call and depends on the binding made above to show the new values in
			// the boxes.
			_tool.FillData(nr);
		}

		#region Windows-Designer

		#region Member

		#region Designer
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Designer components are released only when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form-Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlData = new System.Windows.Forms.Panel();
			this.txtG = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtP = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtV3 = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtV2 = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtV1 = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtS = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtRadius = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtWidth = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtLength = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtLx = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtLa = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtLc = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtB = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtXc = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtDs = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtDp = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtDx = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtDa = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.txtD = new GalviDex.WTToolExport.RODataBoundTextBox();
			this.lblXc = new System.Windows.Forms.Label();
			this.lblDs = new System.Windows.Forms.Label();
			this.lblDp = new System.Windows.Forms.Label();
			this.lblDx = new System.Windows.Forms.Label();
			this.lblDa = new System.Windows.Forms.Label();
			this.lblD = new System.Windows.Forms.Label();
			this.lblG = new System.Windows.Forms.Label();
			this.lblP = new System.Windows.Forms.Label();
			this.lblV3 = new System.Windows.Forms.Label();
			this.lblV2 = new System.Windows.Forms.Label();
			this.lblV1 = new System.Windows.Forms.Label();
			this.lblS = new System.Windows.Forms.Label();
			this.lblRadius = new System.Windows.Forms.Label();
			this.lblWidth = new System.Windows.Forms.Label();
			this.lblLength = new System.Windows.Forms.Label();
			this.lblLx = new System.Windows.Forms.Label();
			this.lblLa = new System.Windows.Forms.Label();
			this.lblLc = new System.Windows.Forms.Label();
			this.lblB = new System.Windows.Forms.Label();
			this.pnlData.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlData
			// 
			this.pnlData.Controls.Add(this.lblG);
			this.pnlData.Controls.Add(this.lblP);
			this.pnlData.Controls.Add(this.lblV3);
			this.pnlData.Controls.Add(this.lblV2);
			this.pnlData.Controls.Add(this.lblV1);
			this.pnlData.Controls.Add(this.lblS);
			this.pnlData.Controls.Add(this.lblRadius);
			this.pnlData.Controls.Add(this.lblWidth);
			this.pnlData.Controls.Add(this.lblLength);
			this.pnlData.Controls.Add(this.lblLx);
			this.pnlData.Controls.Add(this.lblLa);
			this.pnlData.Controls.Add(this.lblLc);
			this.pnlData.Controls.Add(this.lblB);
			this.pnlData.Controls.Add(this.lblXc);
			this.pnlData.Controls.Add(this.lblDs);
			this.pnlData.Controls.Add(this.lblDp);
			this.pnlData.Controls.Add(this.lblDx);
			this.pnlData.Controls.Add(this.lblDa);
			this.pnlData.Controls.Add(this.lblD);
			this.pnlData.Controls.Add(this.txtG);
			this.pnlData.Controls.Add(this.txtP);
			this.pnlData.Controls.Add(this.txtV3);
			this.pnlData.Controls.Add(this.txtV2);
			this.pnlData.Controls.Add(this.txtV1);
			this.pnlData.Controls.Add(this.txtS);
			this.pnlData.Controls.Add(this.txtRadius);
			this.pnlData.Controls.Add(this.txtWidth);
			this.pnlData.Controls.Add(this.txtLength);
			this.pnlData.Controls.Add(this.txtLx);
			this.pnlData.Controls.Add(this.txtLa);
			this.pnlData.Controls.Add(this.txtLc);
			this.pnlData.Controls.Add(this.txtB);
			this.pnlData.Controls.Add(this.txtXc);
			this.pnlData.Controls.Add(this.txtDs);
			this.pnlData.Controls.Add(this.txtDp);
			this.pnlData.Controls.Add(this.txtDx);
			this.pnlData.Controls.Add(this.txtDa);
			this.pnlData.Controls.Add(this.txtD);
			this.pnlData.Location = new System.Drawing.Point(0, 0);
			this.pnlData.Margin = new System.Windows.Forms.Padding(0);
			this.pnlData.Name = "pnlData";
			this.pnlData.Size = new System.Drawing.Size(681, 137);
			this.pnlData.TabIndex = 0;
			// 
			// txtG
			// 
			this.txtG.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtG.DataPropertyName = "g";
			this.txtG.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtG.Location = new System.Drawing.Point(623, 111);
			this.txtG.Margin = new System.Windows.Forms.Padding(0);
			this.txtG.Name = "txtG";
			this.txtG.ReadOnly = true;
			this.txtG.Size = new System.Drawing.Size(49, 18);
			this.txtG.TabIndex = 18;
			this.txtG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtP
			// 
			this.txtP.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtP.DataPropertyName = "p";
			this.txtP.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtP.Location = new System.Drawing.Point(623, 94);
			this.txtP.Margin = new System.Windows.Forms.Padding(0);
			this.txtP.Name = "txtP";
			this.txtP.ReadOnly = true;
			this.txtP.Size = new System.Drawing.Size(49, 18);
			this.txtP.TabIndex = 17;
			this.txtP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtV3
			// 
			this.txtV3.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtV3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtV3.DataPropertyName = "V3";
			this.txtV3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtV3.Location = new System.Drawing.Point(623, 60);
			this.txtV3.Margin = new System.Windows.Forms.Padding(0);
			this.txtV3.Name = "txtV3";
			this.txtV3.ReadOnly = true;
			this.txtV3.Size = new System.Drawing.Size(49, 18);
			this.txtV3.TabIndex = 16;
			this.txtV3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtV2
			// 
			this.txtV2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtV2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtV2.DataPropertyName = "V2";
			this.txtV2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtV2.Location = new System.Drawing.Point(623, 43);
			this.txtV2.Margin = new System.Windows.Forms.Padding(0);
			this.txtV2.Name = "txtV2";
			this.txtV2.ReadOnly = true;
			this.txtV2.Size = new System.Drawing.Size(49, 18);
			this.txtV2.TabIndex = 15;
			this.txtV2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtV1
			// 
			this.txtV1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtV1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtV1.DataPropertyName = "CArc";
			this.txtV1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtV1.Location = new System.Drawing.Point(623, 26);
			this.txtV1.Margin = new System.Windows.Forms.Padding(0);
			this.txtV1.Name = "txtV1";
			this.txtV1.ReadOnly = true;
			this.txtV1.Size = new System.Drawing.Size(49, 18);
			this.txtV1.TabIndex = 14;
			this.txtV1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtS
			// 
			this.txtS.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtS.DataPropertyName = "CMainArc";
			this.txtS.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtS.Location = new System.Drawing.Point(623, 9);
			this.txtS.Margin = new System.Windows.Forms.Padding(0);
			this.txtS.Name = "txtS";
			this.txtS.ReadOnly = true;
			this.txtS.Size = new System.Drawing.Size(49, 18);
			this.txtS.TabIndex = 13;
			this.txtS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtRadius
			// 
			this.txtRadius.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtRadius.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRadius.DataPropertyName = "CRadius";
			this.txtRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtRadius.Location = new System.Drawing.Point(377, 111);
			this.txtRadius.Margin = new System.Windows.Forms.Padding(0);
			this.txtRadius.Name = "txtRadius";
			this.txtRadius.ReadOnly = true;
			this.txtRadius.Size = new System.Drawing.Size(49, 18);
			this.txtRadius.TabIndex = 12;
			this.txtRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtWidth
			// 
			this.txtWidth.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWidth.DataPropertyName = "Width";
			this.txtWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtWidth.Location = new System.Drawing.Point(377, 86);
			this.txtWidth.Margin = new System.Windows.Forms.Padding(0);
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.ReadOnly = true;
			this.txtWidth.Size = new System.Drawing.Size(49, 18);
			this.txtWidth.TabIndex = 11;
			this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtLength
			// 
			this.txtLength.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLength.DataPropertyName = "Length";
			this.txtLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtLength.Location = new System.Drawing.Point(377, 69);
			this.txtLength.Margin = new System.Windows.Forms.Padding(0);
			this.txtLength.Name = "txtLength";
			this.txtLength.ReadOnly = true;
			this.txtLength.Size = new System.Drawing.Size(49, 18);
			this.txtLength.TabIndex = 10;
			this.txtLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtLx
			// 
			this.txtLx.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtLx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLx.DataPropertyName = "LColl";
			this.txtLx.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtLx.Location = new System.Drawing.Point(377, 43);
			this.txtLx.Margin = new System.Windows.Forms.Padding(0);
			this.txtLx.Name = "txtLx";
			this.txtLx.ReadOnly = true;
			this.txtLx.Size = new System.Drawing.Size(49, 18);
			this.txtLx.TabIndex = 9;
			this.txtLx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtLa
			// 
			this.txtLa.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtLa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLa.DataPropertyName = "La";
			this.txtLa.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtLa.Location = new System.Drawing.Point(377, 26);
			this.txtLa.Margin = new System.Windows.Forms.Padding(0);
			this.txtLa.Name = "txtLa";
			this.txtLa.ReadOnly = true;
			this.txtLa.Size = new System.Drawing.Size(49, 18);
			this.txtLa.TabIndex = 8;
			this.txtLa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtLc
			// 
			this.txtLc.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtLc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLc.DataPropertyName = "CLength";
			this.txtLc.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtLc.Location = new System.Drawing.Point(377, 9);
			this.txtLc.Margin = new System.Windows.Forms.Padding(0);
			this.txtLc.Name = "txtLc";
			this.txtLc.ReadOnly = true;
			this.txtLc.Size = new System.Drawing.Size(49, 18);
			this.txtLc.TabIndex = 7;
			this.txtLc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtB
			// 
			this.txtB.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtB.DataPropertyName = "CWidth";
			this.txtB.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtB.Location = new System.Drawing.Point(131, 111);
			this.txtB.Margin = new System.Windows.Forms.Padding(0);
			this.txtB.Name = "txtB";
			this.txtB.ReadOnly = true;
			this.txtB.Size = new System.Drawing.Size(49, 18);
			this.txtB.TabIndex = 6;
			this.txtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtXc
			// 
			this.txtXc.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtXc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtXc.DataPropertyName = "Xc";
			this.txtXc.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtXc.Location = new System.Drawing.Point(131, 94);
			this.txtXc.Margin = new System.Windows.Forms.Padding(0);
			this.txtXc.Name = "txtXc";
			this.txtXc.ReadOnly = true;
			this.txtXc.Size = new System.Drawing.Size(49, 18);
			this.txtXc.TabIndex = 5;
			this.txtXc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtDs
			// 
			this.txtDs.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtDs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDs.DataPropertyName = "Ds";
			this.txtDs.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtDs.Location = new System.Drawing.Point(131, 77);
			this.txtDs.Margin = new System.Windows.Forms.Padding(0);
			this.txtDs.Name = "txtDs";
			this.txtDs.ReadOnly = true;
			this.txtDs.Size = new System.Drawing.Size(49, 18);
			this.txtDs.TabIndex = 4;
			this.txtDs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtDp
			// 
			this.txtDp.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtDp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDp.DataPropertyName = "Dp";
			this.txtDp.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtDp.Location = new System.Drawing.Point(131, 60);
			this.txtDp.Margin = new System.Windows.Forms.Padding(0);
			this.txtDp.Name = "txtDp";
			this.txtDp.ReadOnly = true;
			this.txtDp.Size = new System.Drawing.Size(49, 18);
			this.txtDp.TabIndex = 3;
			this.txtDp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtDx
			// 
			this.txtDx.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtDx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDx.DataPropertyName = "RColl";
			this.txtDx.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtDx.Location = new System.Drawing.Point(131, 43);
			this.txtDx.Margin = new System.Windows.Forms.Padding(0);
			this.txtDx.Name = "txtDx";
			this.txtDx.ReadOnly = true;
			this.txtDx.Size = new System.Drawing.Size(49, 18);
			this.txtDx.TabIndex = 2;
			this.txtDx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtDa
			// 
			this.txtDa.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtDa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDa.DataPropertyName = "Da";
			this.txtDa.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtDa.Location = new System.Drawing.Point(131, 26);
			this.txtDa.Margin = new System.Windows.Forms.Padding(0);
			this.txtDa.Name = "txtDa";
			this.txtDa.ReadOnly = true;
			this.txtDa.Size = new System.Drawing.Size(49, 18);
			this.txtDa.TabIndex = 1;
			this.txtDa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtD
			// 
			this.txtD.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtD.DataPropertyName = "DMC";
			this.txtD.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtD.Location = new System.Drawing.Point(131, 9);
			this.txtD.Margin = new System.Windows.Forms.Padding(0);
			this.txtD.Name = "txtD";
			this.txtD.ReadOnly = true;
			this.txtD.Size = new System.Drawing.Size(49, 18);
			this.txtD.TabIndex = 0;
			this.txtD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblXc
			// 
			this.lblXc.ForeColor = System.Drawing.Color.SeaGreen;
			this.lblXc.Location = new System.Drawing.Point(3, 95);
			this.lblXc.Name = "lblXc";
			this.lblXc.Size = new System.Drawing.Size(126, 15);
			this.lblXc.TabIndex = 24;
			this.lblXc.Tag = "/T";
			this.lblXc.Text = "Depth of CutRad (Xc)";
			this.lblXc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDs
			// 
			this.lblDs.ForeColor = System.Drawing.Color.SeaGreen;
			this.lblDs.Location = new System.Drawing.Point(3, 78);
			this.lblDs.Name = "lblDs";
			this.lblDs.Size = new System.Drawing.Size(126, 15);
			this.lblDs.TabIndex = 23;
			this.lblDs.Tag = "/T";
			this.lblDs.Text = "Shank Dia (Ds)";
			this.lblDs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDp
			// 
			this.lblDp.ForeColor = System.Drawing.Color.SeaGreen;
			this.lblDp.Location = new System.Drawing.Point(3, 61);
			this.lblDp.Name = "lblDp";
			this.lblDp.Size = new System.Drawing.Size(126, 15);
			this.lblDp.TabIndex = 22;
			this.lblDp.Tag = "/T";
			this.lblDp.Text = "Predrilling Dia (Dp)";
			this.lblDp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDx
			// 
			this.lblDx.ForeColor = System.Drawing.Color.Purple;
			this.lblDx.Location = new System.Drawing.Point(3, 44);
			this.lblDx.Name = "lblDx";
			this.lblDx.Size = new System.Drawing.Size(126, 15);
			this.lblDx.TabIndex = 21;
			this.lblDx.Tag = "/T";
			this.lblDx.Text = "Collision Dia (Dx)";
			this.lblDx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDa
			// 
			this.lblDa.ForeColor = System.Drawing.Color.SeaGreen;
			this.lblDa.Location = new System.Drawing.Point(3, 27);
			this.lblDa.Name = "lblDa";
			this.lblDa.Size = new System.Drawing.Size(126, 15);
			this.lblDa.TabIndex = 20;
			this.lblDa.Tag = "/T";
			this.lblDa.Text = "Stage1 Dia (Da)";
			this.lblDa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblD
			// 
			this.lblD.ForeColor = System.Drawing.Color.Blue;
			this.lblD.Location = new System.Drawing.Point(3, 10);
			this.lblD.Name = "lblD";
			this.lblD.Size = new System.Drawing.Size(126, 15);
			this.lblD.TabIndex = 19;
			this.lblD.Tag = "/T";
			this.lblD.Text = "Dia (D)";
			this.lblD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblG
			// 
			this.lblG.Location = new System.Drawing.Point(471, 112);
			this.lblG.Name = "lblG";
			this.lblG.Size = new System.Drawing.Size(151, 15);
			this.lblG.TabIndex = 37;
			this.lblG.Tag = "/T";
			this.lblG.Text = "Inclination (g)";
			this.lblG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblP
			// 
			this.lblP.ForeColor = System.Drawing.Color.Purple;
			this.lblP.Location = new System.Drawing.Point(471, 96);
			this.lblP.Name = "lblP";
			this.lblP.Size = new System.Drawing.Size(151, 15);
			this.lblP.TabIndex = 36;
			this.lblP.Tag = "/T";
			this.lblP.Text = "Pitch (p)";
			this.lblP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblV3
			// 
			this.lblV3.Location = new System.Drawing.Point(471, 61);
			this.lblV3.Name = "lblV3";
			this.lblV3.Size = new System.Drawing.Size(151, 15);
			this.lblV3.TabIndex = 35;
			this.lblV3.Tag = "/T";
			this.lblV3.Text = "Stage 3 angle (v3)";
			this.lblV3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblV2
			// 
			this.lblV2.ForeColor = System.Drawing.Color.SeaGreen;
			this.lblV2.Location = new System.Drawing.Point(471, 44);
			this.lblV2.Name = "lblV2";
			this.lblV2.Size = new System.Drawing.Size(151, 15);
			this.lblV2.TabIndex = 34;
			this.lblV2.Tag = "/T";
			this.lblV2.Text = "Stage 2 angle (v2)";
			this.lblV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblV1
			// 
			this.lblV1.Location = new System.Drawing.Point(471, 27);
			this.lblV1.Name = "lblV1";
			this.lblV1.Size = new System.Drawing.Size(151, 15);
			this.lblV1.TabIndex = 33;
			this.lblV1.Tag = "/T";
			this.lblV1.Text = "Nose angle (v1)";
			this.lblV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblS
			// 
			this.lblS.ForeColor = System.Drawing.Color.Blue;
			this.lblS.Location = new System.Drawing.Point(471, 10);
			this.lblS.Name = "lblS";
			this.lblS.Size = new System.Drawing.Size(151, 15);
			this.lblS.TabIndex = 32;
			this.lblS.Tag = "/T";
			this.lblS.Text = "Side angle (s)";
			this.lblS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRadius
			// 
			this.lblRadius.ForeColor = System.Drawing.Color.Blue;
			this.lblRadius.Location = new System.Drawing.Point(228, 112);
			this.lblRadius.Name = "lblRadius";
			this.lblRadius.Size = new System.Drawing.Size(148, 15);
			this.lblRadius.TabIndex = 31;
			this.lblRadius.Tag = "/T";
			this.lblRadius.Text = "Radius (r)";
			this.lblRadius.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(228, 87);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(148, 15);
			this.lblWidth.TabIndex = 30;
			this.lblWidth.Tag = "/T";
			this.lblWidth.Text = "Width";
			this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLength
			// 
			this.lblLength.Location = new System.Drawing.Point(228, 70);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(148, 15);
			this.lblLength.TabIndex = 29;
			this.lblLength.Tag = "/T";
			this.lblLength.Text = "Length";
			this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLx
			// 
			this.lblLx.ForeColor = System.Drawing.Color.Purple;
			this.lblLx.Location = new System.Drawing.Point(226, 44);
			this.lblLx.Name = "lblLx";
			this.lblLx.Size = new System.Drawing.Size(148, 15);
			this.lblLx.TabIndex = 28;
			this.lblLx.Tag = "/T";
			this.lblLx.Text = "Collision length (Lx)";
			this.lblLx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLa
			// 
			this.lblLa.ForeColor = System.Drawing.Color.SeaGreen;
			this.lblLa.Location = new System.Drawing.Point(228, 27);
			this.lblLa.Name = "lblLa";
			this.lblLa.Size = new System.Drawing.Size(148, 15);
			this.lblLa.TabIndex = 27;
			this.lblLa.Tag = "/T";
			this.lblLa.Text = "Length (La)";
			this.lblLa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLc
			// 
			this.lblLc.ForeColor = System.Drawing.Color.Blue;
			this.lblLc.Location = new System.Drawing.Point(228, 10);
			this.lblLc.Name = "lblLc";
			this.lblLc.Size = new System.Drawing.Size(148, 15);
			this.lblLc.TabIndex = 26;
			this.lblLc.Tag = "/T";
			this.lblLc.Text = "Depth of cut (Lc)";
			this.lblLc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblB
			// 
			this.lblB.ForeColor = System.Drawing.Color.SeaGreen;
			this.lblB.Location = new System.Drawing.Point(3, 112);
			this.lblB.Name = "lblB";
			this.lblB.Size = new System.Drawing.Size(126, 15);
			this.lblB.TabIndex = 25;
			this.lblB.Tag = "/T";
			this.lblB.Text = "Cutting width (B)";
			this.lblB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ToolDataPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlData);
			this.Name = "ToolDataPanel";
			this.Size = new System.Drawing.Size(681, 137);
			this.pnlData.ResumeLayout(false);
			this.pnlData.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
		/// <summary>
		/// The boxes listed in ToolDataBindingFormat must be assigned by InitializeComponent before
		/// that getter first runs.
		/// </summary>
		private Panel pnlData;
		private RODataBoundTextBox txtG;
		private RODataBoundTextBox txtP;
		private RODataBoundTextBox txtV3;
		private RODataBoundTextBox txtV2;
		private RODataBoundTextBox txtV1;
		private RODataBoundTextBox txtS;
		private RODataBoundTextBox txtRadius;
		private RODataBoundTextBox txtWidth;
		private RODataBoundTextBox txtLength;
		private RODataBoundTextBox txtLx;
		private RODataBoundTextBox txtLa;
		private RODataBoundTextBox txtLc;
		private RODataBoundTextBox txtB;
		private RODataBoundTextBox txtXc;
		private RODataBoundTextBox txtDs;
		private RODataBoundTextBox txtDp;
		private RODataBoundTextBox txtDx;
		private RODataBoundTextBox txtDa;
		private RODataBoundTextBox txtD;
		private Label lblXc;
		private Label lblDs;
		private Label lblDp;
		private Label lblDx;
		private Label lblDa;
		private Label lblD;
		private Label lblG;
		private Label lblP;
		private Label lblV3;
		private Label lblV2;
		private Label lblV1;
		private Label lblS;
		private Label lblRadius;
		private Label lblWidth;
		private Label lblLength;
		private Label lblLx;
		private Label lblLa;
		private Label lblLc;
		private Label lblB;
		#endregion
		#endregion
	}
}
