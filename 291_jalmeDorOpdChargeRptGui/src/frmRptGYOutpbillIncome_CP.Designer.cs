namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmRptGYOutpbillIncome_CP
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        internal PinkieControls.ButtonXP m_cmdOutExcel;
        internal PinkieControls.ButtonXP m_cmdPreview;
        internal PinkieControls.ButtonXP m_cmdPrint;
        internal PinkieControls.ButtonXP m_cmdQuery;
        public System.Windows.Forms.DateTimePicker m_dateTimePickerEnd;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker m_dateTimePickerBegin;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TabControl tbcRpt;
        private System.Windows.Forms.TabPage tabPage2;
        internal Sybase.DataWindow.DataWindowControl dw_2;
        internal System.Windows.Forms.TabPage tabPage3;
        internal Sybase.DataWindow.DataWindowControl dw_3;
        private System.Windows.Forms.TabPage tabPage1;
        internal Sybase.DataWindow.DataWindowControl dw_1;
        private System.Windows.Forms.TabPage tabPage4;
        internal Sybase.DataWindow.DataWindowControl dw_4;
        internal PinkieControls.ButtonXP btnClose;
        private System.Windows.Forms.TabPage tabPage5;
        internal Sybase.DataWindow.DataWindowControl dw_5;
        internal PinkieControls.ButtonXP cmdSave;
        private System.Windows.Forms.CheckBox chkHistory;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox m_cmbType;
        internal System.Windows.Forms.Label label6;
        internal PinkieControls.ButtonXP btnSelectA;
        internal PinkieControls.ButtonXP buttonXP1;
        internal PinkieControls.ButtonXP btnExcel;
        internal jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected cmbHjalririaType;
        internal System.Windows.Forms.WebBrowser webBrowser1;
        internal System.Windows.Forms.WebBrowser webBrowser3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbHjalririaType = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.label6 = new System.Windows.Forms.Label();
            this.m_cmbType = new System.Windows.Forms.ComboBox();
            this.chkHistory = new System.Windows.Forms.CheckBox();
            this.cmdSave = new PinkieControls.ButtonXP();
            this.btnClose = new PinkieControls.ButtonXP();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.m_dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.m_dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelectA = new PinkieControls.ButtonXP();
            this.m_cmdOutExcel = new PinkieControls.ButtonXP();
            this.m_cmdPreview = new PinkieControls.ButtonXP();
            this.btnExcel = new PinkieControls.ButtonXP();
            this.buttonXP1 = new PinkieControls.ButtonXP();
            this.tbcRpt = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dw_2 = new Sybase.DataWindow.DataWindowControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dw_3 = new Sybase.DataWindow.DataWindowControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dw_4 = new Sybase.DataWindow.DataWindowControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dw_5 = new Sybase.DataWindow.DataWindowControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.webBrowser3 = new System.Windows.Forms.WebBrowser();
            this.groupBox1.SuspendLayout();
            this.tbcRpt.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbHjalririaType);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.m_cmbType);
            this.groupBox1.Controls.Add(this.chkHistory);
            this.groupBox1.Controls.Add(this.cmdSave);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.m_cmdPrint);
            this.groupBox1.Controls.Add(this.m_cmdQuery);
            this.groupBox1.Controls.Add(this.m_dateTimePickerEnd);
            this.groupBox1.Controls.Add(this.m_dateTimePickerBegin);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnSelectA);
            this.groupBox1.Controls.Add(this.m_cmdOutExcel);
            this.groupBox1.Controls.Add(this.m_cmdPreview);
            this.groupBox1.Controls.Add(this.btnExcel);
            this.groupBox1.Controls.Add(this.buttonXP1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 45);
            this.groupBox1.TabIndex = 94;
            this.groupBox1.TabStop = false;
            // 
            // cmbHjalririaType
            // 
            this.cmbHjalririaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHjalririaType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbHjalririaType.FormattingEnabled = true;
            this.cmbHjalririaType.Location = new System.Drawing.Point(45, 14);
            this.cmbHjalririaType.Name = "cmbHjalririaType";
            this.cmbHjalririaType.SelectedHjalririaId = "";
            this.cmbHjalririaType.SelectedHjalririaName = "";
            this.cmbHjalririaType.Size = new System.Drawing.Size(136, 22);
            this.cmbHjalririaType.TabIndex = 109;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(2, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 14);
            this.label6.TabIndex = 105;
            this.label6.Text = "医院:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cmbType
            // 
            this.m_cmbType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmbType.FormattingEnabled = true;
            this.m_cmbType.Items.AddRange(new object[] {
            "全院",
            "门诊",
            "住院"});
            this.m_cmbType.Location = new System.Drawing.Point(555, 14);
            this.m_cmbType.Name = "m_cmbType";
            this.m_cmbType.Size = new System.Drawing.Size(60, 22);
            this.m_cmbType.TabIndex = 103;
            this.m_cmbType.Text = "全院";
            // 
            // chkHistory
            // 
            this.chkHistory.AutoSize = true;
            this.chkHistory.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkHistory.Location = new System.Drawing.Point(495, 17);
            this.chkHistory.Name = "chkHistory";
            this.chkHistory.Size = new System.Drawing.Size(54, 18);
            this.chkHistory.TabIndex = 102;
            this.chkHistory.Text = "历史";
            this.chkHistory.UseVisualStyleBackColor = true;
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.cmdSave.DefaultScheme = true;
            this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdSave.Hint = "";
            this.cmdSave.Location = new System.Drawing.Point(624, 10);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.cmdSave.Size = new System.Drawing.Size(62, 30);
            this.cmdSave.TabIndex = 101;
            this.cmdSave.Text = "保存";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.btnClose.DefaultScheme = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Hint = "";
            this.btnClose.Location = new System.Drawing.Point(957, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnClose.Size = new System.Drawing.Size(64, 30);
            this.btnClose.TabIndex = 100;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point(891, 10);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size(64, 30);
            this.m_cmdPrint.TabIndex = 98;
            this.m_cmdPrint.Text = "打印(&P)";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new System.Drawing.Point(695, 10);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new System.Drawing.Size(62, 30);
            this.m_cmdQuery.TabIndex = 96;
            this.m_cmdQuery.Text = "查询(&S)";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_dateTimePickerEnd
            // 
            this.m_dateTimePickerEnd.CustomFormat = "yyyy年MM月dd日";
            this.m_dateTimePickerEnd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerEnd.Location = new System.Drawing.Point(370, 14);
            this.m_dateTimePickerEnd.Name = "m_dateTimePickerEnd";
            this.m_dateTimePickerEnd.Size = new System.Drawing.Size(119, 23);
            this.m_dateTimePickerEnd.TabIndex = 20;
            // 
            // m_dateTimePickerBegin
            // 
            this.m_dateTimePickerBegin.CustomFormat = "yyyy年MM月dd日";
            this.m_dateTimePickerBegin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dateTimePickerBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerBegin.Location = new System.Drawing.Point(231, 14);
            this.m_dateTimePickerBegin.Name = "m_dateTimePickerBegin";
            this.m_dateTimePickerBegin.Size = new System.Drawing.Size(119, 23);
            this.m_dateTimePickerBegin.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(185, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "时 间: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(349, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "至";
            // 
            // btnSelectA
            // 
            this.btnSelectA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectA.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.btnSelectA.DefaultScheme = true;
            this.btnSelectA.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectA.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectA.Hint = "";
            this.btnSelectA.Location = new System.Drawing.Point(657, 10);
            this.btnSelectA.Name = "btnSelectA";
            this.btnSelectA.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnSelectA.Size = new System.Drawing.Size(62, 30);
            this.btnSelectA.TabIndex = 106;
            this.btnSelectA.Text = "查询(&S)";
            this.btnSelectA.Visible = false;
            this.btnSelectA.Click += new System.EventHandler(this.btnSelectA_Click);
            // 
            // m_cmdOutExcel
            // 
            this.m_cmdOutExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdOutExcel.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.m_cmdOutExcel.DefaultScheme = true;
            this.m_cmdOutExcel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOutExcel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOutExcel.Hint = "";
            this.m_cmdOutExcel.Location = new System.Drawing.Point(825, 10);
            this.m_cmdOutExcel.Name = "m_cmdOutExcel";
            this.m_cmdOutExcel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOutExcel.Size = new System.Drawing.Size(64, 30);
            this.m_cmdOutExcel.TabIndex = 99;
            this.m_cmdOutExcel.Text = "导出(&E)";
            this.m_cmdOutExcel.Click += new System.EventHandler(this.m_cmdOutExcel_Click);
            // 
            // m_cmdPreview
            // 
            this.m_cmdPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPreview.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.m_cmdPreview.DefaultScheme = true;
            this.m_cmdPreview.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdPreview.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPreview.Hint = "";
            this.m_cmdPreview.Location = new System.Drawing.Point(759, 10);
            this.m_cmdPreview.Name = "m_cmdPreview";
            this.m_cmdPreview.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPreview.Size = new System.Drawing.Size(64, 30);
            this.m_cmdPreview.TabIndex = 97;
            this.m_cmdPreview.Text = "预览(&V)";
            this.m_cmdPreview.Click += new System.EventHandler(this.m_cmdPreview_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcel.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.btnExcel.DefaultScheme = true;
            this.btnExcel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExcel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExcel.Hint = "";
            this.btnExcel.Location = new System.Drawing.Point(729, 10);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnExcel.Size = new System.Drawing.Size(64, 30);
            this.btnExcel.TabIndex = 108;
            this.btnExcel.Text = "导出(&E)";
            this.btnExcel.Visible = false;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // buttonXP1
            // 
            this.buttonXP1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.buttonXP1.DefaultScheme = true;
            this.buttonXP1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXP1.Hint = "";
            this.buttonXP1.Location = new System.Drawing.Point(803, 10);
            this.buttonXP1.Name = "buttonXP1";
            this.buttonXP1.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXP1.Size = new System.Drawing.Size(64, 30);
            this.buttonXP1.TabIndex = 107;
            this.buttonXP1.Text = "关闭(&C)";
            this.buttonXP1.Visible = false;
            this.buttonXP1.Click += new System.EventHandler(this.buttonXP1_Click);
            // 
            // tbcRpt
            // 
            this.tbcRpt.Controls.Add(this.tabPage1);
            this.tbcRpt.Controls.Add(this.tabPage2);
            this.tbcRpt.Controls.Add(this.tabPage3);
            this.tbcRpt.Controls.Add(this.tabPage4);
            this.tbcRpt.Controls.Add(this.tabPage5);
            this.tbcRpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcRpt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbcRpt.Location = new System.Drawing.Point(0, 0);
            this.tbcRpt.Name = "tbcRpt";
            this.tbcRpt.SelectedIndex = 0;
            this.tbcRpt.Size = new System.Drawing.Size(1028, 484);
            this.tbcRpt.TabIndex = 95;
            this.tbcRpt.SelectedIndexChanged += new System.EventHandler(this.tbcRpt_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.webBrowser1);
            this.tabPage1.Controls.Add(this.dw_1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1020, 456);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Tag = "0";
            this.tabPage1.Text = "1、经济收入统计报表（门诊二）";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dw_1
            // 
            this.dw_1.DataWindowObject = "";
            this.dw_1.LibraryList = "";
            this.dw_1.Location = new System.Drawing.Point(0, 0);
            this.dw_1.Name = "dw_1";
            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dw_1.Size = new System.Drawing.Size(220, 135);
            this.dw_1.TabIndex = 3;
            this.dw_1.Text = "dataWindowControl1";
            this.dw_1.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dw_2);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1020, 456);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "1";
            this.tabPage2.Text = "2、医生门诊收入统计表";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dw_2
            // 
            this.dw_2.DataWindowObject = "";
            this.dw_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dw_2.LibraryList = "";
            this.dw_2.Location = new System.Drawing.Point(3, 3);
            this.dw_2.Name = "dw_2";
            this.dw_2.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dw_2.Size = new System.Drawing.Size(1014, 450);
            this.dw_2.TabIndex = 1;
            this.dw_2.Text = "dataWindowControl2";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.webBrowser3);
            this.tabPage3.Controls.Add(this.dw_3);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1020, 456);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "2";
            this.tabPage3.Text = "科室门诊收入统计表(按医生)";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dw_3
            // 
            this.dw_3.DataWindowObject = "";
            this.dw_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dw_3.LibraryList = "";
            this.dw_3.Location = new System.Drawing.Point(0, 0);
            this.dw_3.Name = "dw_3";
            this.dw_3.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dw_3.Size = new System.Drawing.Size(1020, 456);
            this.dw_3.TabIndex = 2;
            this.dw_3.Text = "dataWindowControl3";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dw_4);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1020, 456);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Tag = "3";
            this.tabPage4.Text = "科室门诊收入统计表(按科室)";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dw_4
            // 
            this.dw_4.DataWindowObject = "";
            this.dw_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dw_4.LibraryList = "";
            this.dw_4.Location = new System.Drawing.Point(0, 0);
            this.dw_4.Name = "dw_4";
            this.dw_4.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dw_4.Size = new System.Drawing.Size(1020, 456);
            this.dw_4.TabIndex = 4;
            this.dw_4.Text = "dataWindowControl4";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dw_5);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1020, 456);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Tag = "4";
            this.tabPage5.Text = "专业组门诊收入统计表(按专业组)";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dw_5
            // 
            this.dw_5.DataWindowObject = "";
            this.dw_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dw_5.LibraryList = "";
            this.dw_5.Location = new System.Drawing.Point(3, 3);
            this.dw_5.Name = "dw_5";
            this.dw_5.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dw_5.Size = new System.Drawing.Size(1014, 450);
            this.dw_5.TabIndex = 5;
            this.dw_5.Text = "dataWindowControl4";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbcRpt);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1028, 484);
            this.panel1.TabIndex = 104;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(725, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(280, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "历史数据查询范围：2009-11-20~2009-11-21";
            this.label3.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(177, 3);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(840, 392);
            this.webBrowser1.TabIndex = 4;
            // 
            // webBrowser3
            // 
            this.webBrowser3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser3.Location = new System.Drawing.Point(0, 0);
            this.webBrowser3.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser3.Name = "webBrowser3";
            this.webBrowser3.Size = new System.Drawing.Size(1020, 456);
            this.webBrowser3.TabIndex = 3;
            // 
            // frmRptGYOutpbillIncome_CP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1028, 529);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmRptGYOutpbillIncome_CP";
            this.Text = "门诊经济核算报表";
            this.Load += new System.EventHandler(this.frmRptGYOutpbillIncome_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tbcRpt.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
