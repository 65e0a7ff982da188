/*
 * A modal dialog for editing a chart's display flags, background color, chart type and data
 * columns. The constructor copies the chart's current settings into the controls. The static
 * Execute shows the dialog and writes the checkboxes, panel color and combo selection back to the
 * chart only when the result is OK. The X and Y data buttons instead open field pickers and assign
 * the chosen columns to the chart at once, so those changes are kept even when the dialog is
 * cancelled.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using talvaNex.DataSource;
using talvaNex.Designer;
using talvaNex.UI;

namespace talvaNex.Component.Designer
{
	public class ChartProperties : System.Windows.Forms.Form
	{
		#region Instance Variables
System.Windows.Forms.Label label1;
		ColorDialog colorDialog1;
		Button button1;
		System.Windows.Forms.Label label2;
		GroupBox groupBox1;
		CheckBox checkDisplayX;
		CheckBox checkDisplayY;
		CheckBox checkDisplayValue;
		Panel panelChartBackColor;
		CheckBox checkDisplayLine;
		CheckBox checkDisplayTl;
		Button buttonYData;
		Button buttonXData;
		Button buttonOk;
		Button buttonCancle;
		ComboBox comboBoxChartType;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		Report freport=null;
		/// <summary>
		/// Chart being edited; the data-column buttons modify it directly rather than waiting for
		/// OK.
		/// </summary>
		Chart fchart=null;
		#endregion	
		#region ChartProperties
		public ChartProperties(Report report,Chart chart)
		{
			InitializeComponent();
			freport=report;
			fchart=chart;
			checkDisplayLine.Checked=fchart.Displayline;
			checkDisplayTl.Checked=fchart.DisplayLegend;
			checkDisplayValue.Checked=fchart.DisplayValue;
			checkDisplayX.Checked=fchart.DisplayXcol;
			checkDisplayY.Checked=fchart.DisplayYcol;
			panelChartBackColor.BackColor=fchart.DrawBackColor;
			// Maps the chart type to a combo index in item order (Bar=0, Bar3D=1, Pie=2, Zline=3).
			// Execute reverses this mapping, so the two switches and the combo items must change
			// together. An unlisted type matches no case and leaves nothing selected.
			switch(fchart.ChartType)
			{
				case ChartType.Bar:
					comboBoxChartType.SelectedIndex=0;
				    break;
				case ChartType.Bar3D:
					comboBoxChartType.SelectedIndex=1;
					break;
				case ChartType.Pie:
					comboBoxChartType.SelectedIndex=2;
					break;
				case ChartType.Zline:
					comboBoxChartType.SelectedIndex=3;
					break;
			}
		}
		#endregion
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChartProperties));
			this.checkDisplayX = new System.Windows.Forms.CheckBox();
			this.checkDisplayY = new System.Windows.Forms.CheckBox();
			this.checkDisplayValue = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.button1 = new System.Windows.Forms.Button();
			this.panelChartBackColor = new System.Windows.Forms.Panel();
			this.checkDisplayLine = new System.Windows.Forms.CheckBox();
			this.checkDisplayTl = new System.Windows.Forms.CheckBox();
			this.buttonYData = new System.Windows.Forms.Button();
			this.buttonXData = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancle = new System.Windows.Forms.Button();
			this.comboBoxChartType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// checkDisplayX
			// 
			this.checkDisplayX.AccessibleDescription = resources.GetString("checkDisplayX.AccessibleDescription");
			this.checkDisplayX.AccessibleName = resources.GetString("checkDisplayX.AccessibleName");
			this.checkDisplayX.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkDisplayX.Anchor")));
			this.checkDisplayX.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkDisplayX.Appearance")));
			this.checkDisplayX.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkDisplayX.BackgroundImage")));
			this.checkDisplayX.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayX.CheckAlign")));
			this.checkDisplayX.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkDisplayX.Dock")));
			this.checkDisplayX.Enabled = ((bool)(resources.GetObject("checkDisplayX.Enabled")));
			this.checkDisplayX.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkDisplayX.FlatStyle")));
			this.checkDisplayX.Font = ((System.Drawing.Font)(resources.GetObject("checkDisplayX.Font")));
			this.checkDisplayX.Image = ((System.Drawing.Image)(resources.GetObject("checkDisplayX.Image")));
			this.checkDisplayX.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayX.ImageAlign")));
			this.checkDisplayX.ImageIndex = ((int)(resources.GetObject("checkDisplayX.ImageIndex")));
			this.checkDisplayX.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkDisplayX.ImeMode")));
			this.checkDisplayX.Location = ((System.Drawing.Point)(resources.GetObject("checkDisplayX.Location")));
			this.checkDisplayX.Name = "checkDisplayX";
			this.checkDisplayX.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkDisplayX.RightToLeft")));
			this.checkDisplayX.Size = ((System.Drawing.Size)(resources.GetObject("checkDisplayX.Size")));
			this.checkDisplayX.TabIndex = ((int)(resources.GetObject("checkDisplayX.TabIndex")));
			this.checkDisplayX.Text = resources.GetString("checkDisplayX.Text");
			this.checkDisplayX.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayX.TextAlign")));
			this.checkDisplayX.Visible = ((bool)(resources.GetObject("checkDisplayX.Visible")));
			// 
			// checkDisplayY
			// 
			this.checkDisplayY.AccessibleDescription = resources.GetString("checkDisplayY.AccessibleDescription");
			this.checkDisplayY.AccessibleName = resources.GetString("checkDisplayY.AccessibleName");
			this.checkDisplayY.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkDisplayY.Anchor")));
			this.checkDisplayY.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkDisplayY.Appearance")));
			this.checkDisplayY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkDisplayY.BackgroundImage")));
			this.checkDisplayY.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayY.CheckAlign")));
			this.checkDisplayY.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkDisplayY.Dock")));
			this.checkDisplayY.Enabled = ((bool)(resources.GetObject("checkDisplayY.Enabled")));
			this.checkDisplayY.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkDisplayY.FlatStyle")));
			this.checkDisplayY.Font = ((System.Drawing.Font)(resources.GetObject("checkDisplayY.Font")));
			this.checkDisplayY.Image = ((System.Drawing.Image)(resources.GetObject("checkDisplayY.Image")));
			this.checkDisplayY.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayY.ImageAlign")));
			this.checkDisplayY.ImageIndex = ((int)(resources.GetObject("checkDisplayY.ImageIndex")));
			this.checkDisplayY.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkDisplayY.ImeMode")));
			this.checkDisplayY.Location = ((System.Drawing.Point)(resources.GetObject("checkDisplayY.Location")));
			this.checkDisplayY.Name = "checkDisplayY";
			this.checkDisplayY.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkDisplayY.RightToLeft")));
			this.checkDisplayY.Size = ((System.Drawing.Size)(resources.GetObject("checkDisplayY.Size")));
			this.checkDisplayY.TabIndex = ((int)(resources.GetObject("checkDisplayY.TabIndex")));
			this.checkDisplayY.Text = resources.GetString("checkDisplayY.Text");
			this.checkDisplayY.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayY.TextAlign")));
			this.checkDisplayY.Visible = ((bool)(resources.GetObject("checkDisplayY.Visible")));
			// 
			// checkDisplayValue
			// 
			this.checkDisplayValue.AccessibleDescription = resources.GetString("checkDisplayValue.AccessibleDescription");
			this.checkDisplayValue.AccessibleName = resources.GetString("checkDisplayValue.AccessibleName");
			this.checkDisplayValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkDisplayValue.Anchor")));
			this.checkDisplayValue.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkDisplayValue.Appearance")));
			this.checkDisplayValue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkDisplayValue.BackgroundImage")));
			this.checkDisplayValue.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayValue.CheckAlign")));
			this.checkDisplayValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkDisplayValue.Dock")));
			this.checkDisplayValue.Enabled = ((bool)(resources.GetObject("checkDisplayValue.Enabled")));
			this.checkDisplayValue.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkDisplayValue.FlatStyle")));
			this.checkDisplayValue.Font = ((System.Drawing.Font)(resources.GetObject("checkDisplayValue.Font")));
			this.checkDisplayValue.Image = ((System.Drawing.Image)(resources.GetObject("checkDisplayValue.Image")));
			this.checkDisplayValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayValue.ImageAlign")));
			this.checkDisplayValue.ImageIndex = ((int)(resources.GetObject("checkDisplayValue.ImageIndex")));
			this.checkDisplayValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkDisplayValue.ImeMode")));
			this.checkDisplayValue.Location = ((System.Drawing.Point)(resources.GetObject("checkDisplayValue.Location")));
			this.checkDisplayValue.Name = "checkDisplayValue";
			this.checkDisplayValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkDisplayValue.RightToLeft")));
			this.checkDisplayValue.Size = ((System.Drawing.Size)(resources.GetObject("checkDisplayValue.Size")));
			this.checkDisplayValue.TabIndex = ((int)(resources.GetObject("checkDisplayValue.TabIndex")));
			this.checkDisplayValue.Text = resources.GetString("checkDisplayValue.Text");
			this.checkDisplayValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayValue.TextAlign")));
			this.checkDisplayValue.Visible = ((bool)(resources.GetObject("checkDisplayValue.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// button1
			// 
			this.button1.AccessibleDescription = resources.GetString("button1.AccessibleDescription");
			this.button1.AccessibleName = resources.GetString("button1.AccessibleName");
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button1.Anchor")));
			this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
			this.button1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button1.Dock")));
			this.button1.Enabled = ((bool)(resources.GetObject("button1.Enabled")));
			this.button1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button1.FlatStyle")));
			this.button1.Font = ((System.Drawing.Font)(resources.GetObject("button1.Font")));
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.ImageAlign")));
			this.button1.ImageIndex = ((int)(resources.GetObject("button1.ImageIndex")));
			this.button1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button1.ImeMode")));
			this.button1.Location = ((System.Drawing.Point)(resources.GetObject("button1.Location")));
			this.button1.Name = "button1";
			this.button1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button1.RightToLeft")));
			this.button1.Size = ((System.Drawing.Size)(resources.GetObject("button1.Size")));
			this.button1.TabIndex = ((int)(resources.GetObject("button1.TabIndex")));
			this.button1.Text = resources.GetString("button1.Text");
			this.button1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.TextAlign")));
			this.button1.Visible = ((bool)(resources.GetObject("button1.Visible")));
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// panelChartBackColor
			// 
			this.panelChartBackColor.AccessibleDescription = resources.GetString("panelChartBackColor.AccessibleDescription");
			this.panelChartBackColor.AccessibleName = resources.GetString("panelChartBackColor.AccessibleName");
			this.panelChartBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelChartBackColor.Anchor")));
			this.panelChartBackColor.AutoScroll = ((bool)(resources.GetObject("panelChartBackColor.AutoScroll")));
			this.panelChartBackColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelChartBackColor.AutoScrollMargin")));
			this.panelChartBackColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelChartBackColor.AutoScrollMinSize")));
			this.panelChartBackColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelChartBackColor.BackgroundImage")));
			this.panelChartBackColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelChartBackColor.Dock")));
			this.panelChartBackColor.Enabled = ((bool)(resources.GetObject("panelChartBackColor.Enabled")));
			this.panelChartBackColor.Font = ((System.Drawing.Font)(resources.GetObject("panelChartBackColor.Font")));
			this.panelChartBackColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelChartBackColor.ImeMode")));
			this.panelChartBackColor.Location = ((System.Drawing.Point)(resources.GetObject("panelChartBackColor.Location")));
			this.panelChartBackColor.Name = "panelChartBackColor";
			this.panelChartBackColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelChartBackColor.RightToLeft")));
			this.panelChartBackColor.Size = ((System.Drawing.Size)(resources.GetObject("panelChartBackColor.Size")));
			this.panelChartBackColor.TabIndex = ((int)(resources.GetObject("panelChartBackColor.TabIndex")));
			this.panelChartBackColor.Text = resources.GetString("panelChartBackColor.Text");
			this.panelChartBackColor.Visible = ((bool)(resources.GetObject("panelChartBackColor.Visible")));
			// 
			// checkDisplayLine
			// 
			this.checkDisplayLine.AccessibleDescription = resources.GetString("checkDisplayLine.AccessibleDescription");
			this.checkDisplayLine.AccessibleName = resources.GetString("checkDisplayLine.AccessibleName");
			this.checkDisplayLine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkDisplayLine.Anchor")));
			this.checkDisplayLine.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkDisplayLine.Appearance")));
			this.checkDisplayLine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkDisplayLine.BackgroundImage")));
			this.checkDisplayLine.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayLine.CheckAlign")));
			this.checkDisplayLine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkDisplayLine.Dock")));
			this.checkDisplayLine.Enabled = ((bool)(resources.GetObject("checkDisplayLine.Enabled")));
			this.checkDisplayLine.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkDisplayLine.FlatStyle")));
			this.checkDisplayLine.Font = ((System.Drawing.Font)(resources.GetObject("checkDisplayLine.Font")));
			this.checkDisplayLine.Image = ((System.Drawing.Image)(resources.GetObject("checkDisplayLine.Image")));
			this.checkDisplayLine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayLine.ImageAlign")));
			this.checkDisplayLine.ImageIndex = ((int)(resources.GetObject("checkDisplayLine.ImageIndex")));
			this.checkDisplayLine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkDisplayLine.ImeMode")));
			this.checkDisplayLine.Location = ((System.Drawing.Point)(resources.GetObject("checkDisplayLine.Location")));
			this.checkDisplayLine.Name = "checkDisplayLine";
			this.checkDisplayLine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkDisplayLine.RightToLeft")));
			this.checkDisplayLine.Size = ((System.Drawing.Size)(resources.GetObject("checkDisplayLine.Size")));
			this.checkDisplayLine.TabIndex = ((int)(resources.GetObject("checkDisplayLine.TabIndex")));
			this.checkDisplayLine.Text = resources.GetString("checkDisplayLine.Text");
			this.checkDisplayLine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayLine.TextAlign")));
			this.checkDisplayLine.Visible = ((bool)(resources.GetObject("checkDisplayLine.Visible")));
			// 
			// checkDisplayTl
			// 
			this.checkDisplayTl.AccessibleDescription = resources.GetString("checkDisplayTl.AccessibleDescription");
			this.checkDisplayTl.AccessibleName = resources.GetString("checkDisplayTl.AccessibleName");
			this.checkDisplayTl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkDisplayTl.Anchor")));
			this.checkDisplayTl.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkDisplayTl.Appearance")));
			this.checkDisplayTl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkDisplayTl.BackgroundImage")));
			this.checkDisplayTl.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayTl.CheckAlign")));
			this.checkDisplayTl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkDisplayTl.Dock")));
			this.checkDisplayTl.Enabled = ((bool)(resources.GetObject("checkDisplayTl.Enabled")));
			this.checkDisplayTl.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkDisplayTl.FlatStyle")));
			this.checkDisplayTl.Font = ((System.Drawing.Font)(resources.GetObject("checkDisplayTl.Font")));
			this.checkDisplayTl.Image = ((System.Drawing.Image)(resources.GetObject("checkDisplayTl.Image")));
			this.checkDisplayTl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayTl.ImageAlign")));
			this.checkDisplayTl.ImageIndex = ((int)(resources.GetObject("checkDisplayTl.ImageIndex")));
			this.checkDisplayTl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkDisplayTl.ImeMode")));
			this.checkDisplayTl.Location = ((System.Drawing.Point)(resources.GetObject("checkDisplayTl.Location")));
			this.checkDisplayTl.Name = "checkDisplayTl";
			this.checkDisplayTl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkDisplayTl.RightToLeft")));
			this.checkDisplayTl.Size = ((System.Drawing.Size)(resources.GetObject("checkDisplayTl.Size")));
			this.checkDisplayTl.TabIndex = ((int)(resources.GetObject("checkDisplayTl.TabIndex")));
			this.checkDisplayTl.Text = resources.GetString("checkDisplayTl.Text");
			this.checkDisplayTl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDisplayTl.TextAlign")));
			this.checkDisplayTl.Visible = ((bool)(resources.GetObject("checkDisplayTl.Visible")));
			// 
			// buttonYData
			// 
			this.buttonYData.AccessibleDescription = resources.GetString("buttonYData.AccessibleDescription");
			this.buttonYData.AccessibleName = resources.GetString("buttonYData.AccessibleName");
			this.buttonYData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonYData.Anchor")));
			this.buttonYData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonYData.BackgroundImage")));
			this.buttonYData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonYData.Dock")));
			this.buttonYData.Enabled = ((bool)(resources.GetObject("buttonYData.Enabled")));
			this.buttonYData.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonYData.FlatStyle")));
			this.buttonYData.Font = ((System.Drawing.Font)(resources.GetObject("buttonYData.Font")));
			this.buttonYData.Image = ((System.Drawing.Image)(resources.GetObject("buttonYData.Image")));
			this.buttonYData.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonYData.ImageAlign")));
			this.buttonYData.ImageIndex = ((int)(resources.GetObject("buttonYData.ImageIndex")));
			this.buttonYData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonYData.ImeMode")));
			this.buttonYData.Location = ((System.Drawing.Point)(resources.GetObject("buttonYData.Location")));
			this.buttonYData.Name = "buttonYData";
			this.buttonYData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonYData.RightToLeft")));
			this.buttonYData.Size = ((System.Drawing.Size)(resources.GetObject("buttonYData.Size")));
			this.buttonYData.TabIndex = ((int)(resources.GetObject("buttonYData.TabIndex")));
			this.buttonYData.Text = resources.GetString("buttonYData.Text");
			this.buttonYData.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonYData.TextAlign")));
			this.buttonYData.Visible = ((bool)(resources.GetObject("buttonYData.Visible")));
			this.buttonYData.Click += new System.EventHandler(this.buttonYData_Click);
			// 
			// buttonXData
			// 
			this.buttonXData.AccessibleDescription = resources.GetString("buttonXData.AccessibleDescription");
			this.buttonXData.AccessibleName = resources.GetString("buttonXData.AccessibleName");
			this.buttonXData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonXData.Anchor")));
			this.buttonXData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonXData.BackgroundImage")));
			this.buttonXData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonXData.Dock")));
			this.buttonXData.Enabled = ((bool)(resources.GetObject("buttonXData.Enabled")));
			this.buttonXData.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonXData.FlatStyle")));
			this.buttonXData.Font = ((System.Drawing.Font)(resources.GetObject("buttonXData.Font")));
			this.buttonXData.Image = ((System.Drawing.Image)(resources.GetObject("buttonXData.Image")));
			this.buttonXData.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonXData.ImageAlign")));
			this.buttonXData.ImageIndex = ((int)(resources.GetObject("buttonXData.ImageIndex")));
			this.buttonXData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonXData.ImeMode")));
			this.buttonXData.Location = ((System.Drawing.Point)(resources.GetObject("buttonXData.Location")));
			this.buttonXData.Name = "buttonXData";
			this.buttonXData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonXData.RightToLeft")));
			this.buttonXData.Size = ((System.Drawing.Size)(resources.GetObject("buttonXData.Size")));
			this.buttonXData.TabIndex = ((int)(resources.GetObject("buttonXData.TabIndex")));
			this.buttonXData.Text = resources.GetString("buttonXData.Text");
			this.buttonXData.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonXData.TextAlign")));
			this.buttonXData.Visible = ((bool)(resources.GetObject("buttonXData.Visible")));
			this.buttonXData.Click += new System.EventHandler(this.buttonXData_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.AccessibleDescription = resources.GetString("buttonOk.AccessibleDescription");
			this.buttonOk.AccessibleName = resources.GetString("buttonOk.AccessibleName");
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonOk.Anchor")));
			this.buttonOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOk.BackgroundImage")));
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonOk.Dock")));
			this.buttonOk.Enabled = ((bool)(resources.GetObject("buttonOk.Enabled")));
			this.buttonOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonOk.FlatStyle")));
			this.buttonOk.Font = ((System.Drawing.Font)(resources.GetObject("buttonOk.Font")));
			this.buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("buttonOk.Image")));
			this.buttonOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOk.ImageAlign")));
			this.buttonOk.ImageIndex = ((int)(resources.GetObject("buttonOk.ImageIndex")));
			this.buttonOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonOk.ImeMode")));
			this.buttonOk.Location = ((System.Drawing.Point)(resources.GetObject("buttonOk.Location")));
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonOk.RightToLeft")));
			this.buttonOk.Size = ((System.Drawing.Size)(resources.GetObject("buttonOk.Size")));
			this.buttonOk.TabIndex = ((int)(resources.GetObject("buttonOk.TabIndex")));
			this.buttonOk.Text = resources.GetString("buttonOk.Text");
			this.buttonOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOk.TextAlign")));
			this.buttonOk.Visible = ((bool)(resources.GetObject("buttonOk.Visible")));
			// 
			// buttonCancle
			// 
			this.buttonCancle.AccessibleDescription = resources.GetString("buttonCancle.AccessibleDescription");
			this.buttonCancle.AccessibleName = resources.GetString("buttonCancle.AccessibleName");
			this.buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonCancle.Anchor")));
			this.buttonCancle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancle.BackgroundImage")));
			this.buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonCancle.Dock")));
			this.buttonCancle.Enabled = ((bool)(resources.GetObject("buttonCancle.Enabled")));
			this.buttonCancle.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonCancle.FlatStyle")));
			this.buttonCancle.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancle.Font")));
			this.buttonCancle.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancle.Image")));
			this.buttonCancle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancle.ImageAlign")));
			this.buttonCancle.ImageIndex = ((int)(resources.GetObject("buttonCancle.ImageIndex")));
			this.buttonCancle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonCancle.ImeMode")));
			this.buttonCancle.Location = ((System.Drawing.Point)(resources.GetObject("buttonCancle.Location")));
			this.buttonCancle.Name = "buttonCancle";
			this.buttonCancle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonCancle.RightToLeft")));
			this.buttonCancle.Size = ((System.Drawing.Size)(resources.GetObject("buttonCancle.Size")));
			this.buttonCancle.TabIndex = ((int)(resources.GetObject("buttonCancle.TabIndex")));
			this.buttonCancle.Text = resources.GetString("buttonCancle.Text");
			this.buttonCancle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancle.TextAlign")));
			this.buttonCancle.Visible = ((bool)(resources.GetObject("buttonCancle.Visible")));
			// 
			// comboBoxChartType
			// 
			this.comboBoxChartType.AccessibleDescription = resources.GetString("comboBoxChartType.AccessibleDescription");
			this.comboBoxChartType.AccessibleName = resources.GetString("comboBoxChartType.AccessibleName");
			this.comboBoxChartType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxChartType.Anchor")));
			this.comboBoxChartType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxChartType.BackgroundImage")));
			this.comboBoxChartType.DisplayMember = "1";
			this.comboBoxChartType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxChartType.Dock")));
			this.comboBoxChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxChartType.Enabled = ((bool)(resources.GetObject("comboBoxChartType.Enabled")));
			this.comboBoxChartType.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxChartType.Font")));
			this.comboBoxChartType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxChartType.ImeMode")));
			this.comboBoxChartType.IntegralHeight = ((bool)(resources.GetObject("comboBoxChartType.IntegralHeight")));
			this.comboBoxChartType.ItemHeight = ((int)(resources.GetObject("comboBoxChartType.ItemHeight")));
			this.comboBoxChartType.Items.AddRange(new object[] {
															   resources.GetString("comboBoxChartType.Items"),
															   resources.GetString("comboBoxChartType.Items1"),
															   resources.GetString("comboBoxChartType.Items2"),
															   resources.GetString("comboBoxChartType.Items3")});
			this.comboBoxChartType.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxChartType.Location")));
			this.comboBoxChartType.MaxDropDownItems = ((int)(resources.GetObject("comboBoxChartType.MaxDropDownItems")));
			this.comboBoxChartType.MaxLength = ((int)(resources.GetObject("comboBoxChartType.MaxLength")));
			this.comboBoxChartType.Name = "comboBoxChartType";
			this.comboBoxChartType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxChartType.RightToLeft")));
			this.comboBoxChartType.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxChartType.Size")));
			this.comboBoxChartType.TabIndex = ((int)(resources.GetObject("comboBoxChartType.TabIndex")));
			this.comboBoxChartType.Text = resources.GetString("comboBoxChartType.Text");
			this.comboBoxChartType.ValueMember = "1";
			this.comboBoxChartType.Visible = ((bool)(resources.GetObject("comboBoxChartType.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// ChartProperties
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.buttonCancle;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBoxChartType);
			this.Controls.Add(this.buttonCancle);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonXData);
			this.Controls.Add(this.buttonYData);
			this.Controls.Add(this.checkDisplayTl);
			this.Controls.Add(this.checkDisplayLine);
			this.Controls.Add(this.panelChartBackColor);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.checkDisplayValue);
			this.Controls.Add(this.checkDisplayY);
			this.Controls.Add(this.checkDisplayX);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ChartProperties";
			this.Opacity = 0.99D;
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion
		#region Execute
		public static bool Execute(Report report, Chart chart)
		{
			ChartProperties fProperty =new ChartProperties(report, chart);
			// OK is returned through buttonOk's DialogResult; Cancel, or closing the form, skips
			// every write-back below.
			if (fProperty.ShowDialog() == DialogResult.OK)
			{
				chart.Displayline=fProperty.checkDisplayLine.Checked;
				chart.DisplayLegend=fProperty.checkDisplayTl.Checked;
				chart.DisplayValue=fProperty.checkDisplayValue.Checked;
				chart.DisplayXcol=fProperty.checkDisplayX.Checked;
				chart.DisplayYcol=fProperty.checkDisplayY.Checked;
				// The panel's BackColor holds the pending color chosen through button1_Click.
				chart.DrawBackColor=fProperty.panelChartBackColor.BackColor;
				switch(fProperty.comboBoxChartType.SelectedIndex)
				{
					case 0:
						chart.ChartType=ChartType.Bar;
						break;
					case 1:
						chart.ChartType=ChartType.Bar3D;
						break;
					case 2:
						chart.ChartType=ChartType.Pie;
						break;
					case 3:
						chart.ChartType=ChartType.Zline;
						break;
					// Reached when nothing is selected (index -1), for example when the
					// constructor matched no chart type; the chart keeps its current type.
					default:
						break;
				}
				return true;
			}
			return false;
		}
		#endregion

		#region buttonYData_Click
		private void buttonYData_Click(object sender, System.EventArgs e)
		{
			ArrayList _new;
			IDataTable _sourceTable;
			IDataTable _table=null;
			// The Y picker is given the current X column's table, or null when no X column is set.
			if(fchart.XColumn!=null)
			{
				_table=fchart.XColumn.DataTable();
			}
			// The source table returned by the picker is not used here.
			if(SelectFieldsForm.Execute(fchart.Report,fchart.YColumns,_table,out _new,out _sourceTable))
			{
				fchart.YColumns=_new;
			}
		}
		#endregion
		#region buttonXData_Click
		private void buttonXData_Click(object sender, System.EventArgs e)
		{
			if(fchart!= null)
			{
				IColumn _new;
				// On success the new X column is assigned and the chart is invalidated so it
				// redraws.
				if(SelectFieldForm.Execute(fchart.Report, fchart.XColumn,out _new))
				{
					fchart.XColumn = _new;
					fchart.Invalidate();
				}
			}
		}
		#endregion

		#region button1_Click
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				// The color is only staged on the panel; Execute copies it to the chart when OK is
				// pressed.
				panelChartBackColor.BackColor=colorDialog1.Color;
			}
		}
		#endregion
	}
}
