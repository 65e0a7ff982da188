namespace Base.Nurse.Report.Component.Designer
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Base.Nurse.Report.DataSource;
    using Base.Nurse.Report.UI;
    using Base.Nurse.Report.Component;

    public class ChartProperties : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkDisplayX;
        private System.Windows.Forms.CheckBox checkDisplayY;
        private System.Windows.Forms.CheckBox checkDisplayValue;
        private System.Windows.Forms.Panel panelChartBackColor;
        private System.Windows.Forms.CheckBox checkDisplayYLine;
        private System.Windows.Forms.CheckBox checkDisplayXLine;
        private System.Windows.Forms.CheckBox checkDisplayTl;
        private System.Windows.Forms.CheckBox checkDisplayLegendBottom;
        private System.Windows.Forms.CheckBox checkDisplayHorizontal;
        private System.Windows.Forms.CheckBox checkDisplay3D;
        private System.Windows.Forms.CheckBox multipleAxisY;
        private System.Windows.Forms.Button buttonYData;
        private System.Windows.Forms.Button buttonXData;
        private System.Windows.Forms.Button buttonWeightData;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancle;
        private System.Windows.Forms.ComboBox comboBoxChartType;
        private System.Windows.Forms.ComboBox comboBoxChartPalette;
        private System.Windows.Forms.ComboBox comboBoxChartMixed1;
        private System.Windows.Forms.ComboBox comboBoxChartMixed2;
        private System.Windows.Forms.ComboBox comboBoxChartMixed3;
        private System.Windows.Forms.ComboBox comboBoxChartMixed4;
        private System.Windows.Forms.ComboBox comboBoxChartMixed5;
        private System.Windows.Forms.Button buttonColumnName;
        private System.Windows.Forms.Button buttonName;
        private System.Windows.Forms.Label labelColumnName;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtXcount;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.TextBox txtYcount;
        private System.Windows.Forms.Button btnSum;
        private System.Windows.Forms.Label lblSumName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private Panel panel1;
        private PictureBox pictureBox1;
        private System.Windows.Forms.Label label14;
        private PictureBox picClose;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private Report freport = null;
        private Chart fchart = null;

        public ChartProperties(Report report, Chart chart)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            label14.Parent = pictureBox1;

            string MenuImagePath = "Base.Nurse.Report";
            string palettes = DevExpress.XtraCharts.Palettes.InAFog.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Default.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Apex.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Aspect.Name + "," +
                                        DevExpress.XtraCharts.Palettes.BlackAndWhite.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Chameleon.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Civic.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Concourse.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Equity.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Flow.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Foundry.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Grayscale.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Median.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Metro.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Module.Name + "," +
                                        DevExpress.XtraCharts.Palettes.NatureColors.Name + "," +
                                        DevExpress.XtraCharts.Palettes.NorthernLights.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Office.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Opulent.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Oriel.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Origin.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Paper.Name + "," +
                                        DevExpress.XtraCharts.Palettes.PastelKit.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Solstice.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Technic.Name + "," +
                                        DevExpress.XtraCharts.Palettes.TerracottaPie.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Mixed.Name + "," +
                                        DevExpress.XtraCharts.Palettes.TheTrees.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Trek.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Urban.Name + "," +
                                        DevExpress.XtraCharts.Palettes.Verve.Name;

            string[] strs = palettes.Split(new char[] { ',' });
            for (int i = 0; i < 31; i++)
            {
                comboBoxChartPalette.Items.Add(new MyItem(strs[i], GetImage(MenuImagePath + ".color.0 (" + i.ToString() + ").png")));
            }

            comboBoxChartPalette.SelectedIndex = 0;
            comboBoxChartPalette.DrawMode = DrawMode.OwnerDrawVariable;
            comboBoxChartPalette.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxChartPalette.ItemHeight = 20;
            comboBoxChartPalette.Width = 255;
            comboBoxChartPalette.DrawItem += new DrawItemEventHandler(comboBoxChartPalette_DrawItem);
            freport = report;
            fchart = chart;

            this.checkDisplayYLine.Checked = this.fchart.DisplayYline;
            this.checkDisplayXLine.Checked = this.fchart.DisplayXline;
            this.checkDisplayTl.Checked = this.fchart.DisplayLegend;
            this.checkDisplayLegendBottom.Checked = this.fchart.DisplayLegendBottom;
            this.checkDisplayHorizontal.Checked = this.fchart.DisplayHorizontal;
            this.checkDisplay3D.Checked = this.fchart.Display3D;
            this.multipleAxisY.Checked = this.fchart.MultipleAxisY;
            this.checkDisplayValue.Checked = this.fchart.DisplayValue;
            this.checkDisplayX.Checked = this.fchart.DisplayXcol;
            this.checkDisplayY.Checked = this.fchart.DisplayYcol;
            this.panelChartBackColor.BackColor = this.fchart.DrawBackColor;
            txtY.Text = fchart.PointY.ToString();
            txtYcount.Text = fchart.PointYcount.ToString();
            txtXcount.Text = fchart.PointXcount.ToString();
            this.comboBoxChartPalette.SelectedIndex = this.fchart.ChartPaletteIndex;
            this.comboBoxChartMixed1.SelectedIndex = this.fchart.Mixed1;
            this.comboBoxChartMixed2.SelectedIndex = this.fchart.Mixed2;
            this.comboBoxChartMixed3.SelectedIndex = this.fchart.Mixed3;
            this.comboBoxChartMixed4.SelectedIndex = this.fchart.Mixed4;
            this.comboBoxChartMixed5.SelectedIndex = this.fchart.Mixed5;

            switch (this.fchart.ChartType)
            {
                case ChartType.Bar: this.comboBoxChartType.SelectedIndex = 0; break;
                case ChartType.Pie: this.comboBoxChartType.SelectedIndex = 1; break;
                case ChartType.Zline: this.comboBoxChartType.SelectedIndex = 2; break;
                case ChartType.Ring: this.comboBoxChartType.SelectedIndex = 3; break;

                case ChartType.Dashboard: this.comboBoxChartType.SelectedIndex = 4; break;
                case ChartType.Dev_Bar: this.comboBoxChartType.SelectedIndex = 5; break;
                case ChartType.Dev_BarStacked: this.comboBoxChartType.SelectedIndex = 6; break;
                case ChartType.Dev_BarStacked100: this.comboBoxChartType.SelectedIndex = 7; break;

                case ChartType.Dev_Line: this.comboBoxChartType.SelectedIndex = 8; break;
                case ChartType.Dev_StepLine: this.comboBoxChartType.SelectedIndex = 9; break;
                case ChartType.Dev_Spline: this.comboBoxChartType.SelectedIndex = 10; break;
                case ChartType.Dev_Point: this.comboBoxChartType.SelectedIndex = 11; break;
                case ChartType.Dev_Bubble: this.comboBoxChartType.SelectedIndex = 12; break;
                case ChartType.Dev_Pie: this.comboBoxChartType.SelectedIndex = 13; break;
                case ChartType.Dev_Doughnut: this.comboBoxChartType.SelectedIndex = 14; break;
                case ChartType.Dev_Funnel: this.comboBoxChartType.SelectedIndex = 15; break;
                case ChartType.Dev_Area: this.comboBoxChartType.SelectedIndex = 16; break;
                case ChartType.Dev_SplineArea: this.comboBoxChartType.SelectedIndex = 17; break;
                case ChartType.Dev_Radar: this.comboBoxChartType.SelectedIndex = 18; break;
                case ChartType.Dev_RadarLine: this.comboBoxChartType.SelectedIndex = 19; break;
                case ChartType.Dev_RadarArea: this.comboBoxChartType.SelectedIndex = 20; break;
                case ChartType.Dev_Mixed: this.comboBoxChartType.SelectedIndex = 21; break;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public System.Drawing.Image GetImage(string strUrl)
        {
            try
            {
                System.IO.Stream st = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(strUrl);
                System.Drawing.Image imageResult;
                using (System.Drawing.Image tmpImage = System.Drawing.Image.FromStream(st))
                {
                    imageResult = new System.Drawing.Bitmap(tmpImage);
                }
                st.Close();
                return imageResult;
            }
            catch
            {
                return null;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartProperties));
            this.checkDisplayX = new System.Windows.Forms.CheckBox();
            this.checkDisplayY = new System.Windows.Forms.CheckBox();
            this.checkDisplayValue = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.button1 = new System.Windows.Forms.Button();
            this.panelChartBackColor = new System.Windows.Forms.Panel();
            this.checkDisplayYLine = new System.Windows.Forms.CheckBox();
            this.checkDisplayXLine = new System.Windows.Forms.CheckBox();
            this.checkDisplayTl = new System.Windows.Forms.CheckBox();
            this.checkDisplayLegendBottom = new System.Windows.Forms.CheckBox();
            this.checkDisplayHorizontal = new System.Windows.Forms.CheckBox();
            this.checkDisplay3D = new System.Windows.Forms.CheckBox();
            this.multipleAxisY = new System.Windows.Forms.CheckBox();
            this.buttonYData = new System.Windows.Forms.Button();
            this.buttonXData = new System.Windows.Forms.Button();
            this.buttonWeightData = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancle = new System.Windows.Forms.Button();
            this.comboBoxChartType = new System.Windows.Forms.ComboBox();
            this.comboBoxChartPalette = new System.Windows.Forms.ComboBox();
            this.comboBoxChartMixed1 = new System.Windows.Forms.ComboBox();
            this.comboBoxChartMixed2 = new System.Windows.Forms.ComboBox();
            this.comboBoxChartMixed3 = new System.Windows.Forms.ComboBox();
            this.comboBoxChartMixed4 = new System.Windows.Forms.ComboBox();
            this.comboBoxChartMixed5 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonColumnName = new System.Windows.Forms.Button();
            this.buttonName = new System.Windows.Forms.Button();
            this.labelColumnName = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtY = new System.Windows.Forms.TextBox();
            this.btnSum = new System.Windows.Forms.Button();
            this.lblSumName = new System.Windows.Forms.Label();
            this.txtYcount = new System.Windows.Forms.TextBox();
            this.txtXcount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // checkDisplayX
            // 
            resources.ApplyResources(this.checkDisplayX, "checkDisplayX");
            this.checkDisplayX.Name = "checkDisplayX";
            // 
            // checkDisplayY
            // 
            resources.ApplyResources(this.checkDisplayY, "checkDisplayY");
            this.checkDisplayY.Name = "checkDisplayY";
            // 
            // checkDisplayValue
            // 
            resources.ApplyResources(this.checkDisplayValue, "checkDisplayValue");
            this.checkDisplayValue.Name = "checkDisplayValue";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panelChartBackColor
            // 
            resources.ApplyResources(this.panelChartBackColor, "panelChartBackColor");
            this.panelChartBackColor.Name = "panelChartBackColor";
            // 
            // checkDisplayYLine
            // 
            resources.ApplyResources(this.checkDisplayYLine, "checkDisplayYLine");
            this.checkDisplayYLine.Name = "checkDisplayYLine";
            // 
            // checkDisplayXLine
            // 
            resources.ApplyResources(this.checkDisplayXLine, "checkDisplayXLine");
            this.checkDisplayXLine.Name = "checkDisplayXLine";
            // 
            // checkDisplayTl
            // 
            resources.ApplyResources(this.checkDisplayTl, "checkDisplayTl");
            this.checkDisplayTl.Name = "checkDisplayTl";
            // 
            // checkDisplayLegendBottom
            // 
            resources.ApplyResources(this.checkDisplayLegendBottom, "checkDisplayLegendBottom");
            this.checkDisplayLegendBottom.Name = "checkDisplayLegendBottom";
            // 
            // checkDisplayHorizontal
            // 
            resources.ApplyResources(this.checkDisplayHorizontal, "checkDisplayHorizontal");
            this.checkDisplayHorizontal.Name = "checkDisplayHorizontal";
            // 
            // checkDisplay3D
            // 
            resources.ApplyResources(this.checkDisplay3D, "checkDisplay3D");
            this.checkDisplay3D.Name = "checkDisplay3D";
            // 
            // multipleAxisY
            // 
            resources.ApplyResources(this.multipleAxisY, "multipleAxisY");
            this.multipleAxisY.Name = "multipleAxisY";
            // 
            // buttonYData
            // 
            this.buttonYData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            resources.ApplyResources(this.buttonYData, "buttonYData");
            this.buttonYData.Name = "buttonYData";
            this.buttonYData.UseVisualStyleBackColor = false;
            this.buttonYData.Click += new System.EventHandler(this.buttonYData_Click);
            // 
            // buttonXData
            // 
            this.buttonXData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            resources.ApplyResources(this.buttonXData, "buttonXData");
            this.buttonXData.Name = "buttonXData";
            this.buttonXData.UseVisualStyleBackColor = false;
            this.buttonXData.Click += new System.EventHandler(this.buttonXData_Click);
            // 
            // buttonWeightData
            // 
            this.buttonWeightData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            resources.ApplyResources(this.buttonWeightData, "buttonWeightData");
            this.buttonWeightData.Name = "buttonWeightData";
            this.buttonWeightData.UseVisualStyleBackColor = false;
            this.buttonWeightData.Click += new System.EventHandler(this.buttonWeightData_Click);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = false;
            // 
            // buttonCancle
            // 
            resources.ApplyResources(this.buttonCancle, "buttonCancle");
            this.buttonCancle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancle.Name = "buttonCancle";
            this.buttonCancle.UseVisualStyleBackColor = false;
            // 
            // comboBoxChartType
            // 
            this.comboBoxChartType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.comboBoxChartType.DisplayMember = "1";
            this.comboBoxChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxChartType, "comboBoxChartType");
            this.comboBoxChartType.Items.AddRange(new object[] {
            resources.GetString("comboBoxChartType.Items"),
            resources.GetString("comboBoxChartType.Items1"),
            resources.GetString("comboBoxChartType.Items2"),
            resources.GetString("comboBoxChartType.Items3"),
            resources.GetString("comboBoxChartType.Items4"),
            resources.GetString("comboBoxChartType.Items5"),
            resources.GetString("comboBoxChartType.Items6"),
            resources.GetString("comboBoxChartType.Items7"),
            resources.GetString("comboBoxChartType.Items8"),
            resources.GetString("comboBoxChartType.Items9"),
            resources.GetString("comboBoxChartType.Items10"),
            resources.GetString("comboBoxChartType.Items11"),
            resources.GetString("comboBoxChartType.Items12"),
            resources.GetString("comboBoxChartType.Items13"),
            resources.GetString("comboBoxChartType.Items14"),
            resources.GetString("comboBoxChartType.Items15"),
            resources.GetString("comboBoxChartType.Items16"),
            resources.GetString("comboBoxChartType.Items17"),
            resources.GetString("comboBoxChartType.Items18"),
            resources.GetString("comboBoxChartType.Items19"),
            resources.GetString("comboBoxChartType.Items20"),
            resources.GetString("comboBoxChartType.Items21")});
            this.comboBoxChartType.Name = "comboBoxChartType";
            this.comboBoxChartType.ValueMember = "1";
            this.comboBoxChartType.SelectedIndexChanged += new System.EventHandler(this.comboBoxChartType_SelectedIndexChanged);
            // 
            // comboBoxChartPalette
            // 
            this.comboBoxChartPalette.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.comboBoxChartPalette.DisplayMember = "1";
            this.comboBoxChartPalette.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxChartPalette, "comboBoxChartPalette");
            this.comboBoxChartPalette.Name = "comboBoxChartPalette";
            this.comboBoxChartPalette.ValueMember = "1";
            // 
            // comboBoxChartMixed1
            // 
            resources.ApplyResources(this.comboBoxChartMixed1, "comboBoxChartMixed1");
            this.comboBoxChartMixed1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.comboBoxChartMixed1.DisplayMember = "1";
            this.comboBoxChartMixed1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChartMixed1.Items.AddRange(new object[] {
            resources.GetString("comboBoxChartMixed1.Items"),
            resources.GetString("comboBoxChartMixed1.Items1"),
            resources.GetString("comboBoxChartMixed1.Items2")});
            this.comboBoxChartMixed1.Name = "comboBoxChartMixed1";
            this.comboBoxChartMixed1.ValueMember = "1";
            // 
            // comboBoxChartMixed2
            // 
            resources.ApplyResources(this.comboBoxChartMixed2, "comboBoxChartMixed2");
            this.comboBoxChartMixed2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.comboBoxChartMixed2.DisplayMember = "1";
            this.comboBoxChartMixed2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChartMixed2.Items.AddRange(new object[] {
            resources.GetString("comboBoxChartMixed2.Items"),
            resources.GetString("comboBoxChartMixed2.Items1"),
            resources.GetString("comboBoxChartMixed2.Items2")});
            this.comboBoxChartMixed2.Name = "comboBoxChartMixed2";
            this.comboBoxChartMixed2.ValueMember = "1";
            // 
            // comboBoxChartMixed3
            // 
            resources.ApplyResources(this.comboBoxChartMixed3, "comboBoxChartMixed3");
            this.comboBoxChartMixed3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.comboBoxChartMixed3.DisplayMember = "1";
            this.comboBoxChartMixed3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChartMixed3.Items.AddRange(new object[] {
            resources.GetString("comboBoxChartMixed3.Items"),
            resources.GetString("comboBoxChartMixed3.Items1"),
            resources.GetString("comboBoxChartMixed3.Items2")});
            this.comboBoxChartMixed3.Name = "comboBoxChartMixed3";
            this.comboBoxChartMixed3.ValueMember = "1";
            // 
            // comboBoxChartMixed4
            // 
            resources.ApplyResources(this.comboBoxChartMixed4, "comboBoxChartMixed4");
            this.comboBoxChartMixed4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.comboBoxChartMixed4.DisplayMember = "1";
            this.comboBoxChartMixed4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChartMixed4.Items.AddRange(new object[] {
            resources.GetString("comboBoxChartMixed4.Items"),
            resources.GetString("comboBoxChartMixed4.Items1"),
            resources.GetString("comboBoxChartMixed4.Items2")});
            this.comboBoxChartMixed4.Name = "comboBoxChartMixed4";
            this.comboBoxChartMixed4.ValueMember = "1";
            // 
            // comboBoxChartMixed5
            // 
            resources.ApplyResources(this.comboBoxChartMixed5, "comboBoxChartMixed5");
            this.comboBoxChartMixed5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.comboBoxChartMixed5.DisplayMember = "1";
            this.comboBoxChartMixed5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChartMixed5.Items.AddRange(new object[] {
            resources.GetString("comboBoxChartMixed5.Items"),
            resources.GetString("comboBoxChartMixed5.Items1"),
            resources.GetString("comboBoxChartMixed5.Items2")});
            this.comboBoxChartMixed5.Name = "comboBoxChartMixed5";
            this.comboBoxChartMixed5.ValueMember = "1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonColumnName
            // 
            this.buttonColumnName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            resources.ApplyResources(this.buttonColumnName, "buttonColumnName");
            this.buttonColumnName.Name = "buttonColumnName";
            this.buttonColumnName.UseVisualStyleBackColor = false;
            this.buttonColumnName.Click += new System.EventHandler(this.buttonColumnName_Click);
            // 
            // buttonName
            // 
            resources.ApplyResources(this.buttonName, "buttonName");
            this.buttonName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.buttonName.Name = "buttonName";
            this.buttonName.UseVisualStyleBackColor = false;
            this.buttonName.Click += new System.EventHandler(this.buttonName_Click);
            // 
            // labelColumnName
            // 
            resources.ApplyResources(this.labelColumnName, "labelColumnName");
            this.labelColumnName.Name = "labelColumnName";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Name = "label4";
            // 
            // txtY
            // 
            this.txtY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.txtY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtY, "txtY");
            this.txtY.Name = "txtY";
            // 
            // btnSum
            // 
            this.btnSum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            resources.ApplyResources(this.btnSum, "btnSum");
            this.btnSum.Name = "btnSum";
            this.btnSum.UseVisualStyleBackColor = false;
            this.btnSum.Click += new System.EventHandler(this.btnSum_Click);
            // 
            // lblSumName
            // 
            resources.ApplyResources(this.lblSumName, "lblSumName");
            this.lblSumName.Name = "lblSumName";
            // 
            // txtYcount
            // 
            this.txtYcount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.txtYcount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtYcount, "txtYcount");
            this.txtYcount.Name = "txtYcount";
            // 
            // txtXcount
            // 
            this.txtXcount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(248)))));
            this.txtXcount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtXcount, "txtXcount");
            this.txtXcount.Name = "txtXcount";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(219)))), ((int)(((byte)(229)))));
            this.panel1.Controls.Add(this.comboBoxChartMixed1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.multipleAxisY);
            this.panel1.Controls.Add(this.txtYcount);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.txtXcount);
            this.panel1.Controls.Add(this.buttonOk);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.lblSumName);
            this.panel1.Controls.Add(this.buttonCancle);
            this.panel1.Controls.Add(this.btnSum);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtY);
            this.panel1.Controls.Add(this.comboBoxChartMixed5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.labelName);
            this.panel1.Controls.Add(this.comboBoxChartMixed4);
            this.panel1.Controls.Add(this.labelColumnName);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.buttonName);
            this.panel1.Controls.Add(this.comboBoxChartMixed3);
            this.panel1.Controls.Add(this.buttonColumnName);
            this.panel1.Controls.Add(this.comboBoxChartMixed2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.comboBoxChartType);
            this.panel1.Controls.Add(this.comboBoxChartPalette);
            this.panel1.Controls.Add(this.checkDisplayX);
            this.panel1.Controls.Add(this.buttonWeightData);
            this.panel1.Controls.Add(this.checkDisplayY);
            this.panel1.Controls.Add(this.buttonXData);
            this.panel1.Controls.Add(this.checkDisplayValue);
            this.panel1.Controls.Add(this.buttonYData);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.checkDisplayTl);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.checkDisplayLegendBottom);
            this.panel1.Controls.Add(this.panelChartBackColor);
            this.panel1.Controls.Add(this.checkDisplayHorizontal);
            this.panel1.Controls.Add(this.checkDisplayXLine);
            this.panel1.Controls.Add(this.checkDisplay3D);
            this.panel1.Controls.Add(this.checkDisplayYLine);
            this.panel1.Name = "panel1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Base.Nurse.Report.Properties.Resources.ltbg;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Name = "label14";
            // 
            // picClose
            // 
            resources.ApplyResources(this.picClose, "picClose");
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.Image = global::Base.Nurse.Report.Properties.Resources.biclose;
            this.picClose.Name = "picClose";
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // ChartProperties
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(77)))), ((int)(((byte)(96)))));
            this.CancelButton = this.buttonCancle;
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChartProperties";
            this.Opacity = 0.99D;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChartProperties_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChartProperties_MouseMove);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private void comboBoxChartPalette_DrawItem(object sender, DrawItemEventArgs e)
        {
            if ((e.State & DrawItemState.Selected) != 0)
            {
                LinearGradientBrush MyBrush = new LinearGradientBrush(e.Bounds,
                    Color.FromArgb(255, 251, 237), Color.FromArgb(255, 236, 181),
                    LinearGradientMode.Vertical);

                Rectangle BackRectangle = new Rectangle(3, e.Bounds.Y, e.Bounds.Width - 5, e.Bounds.Height - 2);
                e.Graphics.FillRectangle(MyBrush, BackRectangle);

                Pen MyPen = new Pen(Color.FromArgb(229, 195, 101));
                e.Graphics.DrawRectangle(MyPen, BackRectangle);
            }
            else
            {
                SolidBrush oSolidBrush = new SolidBrush(Color.FromArgb(217, 223, 230));
                e.Graphics.FillRectangle(oSolidBrush, e.Bounds);
            }

            MyItem aItem = (MyItem)this.comboBoxChartPalette.Items[e.Index];

            System.Drawing.Image img = aItem.Img;        // 先获得一个Image
            Rectangle imageRectangle = new Rectangle(12, e.Bounds.Y, 237, 20);
            e.Graphics.DrawImage(img, imageRectangle);         // 画图

            // 接着画文字
            Rectangle textRectangle = new Rectangle(imageRectangle.Right, imageRectangle.Y, e.Bounds.Width - imageRectangle.Width, e.Bounds.Height - 2);
            string s = this.comboBoxChartPalette.Items[e.Index].ToString();
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;             // 垂直居中
            e.Graphics.DrawString(s, new Font("宋体", 12), Brushes.Black, textRectangle, format);
        }


        public static bool Execute(Report report, Chart chart)
        {
            ChartProperties form = new ChartProperties(report, chart);
            form.labelColumnName.Text = chart.ReportColumnName;
            form.labelName.Text = chart.ReportName;
            form.lblSumName.Text = chart.ReportSumColumnName;

            if (form.ShowDialog() == DialogResult.OK)
            {
                chart.DisplayYline = form.checkDisplayYLine.Checked;
                chart.DisplayXline = form.checkDisplayXLine.Checked;
                chart.DisplayLegend = form.checkDisplayTl.Checked;
                chart.DisplayLegendBottom = form.checkDisplayLegendBottom.Checked;
                chart.DisplayHorizontal = form.checkDisplayHorizontal.Checked;
                chart.Display3D = form.checkDisplay3D.Checked;
                chart.MultipleAxisY = form.multipleAxisY.Checked;
                chart.DisplayValue = form.checkDisplayValue.Checked;
                chart.DisplayXcol = form.checkDisplayX.Checked;
                chart.DisplayYcol = form.checkDisplayY.Checked;
                chart.DrawBackColor = form.panelChartBackColor.BackColor;
                int y = 0;
                int.TryParse(form.txtY.Text, out y);
                chart.PointY = y;

                int yCount = 10;
                if (!int.TryParse(form.txtYcount.Text, out yCount)) yCount = 10;

                int xCount = 10;
                if (!int.TryParse(form.txtXcount.Text, out xCount)) xCount = 10;

                chart.PointYcount = yCount;
                chart.PointXcount = xCount;
                chart.ChartPalette = form.comboBoxChartPalette.SelectedItem.ToString();
                chart.ChartPaletteIndex = form.comboBoxChartPalette.SelectedIndex;
                chart.Mixed1 = form.comboBoxChartMixed1.SelectedIndex;
                chart.Mixed2 = form.comboBoxChartMixed2.SelectedIndex;
                chart.Mixed3 = form.comboBoxChartMixed3.SelectedIndex;
                chart.Mixed4 = form.comboBoxChartMixed4.SelectedIndex;
                chart.Mixed5 = form.comboBoxChartMixed5.SelectedIndex;
                switch (form.comboBoxChartType.SelectedIndex)
                {
                    case 0: chart.ChartType = ChartType.Bar; break;
                    case 1: chart.ChartType = ChartType.Pie; break;
                    case 2: chart.ChartType = ChartType.Zline; break;
                    case 3: chart.ChartType = ChartType.Ring; break;

                    case 4: chart.ChartType = ChartType.Dashboard; break;
                    case 5: chart.ChartType = ChartType.Dev_Bar; break;
                    case 6: chart.ChartType = ChartType.Dev_BarStacked; break;
                    case 7: chart.ChartType = ChartType.Dev_BarStacked100; break;

                    case 8: chart.ChartType = ChartType.Dev_Line; break;
                    case 9: chart.ChartType = ChartType.Dev_StepLine; break;
                    case 10: chart.ChartType = ChartType.Dev_Spline; break;
                    case 11: chart.ChartType = ChartType.Dev_Point; break;
                    case 12: chart.ChartType = ChartType.Dev_Bubble; break;
                    case 13: chart.ChartType = ChartType.Dev_Pie; break;
                    case 14: chart.ChartType = ChartType.Dev_Doughnut; break;
                    case 15: chart.ChartType = ChartType.Dev_Funnel; break;
                    case 16: chart.ChartType = ChartType.Dev_Area; break;

                    case 17: chart.ChartType = ChartType.Dev_SplineArea; break;
                    case 18: chart.ChartType = ChartType.Dev_Radar; break;
                    case 19: chart.ChartType = ChartType.Dev_RadarLine; break;
                    case 20: chart.ChartType = ChartType.Dev_RadarArea; break;
                    case 21: chart.ChartType = ChartType.Dev_Mixed; break;
                }

                return true;
            }
            return false;
        }

        private void buttonYData_Click(object sender, System.EventArgs e)
        {
            System.Collections.ArrayList tmpYColumns;
            IDataTable tmpDataTable;
            IDataTable tmpXdataTable = null;

            if (fchart.XColumn != null)
            {
                tmpXdataTable = fchart.XColumn.DataTable();
            }

            if (SelectFieldsForm.Execute(this.fchart.Report, fchart.YColumns, tmpXdataTable, out tmpYColumns, out tmpDataTable))
            {
                fchart.YColumns = tmpYColumns;
            }
        }

        private void buttonXData_Click(object sender, System.EventArgs e)
        {
            if (this.fchart != null)
            {
                IColumn tmpColumn;
                if (SelectFieldForm.Execute(this.fchart.Report, this.fchart.XColumn, out tmpColumn))
                {
                    this.fchart.XColumn = tmpColumn;
                    this.fchart.Invalidate();
                }
            }
        }

        private void buttonWeightData_Click(object sender, System.EventArgs e)
        {
            if (this.fchart != null)
            {
                IColumn tmpColumn;
                if (SelectFieldForm.Execute(this.fchart.Report, this.fchart.WeightColumn, out tmpColumn))
                {
                    this.fchart.WeightColumn = tmpColumn;
                    this.fchart.Invalidate();
                }
            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.panelChartBackColor.BackColor = colorDialog1.Color;
            }
        }

        private void buttonColumnName_Click(object sender, System.EventArgs e)
        {
            if (this.fchart != null)
            {
                IColumn tmpColumn;
                if (SelectFieldForm.Execute(this.fchart.Report, this.fchart.XColumn, out tmpColumn))
                {
                    fchart.ReportColumnName = tmpColumn.ColumnName();
                    this.labelColumnName.Text = tmpColumn.ColumnName();
                    this.fchart.Invalidate();
                }
            }
        }

        private void buttonName_Click(object sender, System.EventArgs e)
        {
            if (this.fchart != null)
            {
                IColumn tmpColumn;
                if (SelectFieldForm.Execute(this.fchart.Report, this.fchart.ReportInfo, out tmpColumn))
                {
                    this.fchart.ReportName = tmpColumn.ColumnName();
                    this.labelName.Text = tmpColumn.ColumnName();
                    this.fchart.ReportInfo = tmpColumn;
                    this.fchart.Invalidate();
                }
            }
        }

        private void btnSum_Click(object sender, EventArgs e)
        {
            if (this.fchart != null)
            {
                IColumn tmpColumn;
                if (SelectFieldForm.Execute(this.fchart.Report, this.fchart.ReportInfo, out tmpColumn))
                {
                    this.fchart.ReportSumColumnName = tmpColumn.ColumnName();
                    this.lblSumName.Text = tmpColumn.ColumnName();
                    this.fchart.ReportInfo = tmpColumn;
                    this.fchart.Invalidate();
                }
            }
        }

        private void comboBoxChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxChartType.SelectedIndex == 12)
                buttonWeightData.Visible = true;
            else
                buttonWeightData.Visible = false;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private Point mPoint = new Point();

        private void ChartProperties_MouseDown(object sender, MouseEventArgs e)
        {
            mPoint.X = e.X;
            mPoint.Y = e.Y;
        }

        private void ChartProperties_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Point mp = Control.MousePosition;
                mp.Offset(-mPoint.X, -mPoint.Y);
                this.Location = mp;
            }
        }


        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            mPoint.X = e.X;
            mPoint.Y = e.Y;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Point mp = Control.MousePosition;
                mp.Offset(-mPoint.X, -mPoint.Y);
                this.Location = mp;
            }
        }

        #region Nested type: MyItem

        public class MyItem
        {
            public System.Drawing.Image Img;
            private string Text;

            public MyItem(string text, System.Drawing.Image img)
            {
                this.Text = text;
                this.Img = img;
            }

            public override string ToString()
            {
                return this.Text;
            }
        }
        #endregion
    }
}
