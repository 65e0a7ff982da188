namespace jalmeDor.CommunityModule
{
    partial class ctlReceiveExamineRecord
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlReceiveExamineRecord));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_tsbAddNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsbDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsbClose = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label303 = new System.Windows.Forms.Label();
            this.m_txtCSRQ = new System.Windows.Forms.TextBox();
            this.m_lblInhabitantName = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtSFZH = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtZLKH = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtJMBH = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtJTDZ = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtGZDW = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.m_txtLXDH = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.m_txtWHCD = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.m_txtZY = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtXB = new System.Windows.Forms.TextBox();
            this.m_txtXM = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.m_cboJZRQLB = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_gpdLine = new System.Windows.Forms.GroupBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.m_objInstructions = new System.Windows.Forms.RichTextBox();
            this.btnHistory = new System.Windows.Forms.Button();
            this.m_txtCZJH = new System.Windows.Forms.RichTextBox();
            this.m_txtPG = new System.Windows.Forms.RichTextBox();
            this.m_txtKGZL = new System.Windows.Forms.RichTextBox();
            this.m_txtZGZL = new System.Windows.Forms.RichTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.m_txtListDutyDoc = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpReceiveDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tabControl1 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbAddNew,
            this.toolStripSeparator1,
            this.m_tsbSave,
            this.toolStripSeparator2,
            this.m_tsbDel,
            this.toolStripSeparator3,
            this.m_tsbPrint,
            this.toolStripSeparator4,
            this.m_tsbClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_tsbAddNew
            // 
            this.m_tsbAddNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbAddNew.Name = "m_tsbAddNew";
            this.m_tsbAddNew.Size = new System.Drawing.Size(66, 24);
            this.m_tsbAddNew.Text = "新增(F2)";
            this.m_tsbAddNew.ToolTipText = "新建接诊记录";
            this.m_tsbAddNew.Click += new System.EventHandler(this.m_tsbAddNew_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // m_tsbSave
            // 
            this.m_tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbSave.Name = "m_tsbSave";
            this.m_tsbSave.Size = new System.Drawing.Size(66, 24);
            this.m_tsbSave.Text = "保存(F3)";
            this.m_tsbSave.ToolTipText = "保存接诊记录";
            this.m_tsbSave.Click += new System.EventHandler(this.m_tsbSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // m_tsbDel
            // 
            this.m_tsbDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbDel.Name = "m_tsbDel";
            this.m_tsbDel.Size = new System.Drawing.Size(66, 24);
            this.m_tsbDel.Text = "删除(F4)";
            this.m_tsbDel.ToolTipText = "删除接诊记录";
            this.m_tsbDel.Click += new System.EventHandler(this.m_tsbDel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // m_tsbPrint
            // 
            this.m_tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbPrint.Name = "m_tsbPrint";
            this.m_tsbPrint.Size = new System.Drawing.Size(74, 24);
            this.m_tsbPrint.Text = "打印(F12)";
            this.m_tsbPrint.ToolTipText = "打印接诊记录";
            this.m_tsbPrint.Click += new System.EventHandler(this.m_tsbPrint_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // m_tsbClose
            // 
            this.m_tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbClose.Name = "m_tsbClose";
            this.m_tsbClose.Size = new System.Drawing.Size(72, 24);
            this.m_tsbClose.Text = "关闭(Esc)";
            this.m_tsbClose.Click += new System.EventHandler(this.m_tsbClose_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label303);
            this.panel2.Controls.Add(this.m_txtCSRQ);
            this.panel2.Controls.Add(this.m_lblInhabitantName);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.m_txtSFZH);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.m_txtZLKH);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.m_txtJMBH);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.m_txtJTDZ);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.m_txtGZDW);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.m_txtLXDH);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.m_txtWHCD);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.m_txtZY);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.m_txtXB);
            this.panel2.Controls.Add(this.m_txtXM);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.m_cboJZRQLB);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel2.Location = new System.Drawing.Point(0, 27);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 152);
            this.panel2.TabIndex = 1;
            // 
            // label303
            // 
            this.label303.AutoSize = true;
            this.label303.Location = new System.Drawing.Point(280, 65);
            this.label303.Name = "label303";
            this.label303.Size = new System.Drawing.Size(68, 20);
            this.label303.TabIndex = 317;
            this.label303.Text = "出生日期:";
            // 
            // m_txtCSRQ
            // 
            this.m_txtCSRQ.BackColor = System.Drawing.Color.White;
            this.m_txtCSRQ.Location = new System.Drawing.Point(356, 62);
            this.m_txtCSRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCSRQ.Name = "m_txtCSRQ";
            this.m_txtCSRQ.Size = new System.Drawing.Size(133, 26);
            this.m_txtCSRQ.TabIndex = 5;
            // 
            // m_lblInhabitantName
            // 
            this.m_lblInhabitantName.AutoSize = true;
            this.m_lblInhabitantName.LinkColor = System.Drawing.Color.Black;
            this.m_lblInhabitantName.Location = new System.Drawing.Point(27, 26);
            this.m_lblInhabitantName.Name = "m_lblInhabitantName";
            this.m_lblInhabitantName.Size = new System.Drawing.Size(68, 20);
            this.m_lblInhabitantName.TabIndex = 52;
            this.m_lblInhabitantName.TabStop = true;
            this.m_lblInhabitantName.Text = "居民姓名:";
            this.m_lblInhabitantName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblInhabitantName_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(741, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "身份证号:";
            // 
            // m_txtSFZH
            // 
            this.m_txtSFZH.BackColor = System.Drawing.Color.White;
            this.m_txtSFZH.Location = new System.Drawing.Point(818, 23);
            this.m_txtSFZH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtSFZH.MaxLength = 17;
            this.m_txtSFZH.Name = "m_txtSFZH";
            this.m_txtSFZH.ReadOnly = true;
            this.m_txtSFZH.Size = new System.Drawing.Size(158, 26);
            this.m_txtSFZH.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(510, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "诊疗卡号:";
            // 
            // m_txtZLKH
            // 
            this.m_txtZLKH.BackColor = System.Drawing.Color.White;
            this.m_txtZLKH.Location = new System.Drawing.Point(586, 23);
            this.m_txtZLKH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZLKH.MaxLength = 17;
            this.m_txtZLKH.Name = "m_txtZLKH";
            this.m_txtZLKH.ReadOnly = true;
            this.m_txtZLKH.Size = new System.Drawing.Size(133, 26);
            this.m_txtZLKH.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(280, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "居民编号:";
            // 
            // m_txtJMBH
            // 
            this.m_txtJMBH.BackColor = System.Drawing.Color.White;
            this.m_txtJMBH.Location = new System.Drawing.Point(356, 23);
            this.m_txtJMBH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtJMBH.MaxLength = 17;
            this.m_txtJMBH.Name = "m_txtJMBH";
            this.m_txtJMBH.ReadOnly = true;
            this.m_txtJMBH.Size = new System.Drawing.Size(133, 26);
            this.m_txtJMBH.TabIndex = 1;
            this.m_txtJMBH.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_txtJMBH_MouseDoubleClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(510, 103);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "家庭地址:";
            // 
            // m_txtJTDZ
            // 
            this.m_txtJTDZ.BackColor = System.Drawing.Color.White;
            this.m_txtJTDZ.Location = new System.Drawing.Point(586, 101);
            this.m_txtJTDZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtJTDZ.MaxLength = 17;
            this.m_txtJTDZ.Name = "m_txtJTDZ";
            this.m_txtJTDZ.ReadOnly = true;
            this.m_txtJTDZ.Size = new System.Drawing.Size(133, 26);
            this.m_txtJTDZ.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "工作单位:";
            // 
            // m_txtGZDW
            // 
            this.m_txtGZDW.BackColor = System.Drawing.Color.White;
            this.m_txtGZDW.Location = new System.Drawing.Point(104, 100);
            this.m_txtGZDW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGZDW.MaxLength = 17;
            this.m_txtGZDW.Name = "m_txtGZDW";
            this.m_txtGZDW.ReadOnly = true;
            this.m_txtGZDW.Size = new System.Drawing.Size(150, 26);
            this.m_txtGZDW.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(280, 103);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 10;
            this.label10.Text = "联系电话:";
            // 
            // m_txtLXDH
            // 
            this.m_txtLXDH.BackColor = System.Drawing.Color.White;
            this.m_txtLXDH.Location = new System.Drawing.Point(356, 100);
            this.m_txtLXDH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtLXDH.MaxLength = 17;
            this.m_txtLXDH.Name = "m_txtLXDH";
            this.m_txtLXDH.ReadOnly = true;
            this.m_txtLXDH.Size = new System.Drawing.Size(133, 26);
            this.m_txtLXDH.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(741, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.TabIndex = 10;
            this.label9.Text = "文化程度:";
            // 
            // m_txtWHCD
            // 
            this.m_txtWHCD.BackColor = System.Drawing.Color.White;
            this.m_txtWHCD.Location = new System.Drawing.Point(818, 62);
            this.m_txtWHCD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtWHCD.MaxLength = 17;
            this.m_txtWHCD.Name = "m_txtWHCD";
            this.m_txtWHCD.ReadOnly = true;
            this.m_txtWHCD.Size = new System.Drawing.Size(158, 26);
            this.m_txtWHCD.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(512, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "职      业:";
            // 
            // m_txtZY
            // 
            this.m_txtZY.BackColor = System.Drawing.Color.White;
            this.m_txtZY.Location = new System.Drawing.Point(586, 62);
            this.m_txtZY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZY.MaxLength = 17;
            this.m_txtZY.Name = "m_txtZY";
            this.m_txtZY.ReadOnly = true;
            this.m_txtZY.Size = new System.Drawing.Size(133, 26);
            this.m_txtZY.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(29, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "性      别:";
            // 
            // m_txtXB
            // 
            this.m_txtXB.BackColor = System.Drawing.Color.White;
            this.m_txtXB.Location = new System.Drawing.Point(104, 62);
            this.m_txtXB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtXB.MaxLength = 17;
            this.m_txtXB.Name = "m_txtXB";
            this.m_txtXB.ReadOnly = true;
            this.m_txtXB.Size = new System.Drawing.Size(150, 26);
            this.m_txtXB.TabIndex = 4;
            // 
            // m_txtXM
            // 
            this.m_txtXM.BackColor = System.Drawing.Color.White;
            this.m_txtXM.Location = new System.Drawing.Point(104, 23);
            this.m_txtXM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtXM.MaxLength = 17;
            this.m_txtXM.Name = "m_txtXM";
            this.m_txtXM.ReadOnly = true;
            this.m_txtXM.Size = new System.Drawing.Size(150, 26);
            this.m_txtXM.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(741, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.TabIndex = 10;
            this.label11.Text = "接诊日期:";
            // 
            // m_cboJZRQLB
            // 
            this.m_cboJZRQLB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboJZRQLB.FormattingEnabled = true;
            this.m_cboJZRQLB.Location = new System.Drawing.Point(818, 100);
            this.m_cboJZRQLB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboJZRQLB.Name = "m_cboJZRQLB";
            this.m_cboJZRQLB.Size = new System.Drawing.Size(158, 28);
            this.m_cboJZRQLB.TabIndex = 11;
            this.m_cboJZRQLB.TabStop = false;
            this.m_cboJZRQLB.SelectedIndexChanged += new System.EventHandler(this.m_cboJZRQLB_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_gpdLine);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.m_objInstructions);
            this.panel1.Controls.Add(this.btnHistory);
            this.panel1.Controls.Add(this.m_txtCZJH);
            this.panel1.Controls.Add(this.m_txtPG);
            this.panel1.Controls.Add(this.m_txtKGZL);
            this.panel1.Controls.Add(this.m_txtZGZL);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.m_txtListDutyDoc);
            this.panel1.Controls.Add(this.m_dtpReceiveDate);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel1.Location = new System.Drawing.Point(3, 4);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(986, 797);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // m_gpdLine
            // 
            this.m_gpdLine.BackColor = System.Drawing.Color.Black;
            this.m_gpdLine.Location = new System.Drawing.Point(96, 573);
            this.m_gpdLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpdLine.Name = "m_gpdLine";
            this.m_gpdLine.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpdLine.Size = new System.Drawing.Size(864, 1);
            this.m_gpdLine.TabIndex = 316;
            this.m_gpdLine.TabStop = false;
            this.m_gpdLine.Text = "groupBox1";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 797);
            this.splitter1.TabIndex = 315;
            this.splitter1.TabStop = false;
            // 
            // m_objInstructions
            // 
            this.m_objInstructions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_objInstructions.Location = new System.Drawing.Point(94, 587);
            this.m_objInstructions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_objInstructions.Name = "m_objInstructions";
            this.m_objInstructions.Size = new System.Drawing.Size(863, 198);
            this.m_objInstructions.TabIndex = 314;
            this.m_objInstructions.Text = "";
            // 
            // btnHistory
            // 
            this.btnHistory.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
            this.btnHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHistory.Location = new System.Drawing.Point(843, 8);
            this.btnHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(113, 34);
            this.btnHistory.TabIndex = 313;
            this.btnHistory.Text = "历史记录";
            this.btnHistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // m_txtCZJH
            // 
            this.m_txtCZJH.AccessibleDescription = "处置计划";
            this.m_txtCZJH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCZJH.Location = new System.Drawing.Point(96, 396);
            this.m_txtCZJH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCZJH.Name = "m_txtCZJH";
            this.m_txtCZJH.Size = new System.Drawing.Size(861, 121);
            this.m_txtCZJH.TabIndex = 3;
            this.m_txtCZJH.Text = "";
            // 
            // m_txtPG
            // 
            this.m_txtPG.AccessibleDescription = "评估";
            this.m_txtPG.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtPG.Location = new System.Drawing.Point(96, 279);
            this.m_txtPG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPG.Name = "m_txtPG";
            this.m_txtPG.Size = new System.Drawing.Size(861, 101);
            this.m_txtPG.TabIndex = 2;
            this.m_txtPG.Text = "";
            // 
            // m_txtKGZL
            // 
            this.m_txtKGZL.AccessibleDescription = "客观资料";
            this.m_txtKGZL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtKGZL.Location = new System.Drawing.Point(96, 144);
            this.m_txtKGZL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtKGZL.Name = "m_txtKGZL";
            this.m_txtKGZL.Size = new System.Drawing.Size(861, 120);
            this.m_txtKGZL.TabIndex = 1;
            this.m_txtKGZL.Text = "";
            // 
            // m_txtZGZL
            // 
            this.m_txtZGZL.AccessibleDescription = "主观资料";
            this.m_txtZGZL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtZGZL.Location = new System.Drawing.Point(96, 53);
            this.m_txtZGZL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZGZL.Name = "m_txtZGZL";
            this.m_txtZGZL.Size = new System.Drawing.Size(861, 73);
            this.m_txtZGZL.TabIndex = 0;
            this.m_txtZGZL.Text = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(21, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 20);
            this.label15.TabIndex = 312;
            this.label15.Text = "主观资料:";
            // 
            // m_txtListDutyDoc
            // 
            this.m_txtListDutyDoc.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSouse;
            this.m_txtListDutyDoc.Location = new System.Drawing.Point(527, 537);
            this.m_txtListDutyDoc.m_blnFocuseShow = true;
            this.m_txtListDutyDoc.m_blnIsReGetData = false;
            this.m_txtListDutyDoc.m_blnPagination = false;
            this.m_txtListDutyDoc.m_BlnSendTabSelectOK = true;
            this.m_txtListDutyDoc.m_dtbDataSourse = null;
            this.m_txtListDutyDoc.m_intDelayTime = 100;
            this.m_txtListDutyDoc.m_intPageRows = 10;
            this.m_txtListDutyDoc.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.RightDown;
            this.m_txtListDutyDoc.m_listViewSize = new System.Drawing.Point(260, 130);
            this.m_txtListDutyDoc.m_strFieldsArr = new string[] {
            "empno_chr",
            "lastname_vchr",
            "pycode_chr"};
            this.m_txtListDutyDoc.m_strSaveField = "empid_chr";
            this.m_txtListDutyDoc.m_strShowField = "lastname_vchr";
            this.m_txtListDutyDoc.m_strSQL = null;
            this.m_txtListDutyDoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListDutyDoc.Name = "m_txtListDutyDoc";
            this.m_txtListDutyDoc.Size = new System.Drawing.Size(142, 26);
            this.m_txtListDutyDoc.TabIndex = 4;
            this.m_txtListDutyDoc.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoc_GetListDataSource);
            // 
            // m_dtpReceiveDate
            // 
            this.m_dtpReceiveDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpReceiveDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpReceiveDate.Location = new System.Drawing.Point(753, 537);
            this.m_dtpReceiveDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMddHHmm;
            this.m_dtpReceiveDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpReceiveDate.Mask = "0000年90月90日 90时90分";
            this.m_dtpReceiveDate.Name = "m_dtpReceiveDate";
            this.m_dtpReceiveDate.Size = new System.Drawing.Size(175, 26);
            this.m_dtpReceiveDate.TabIndex = 5;
            this.m_dtpReceiveDate.ValidatingType = typeof(System.DateTime);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(457, 540);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 20);
            this.label13.TabIndex = 302;
            this.label13.Text = "医生签名:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(684, 540);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 306;
            this.label12.Text = "接诊日期:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 400);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 20);
            this.label16.TabIndex = 304;
            this.label16.Text = "处置计划:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(23, 283);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 20);
            this.label14.TabIndex = 303;
            this.label14.Text = "评      估:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(21, 149);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 20);
            this.label17.TabIndex = 305;
            this.label17.Text = "客观资料:";
            // 
            // tabControl1
            // 
            this.tabControl1.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(96, 34);
            this.tabControl1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabControl1.Location = new System.Drawing.Point(0, 179);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl1.SelectItemFontColor = System.Drawing.Color.Black;
            this.tabControl1.Size = new System.Drawing.Size(1000, 992);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 2;
            this.tabControl1.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabControl1.UnSelectItemFontColor = System.Drawing.Color.White;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(992, 950);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "记录内容";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // ctlReceiveExamineRecord
            // 
            this.AccessibleDescription = "接诊记录";
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctlReceiveExamineRecord";
            this.Size = new System.Drawing.Size(1000, 1171);
            this.Load += new System.EventHandler(this.ctlReceiveExamineRecord_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_tsbAddNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_tsbSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_tsbDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_tsbPrint;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_txtSFZH;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtZLKH;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtJMBH;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox m_txtJTDZ;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_txtGZDW;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox m_txtLXDH;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox m_txtWHCD;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox m_txtZY;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox m_txtXB;
        private System.Windows.Forms.TextBox m_txtXM;
        private System.Windows.Forms.Label label11;
        internal System.Windows.Forms.ComboBox m_cboJZRQLB;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label15;
        private jalmeDor.Ehr.Control.txtListView m_txtListDutyDoc;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpReceiveDate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton m_tsbClose;
        private jalmeDor.Base.Control.ctlTabControls tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.RichTextBox m_txtCZJH;
        private System.Windows.Forms.RichTextBox m_txtPG;
        private System.Windows.Forms.RichTextBox m_txtKGZL;
        private System.Windows.Forms.RichTextBox m_txtZGZL;
        private System.Windows.Forms.LinkLabel m_lblInhabitantName;
        private System.Windows.Forms.Label label303;
        internal System.Windows.Forms.TextBox m_txtCSRQ;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.RichTextBox m_objInstructions;
        private System.Windows.Forms.GroupBox m_gpdLine;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
    }
}
