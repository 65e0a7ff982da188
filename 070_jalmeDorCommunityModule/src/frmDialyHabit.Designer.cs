namespace jalmeDor.CommunityModule
{
    partial class frmDialyHabit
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialyHabit));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlsSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsModify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsClose = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pnl01 = new System.Windows.Forms.Panel();
            this.pnl19 = new System.Windows.Forms.Panel();
            this.rdb1i4 = new System.Windows.Forms.RadioButton();
            this.rdb1i3 = new System.Windows.Forms.RadioButton();
            this.rdb1i2 = new System.Windows.Forms.RadioButton();
            this.rdb1i1 = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.pnl18 = new System.Windows.Forms.Panel();
            this.rdb1h4 = new System.Windows.Forms.RadioButton();
            this.rdb1h3 = new System.Windows.Forms.RadioButton();
            this.rdb1h2 = new System.Windows.Forms.RadioButton();
            this.rdb1h1 = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.pnl17 = new System.Windows.Forms.Panel();
            this.rdb1g4 = new System.Windows.Forms.RadioButton();
            this.rdb1g3 = new System.Windows.Forms.RadioButton();
            this.rdb1g2 = new System.Windows.Forms.RadioButton();
            this.rdb1g1 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.pnl16 = new System.Windows.Forms.Panel();
            this.rdb1f4 = new System.Windows.Forms.RadioButton();
            this.rdb1f3 = new System.Windows.Forms.RadioButton();
            this.rdb1f2 = new System.Windows.Forms.RadioButton();
            this.rdb1f1 = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.pnl15 = new System.Windows.Forms.Panel();
            this.rdb1e4 = new System.Windows.Forms.RadioButton();
            this.rdb1e3 = new System.Windows.Forms.RadioButton();
            this.rdb1e2 = new System.Windows.Forms.RadioButton();
            this.rdb1e1 = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.pnl14 = new System.Windows.Forms.Panel();
            this.rdb1d2 = new System.Windows.Forms.RadioButton();
            this.rdb1d1 = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.pnl13 = new System.Windows.Forms.Panel();
            this.rdb1c5 = new System.Windows.Forms.RadioButton();
            this.rdb1c4 = new System.Windows.Forms.RadioButton();
            this.rdb1c3 = new System.Windows.Forms.RadioButton();
            this.rdb1c2 = new System.Windows.Forms.RadioButton();
            this.rdb1c1 = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.pnl12 = new System.Windows.Forms.Panel();
            this.chk1b5 = new System.Windows.Forms.CheckBox();
            this.chk1b4 = new System.Windows.Forms.CheckBox();
            this.chk1b3 = new System.Windows.Forms.CheckBox();
            this.chk1b2 = new System.Windows.Forms.CheckBox();
            this.chk1b1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnl11 = new System.Windows.Forms.Panel();
            this.chk1a7 = new System.Windows.Forms.CheckBox();
            this.chk1a6 = new System.Windows.Forms.CheckBox();
            this.chk1a5 = new System.Windows.Forms.CheckBox();
            this.chk1a4 = new System.Windows.Forms.CheckBox();
            this.chk1a3 = new System.Windows.Forms.CheckBox();
            this.chk1a2 = new System.Windows.Forms.CheckBox();
            this.chk1a1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.pnl02 = new System.Windows.Forms.Panel();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.rdb24 = new System.Windows.Forms.RadioButton();
            this.rdb23 = new System.Windows.Forms.RadioButton();
            this.rdb22 = new System.Windows.Forms.RadioButton();
            this.rdb21 = new System.Windows.Forms.RadioButton();
            this.tabCtl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnl213 = new System.Windows.Forms.Panel();
            this.rdb213e = new System.Windows.Forms.RadioButton();
            this.rdb213d = new System.Windows.Forms.RadioButton();
            this.rdb213c = new System.Windows.Forms.RadioButton();
            this.rdb213b = new System.Windows.Forms.RadioButton();
            this.rdb213a = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtYear212 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtAge211 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnl23 = new System.Windows.Forms.Panel();
            this.rdb232 = new System.Windows.Forms.RadioButton();
            this.rdb231 = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtYear2312 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtAge2311 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtYear233 = new System.Windows.Forms.TextBox();
            this.pnl2313 = new System.Windows.Forms.Panel();
            this.rdb2313e = new System.Windows.Forms.RadioButton();
            this.rdb2313d = new System.Windows.Forms.RadioButton();
            this.rdb2313c = new System.Windows.Forms.RadioButton();
            this.rdb2313b = new System.Windows.Forms.RadioButton();
            this.rdb2313a = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.pnl03 = new System.Windows.Forms.Panel();
            this.pnl33 = new System.Windows.Forms.Panel();
            this.pnl35 = new System.Windows.Forms.Panel();
            this.chk355 = new System.Windows.Forms.CheckBox();
            this.chk354 = new System.Windows.Forms.CheckBox();
            this.chk353 = new System.Windows.Forms.CheckBox();
            this.chk352 = new System.Windows.Forms.CheckBox();
            this.chk351 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnl3 = new System.Windows.Forms.Panel();
            this.rdb34 = new System.Windows.Forms.RadioButton();
            this.rdb33 = new System.Windows.Forms.RadioButton();
            this.rdb32 = new System.Windows.Forms.RadioButton();
            this.rdb31 = new System.Windows.Forms.RadioButton();
            this.tabCtl3 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label35 = new System.Windows.Forms.Label();
            this.txtYear312 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtAge311 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label41 = new System.Windows.Forms.Label();
            this.txtYear3312 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtAge3311 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.txtYear333 = new System.Windows.Forms.TextBox();
            this.pnl332 = new System.Windows.Forms.Panel();
            this.rdb332 = new System.Windows.Forms.RadioButton();
            this.rdb331 = new System.Windows.Forms.RadioButton();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.pnl04 = new System.Windows.Forms.Panel();
            this.rdb43 = new System.Windows.Forms.RadioButton();
            this.rdb42 = new System.Windows.Forms.RadioButton();
            this.rdb41 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.linkLabel5 = new System.Windows.Forms.LinkLabel();
            this.pnl05 = new System.Windows.Forms.Panel();
            this.pnl53 = new System.Windows.Forms.Panel();
            this.chk533 = new System.Windows.Forms.RadioButton();
            this.chk532 = new System.Windows.Forms.RadioButton();
            this.chk531 = new System.Windows.Forms.RadioButton();
            this.label34 = new System.Windows.Forms.Label();
            this.pnl52 = new System.Windows.Forms.Panel();
            this.chk5210 = new System.Windows.Forms.CheckBox();
            this.chk529 = new System.Windows.Forms.CheckBox();
            this.chk528 = new System.Windows.Forms.CheckBox();
            this.chk527 = new System.Windows.Forms.CheckBox();
            this.chk526 = new System.Windows.Forms.CheckBox();
            this.chk525 = new System.Windows.Forms.CheckBox();
            this.chk524 = new System.Windows.Forms.CheckBox();
            this.chk523 = new System.Windows.Forms.CheckBox();
            this.chk522 = new System.Windows.Forms.CheckBox();
            this.chk521 = new System.Windows.Forms.CheckBox();
            this.pnl51 = new System.Windows.Forms.Panel();
            this.rdb514 = new System.Windows.Forms.RadioButton();
            this.rdb513 = new System.Windows.Forms.RadioButton();
            this.rdb512 = new System.Windows.Forms.RadioButton();
            this.rdb511 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.linkLabel6 = new System.Windows.Forms.LinkLabel();
            this.pnl06 = new System.Windows.Forms.Panel();
            this.pnl67 = new System.Windows.Forms.Panel();
            this.rdb673 = new System.Windows.Forms.RadioButton();
            this.rdb672 = new System.Windows.Forms.RadioButton();
            this.rdb671 = new System.Windows.Forms.RadioButton();
            this.pnl68 = new System.Windows.Forms.Panel();
            this.rdb683 = new System.Windows.Forms.RadioButton();
            this.rdb682 = new System.Windows.Forms.RadioButton();
            this.rdb681 = new System.Windows.Forms.RadioButton();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.pnl65 = new System.Windows.Forms.Panel();
            this.rdb653 = new System.Windows.Forms.RadioButton();
            this.rdb652 = new System.Windows.Forms.RadioButton();
            this.rdb651 = new System.Windows.Forms.RadioButton();
            this.pnl66 = new System.Windows.Forms.Panel();
            this.rdb663 = new System.Windows.Forms.RadioButton();
            this.rdb662 = new System.Windows.Forms.RadioButton();
            this.rdb661 = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.pnl63 = new System.Windows.Forms.Panel();
            this.rdb633 = new System.Windows.Forms.RadioButton();
            this.rdb632 = new System.Windows.Forms.RadioButton();
            this.rdb631 = new System.Windows.Forms.RadioButton();
            this.pnl64 = new System.Windows.Forms.Panel();
            this.rdb643 = new System.Windows.Forms.RadioButton();
            this.rdb642 = new System.Windows.Forms.RadioButton();
            this.rdb641 = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.pnl62 = new System.Windows.Forms.Panel();
            this.rdb623 = new System.Windows.Forms.RadioButton();
            this.rdb622 = new System.Windows.Forms.RadioButton();
            this.rdb621 = new System.Windows.Forms.RadioButton();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.pnl61 = new System.Windows.Forms.Panel();
            this.rdb614 = new System.Windows.Forms.RadioButton();
            this.rdb613 = new System.Windows.Forms.RadioButton();
            this.rdb612 = new System.Windows.Forms.RadioButton();
            this.rdb611 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnl01.SuspendLayout();
            this.pnl19.SuspendLayout();
            this.pnl18.SuspendLayout();
            this.pnl17.SuspendLayout();
            this.pnl16.SuspendLayout();
            this.pnl15.SuspendLayout();
            this.pnl14.SuspendLayout();
            this.pnl13.SuspendLayout();
            this.pnl12.SuspendLayout();
            this.pnl11.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnl02.SuspendLayout();
            this.pnl2.SuspendLayout();
            this.tabCtl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnl213.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnl23.SuspendLayout();
            this.pnl2313.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnl03.SuspendLayout();
            this.pnl33.SuspendLayout();
            this.pnl35.SuspendLayout();
            this.pnl3.SuspendLayout();
            this.tabCtl3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.pnl332.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.pnl04.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.pnl05.SuspendLayout();
            this.pnl53.SuspendLayout();
            this.pnl52.SuspendLayout();
            this.pnl51.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.pnl06.SuspendLayout();
            this.pnl67.SuspendLayout();
            this.pnl68.SuspendLayout();
            this.pnl65.SuspendLayout();
            this.pnl66.SuspendLayout();
            this.pnl63.SuspendLayout();
            this.pnl64.SuspendLayout();
            this.pnl62.SuspendLayout();
            this.pnl61.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsSave,
            this.toolStripSeparator1,
            this.tlsModify,
            this.toolStripSeparator2,
            this.tlsClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(612, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tlsSave
            // 
            this.tlsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsSave.Name = "tlsSave";
            this.tlsSave.Size = new System.Drawing.Size(39, 24);
            this.tlsSave.Text = "保存";
            this.tlsSave.Click += new System.EventHandler(this.tlsSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator1.Visible = false;
            // 
            // tlsModify
            // 
            this.tlsModify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlsModify.Image = ((System.Drawing.Image)(resources.GetObject("tlsModify.Image")));
            this.tlsModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsModify.Name = "tlsModify";
            this.tlsModify.Size = new System.Drawing.Size(39, 24);
            this.tlsModify.Text = "修改";
            this.tlsModify.Visible = false;
            this.tlsModify.Click += new System.EventHandler(this.tlsModify_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tlsClose
            // 
            this.tlsClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsClose.Name = "tlsClose";
            this.tlsClose.Size = new System.Drawing.Size(39, 24);
            this.tlsClose.Text = "关闭";
            this.tlsClose.Click += new System.EventHandler(this.tlsClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(612, 33);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.LinkColor = System.Drawing.Color.MediumBlue;
            this.linkLabel1.Location = new System.Drawing.Point(6, 11);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(56, 15);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "1、饮食";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pnl01
            // 
            this.pnl01.BackColor = System.Drawing.Color.White;
            this.pnl01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl01.Controls.Add(this.pnl19);
            this.pnl01.Controls.Add(this.label14);
            this.pnl01.Controls.Add(this.pnl18);
            this.pnl01.Controls.Add(this.label13);
            this.pnl01.Controls.Add(this.pnl17);
            this.pnl01.Controls.Add(this.label12);
            this.pnl01.Controls.Add(this.pnl16);
            this.pnl01.Controls.Add(this.label11);
            this.pnl01.Controls.Add(this.pnl15);
            this.pnl01.Controls.Add(this.label10);
            this.pnl01.Controls.Add(this.pnl14);
            this.pnl01.Controls.Add(this.label9);
            this.pnl01.Controls.Add(this.pnl13);
            this.pnl01.Controls.Add(this.label8);
            this.pnl01.Controls.Add(this.pnl12);
            this.pnl01.Controls.Add(this.label7);
            this.pnl01.Controls.Add(this.pnl11);
            this.pnl01.Controls.Add(this.label1);
            this.pnl01.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl01.Location = new System.Drawing.Point(0, 60);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new System.Drawing.Size(612, 465);
            this.pnl01.TabIndex = 2;
            // 
            // pnl19
            // 
            this.pnl19.Controls.Add(this.rdb1i4);
            this.pnl19.Controls.Add(this.rdb1i3);
            this.pnl19.Controls.Add(this.rdb1i2);
            this.pnl19.Controls.Add(this.rdb1i1);
            this.pnl19.Location = new System.Drawing.Point(23, 428);
            this.pnl19.Name = "pnl19";
            this.pnl19.Size = new System.Drawing.Size(586, 31);
            this.pnl19.TabIndex = 17;
            // 
            // rdb1i4
            // 
            this.rdb1i4.AutoSize = true;
            this.rdb1i4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1i4.Location = new System.Drawing.Point(348, 6);
            this.rdb1i4.Name = "rdb1i4";
            this.rdb1i4.Size = new System.Drawing.Size(59, 18);
            this.rdb1i4.TabIndex = 3;
            this.rdb1i4.TabStop = true;
            this.rdb1i4.Text = "④ 无";
            this.rdb1i4.UseVisualStyleBackColor = true;
            // 
            // rdb1i3
            // 
            this.rdb1i3.AutoSize = true;
            this.rdb1i3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1i3.Location = new System.Drawing.Point(246, 6);
            this.rdb1i3.Name = "rdb1i3";
            this.rdb1i3.Size = new System.Drawing.Size(101, 18);
            this.rdb1i3.TabIndex = 2;
            this.rdb1i3.TabStop = true;
            this.rdb1i3.Text = "③ ≥ 400ML";
            this.rdb1i3.UseVisualStyleBackColor = true;
            // 
            // rdb1i2
            // 
            this.rdb1i2.AutoSize = true;
            this.rdb1i2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1i2.Location = new System.Drawing.Point(116, 6);
            this.rdb1i2.Name = "rdb1i2";
            this.rdb1i2.Size = new System.Drawing.Size(129, 18);
            this.rdb1i2.TabIndex = 1;
            this.rdb1i2.TabStop = true;
            this.rdb1i2.Text = "② 200 ～ 400ML";
            this.rdb1i2.UseVisualStyleBackColor = true;
            // 
            // rdb1i1
            // 
            this.rdb1i1.AutoSize = true;
            this.rdb1i1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1i1.Location = new System.Drawing.Point(14, 6);
            this.rdb1i1.Name = "rdb1i1";
            this.rdb1i1.Size = new System.Drawing.Size(101, 18);
            this.rdb1i1.TabIndex = 0;
            this.rdb1i1.TabStop = true;
            this.rdb1i1.Text = "① ≤ 200ML";
            this.rdb1i1.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 411);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(161, 14);
            this.label14.TabIndex = 16;
            this.label14.Text = "（9）每天喝豆/奶制品量";
            // 
            // pnl18
            // 
            this.pnl18.Controls.Add(this.rdb1h4);
            this.pnl18.Controls.Add(this.rdb1h3);
            this.pnl18.Controls.Add(this.rdb1h2);
            this.pnl18.Controls.Add(this.rdb1h1);
            this.pnl18.Location = new System.Drawing.Point(23, 377);
            this.pnl18.Name = "pnl18";
            this.pnl18.Size = new System.Drawing.Size(586, 31);
            this.pnl18.TabIndex = 15;
            // 
            // rdb1h4
            // 
            this.rdb1h4.AutoSize = true;
            this.rdb1h4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1h4.Location = new System.Drawing.Point(348, 6);
            this.rdb1h4.Name = "rdb1h4";
            this.rdb1h4.Size = new System.Drawing.Size(59, 18);
            this.rdb1h4.TabIndex = 3;
            this.rdb1h4.TabStop = true;
            this.rdb1h4.Text = "④ 无";
            this.rdb1h4.UseVisualStyleBackColor = true;
            // 
            // rdb1h3
            // 
            this.rdb1h3.AutoSize = true;
            this.rdb1h3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1h3.Location = new System.Drawing.Point(246, 6);
            this.rdb1h3.Name = "rdb1h3";
            this.rdb1h3.Size = new System.Drawing.Size(94, 18);
            this.rdb1h3.TabIndex = 2;
            this.rdb1h3.TabStop = true;
            this.rdb1h3.Text = "③ ≥ 200g";
            this.rdb1h3.UseVisualStyleBackColor = true;
            // 
            // rdb1h2
            // 
            this.rdb1h2.AutoSize = true;
            this.rdb1h2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1h2.Location = new System.Drawing.Point(116, 6);
            this.rdb1h2.Name = "rdb1h2";
            this.rdb1h2.Size = new System.Drawing.Size(122, 18);
            this.rdb1h2.TabIndex = 1;
            this.rdb1h2.TabStop = true;
            this.rdb1h2.Text = "② 100 ～ 200g";
            this.rdb1h2.UseVisualStyleBackColor = true;
            // 
            // rdb1h1
            // 
            this.rdb1h1.AutoSize = true;
            this.rdb1h1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1h1.Location = new System.Drawing.Point(14, 6);
            this.rdb1h1.Name = "rdb1h1";
            this.rdb1h1.Size = new System.Drawing.Size(94, 18);
            this.rdb1h1.TabIndex = 0;
            this.rdb1h1.TabStop = true;
            this.rdb1h1.Text = "① ≤ 100g";
            this.rdb1h1.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 360);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(140, 14);
            this.label13.TabIndex = 14;
            this.label13.Text = "（8）平均每天饮水量";
            // 
            // pnl17
            // 
            this.pnl17.Controls.Add(this.rdb1g4);
            this.pnl17.Controls.Add(this.rdb1g3);
            this.pnl17.Controls.Add(this.rdb1g2);
            this.pnl17.Controls.Add(this.rdb1g1);
            this.pnl17.Location = new System.Drawing.Point(23, 326);
            this.pnl17.Name = "pnl17";
            this.pnl17.Size = new System.Drawing.Size(586, 31);
            this.pnl17.TabIndex = 13;
            // 
            // rdb1g4
            // 
            this.rdb1g4.AutoSize = true;
            this.rdb1g4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1g4.Location = new System.Drawing.Point(348, 6);
            this.rdb1g4.Name = "rdb1g4";
            this.rdb1g4.Size = new System.Drawing.Size(59, 18);
            this.rdb1g4.TabIndex = 3;
            this.rdb1g4.TabStop = true;
            this.rdb1g4.Text = "④ 无";
            this.rdb1g4.UseVisualStyleBackColor = true;
            // 
            // rdb1g3
            // 
            this.rdb1g3.AutoSize = true;
            this.rdb1g3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1g3.Location = new System.Drawing.Point(246, 6);
            this.rdb1g3.Name = "rdb1g3";
            this.rdb1g3.Size = new System.Drawing.Size(94, 18);
            this.rdb1g3.TabIndex = 2;
            this.rdb1g3.TabStop = true;
            this.rdb1g3.Text = "③ ≥ 200g";
            this.rdb1g3.UseVisualStyleBackColor = true;
            // 
            // rdb1g2
            // 
            this.rdb1g2.AutoSize = true;
            this.rdb1g2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1g2.Location = new System.Drawing.Point(116, 6);
            this.rdb1g2.Name = "rdb1g2";
            this.rdb1g2.Size = new System.Drawing.Size(122, 18);
            this.rdb1g2.TabIndex = 1;
            this.rdb1g2.TabStop = true;
            this.rdb1g2.Text = "② 100 ～ 200g";
            this.rdb1g2.UseVisualStyleBackColor = true;
            // 
            // rdb1g1
            // 
            this.rdb1g1.AutoSize = true;
            this.rdb1g1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1g1.Location = new System.Drawing.Point(14, 6);
            this.rdb1g1.Name = "rdb1g1";
            this.rdb1g1.Size = new System.Drawing.Size(94, 18);
            this.rdb1g1.TabIndex = 0;
            this.rdb1g1.TabStop = true;
            this.rdb1g1.Text = "① ≤ 100g";
            this.rdb1g1.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 309);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(140, 14);
            this.label12.TabIndex = 12;
            this.label12.Text = "（7）平均每天吃肉量";
            // 
            // pnl16
            // 
            this.pnl16.Controls.Add(this.rdb1f4);
            this.pnl16.Controls.Add(this.rdb1f3);
            this.pnl16.Controls.Add(this.rdb1f2);
            this.pnl16.Controls.Add(this.rdb1f1);
            this.pnl16.Location = new System.Drawing.Point(23, 275);
            this.pnl16.Name = "pnl16";
            this.pnl16.Size = new System.Drawing.Size(586, 31);
            this.pnl16.TabIndex = 11;
            // 
            // rdb1f4
            // 
            this.rdb1f4.AutoSize = true;
            this.rdb1f4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1f4.Location = new System.Drawing.Point(348, 6);
            this.rdb1f4.Name = "rdb1f4";
            this.rdb1f4.Size = new System.Drawing.Size(59, 18);
            this.rdb1f4.TabIndex = 3;
            this.rdb1f4.TabStop = true;
            this.rdb1f4.Text = "④ 无";
            this.rdb1f4.UseVisualStyleBackColor = true;
            // 
            // rdb1f3
            // 
            this.rdb1f3.AutoSize = true;
            this.rdb1f3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1f3.Location = new System.Drawing.Point(246, 6);
            this.rdb1f3.Name = "rdb1f3";
            this.rdb1f3.Size = new System.Drawing.Size(94, 18);
            this.rdb1f3.TabIndex = 2;
            this.rdb1f3.TabStop = true;
            this.rdb1f3.Text = "③ ≥ 200g";
            this.rdb1f3.UseVisualStyleBackColor = true;
            // 
            // rdb1f2
            // 
            this.rdb1f2.AutoSize = true;
            this.rdb1f2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1f2.Location = new System.Drawing.Point(116, 6);
            this.rdb1f2.Name = "rdb1f2";
            this.rdb1f2.Size = new System.Drawing.Size(122, 18);
            this.rdb1f2.TabIndex = 1;
            this.rdb1f2.TabStop = true;
            this.rdb1f2.Text = "② 100 ～ 200g";
            this.rdb1f2.UseVisualStyleBackColor = true;
            // 
            // rdb1f1
            // 
            this.rdb1f1.AutoSize = true;
            this.rdb1f1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1f1.Location = new System.Drawing.Point(14, 6);
            this.rdb1f1.Name = "rdb1f1";
            this.rdb1f1.Size = new System.Drawing.Size(94, 18);
            this.rdb1f1.TabIndex = 0;
            this.rdb1f1.TabStop = true;
            this.rdb1f1.Text = "① ≤ 100g";
            this.rdb1f1.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 258);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(140, 14);
            this.label11.TabIndex = 10;
            this.label11.Text = "（6）平均第天蔬菜量";
            // 
            // pnl15
            // 
            this.pnl15.Controls.Add(this.rdb1e4);
            this.pnl15.Controls.Add(this.rdb1e3);
            this.pnl15.Controls.Add(this.rdb1e2);
            this.pnl15.Controls.Add(this.rdb1e1);
            this.pnl15.Location = new System.Drawing.Point(23, 224);
            this.pnl15.Name = "pnl15";
            this.pnl15.Size = new System.Drawing.Size(586, 31);
            this.pnl15.TabIndex = 9;
            // 
            // rdb1e4
            // 
            this.rdb1e4.AutoSize = true;
            this.rdb1e4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1e4.Location = new System.Drawing.Point(349, 6);
            this.rdb1e4.Name = "rdb1e4";
            this.rdb1e4.Size = new System.Drawing.Size(143, 18);
            this.rdb1e4.TabIndex = 3;
            this.rdb1e4.TabStop = true;
            this.rdb1e4.Text = "④ 动、植物油混用";
            this.rdb1e4.UseVisualStyleBackColor = true;
            // 
            // rdb1e3
            // 
            this.rdb1e3.AutoSize = true;
            this.rdb1e3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1e3.Location = new System.Drawing.Point(256, 6);
            this.rdb1e3.Name = "rdb1e3";
            this.rdb1e3.Size = new System.Drawing.Size(87, 18);
            this.rdb1e3.TabIndex = 2;
            this.rdb1e3.TabStop = true;
            this.rdb1e3.Text = "③ 调和油";
            this.rdb1e3.UseVisualStyleBackColor = true;
            // 
            // rdb1e2
            // 
            this.rdb1e2.AutoSize = true;
            this.rdb1e2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1e2.Location = new System.Drawing.Point(135, 6);
            this.rdb1e2.Name = "rdb1e2";
            this.rdb1e2.Size = new System.Drawing.Size(115, 18);
            this.rdb1e2.TabIndex = 1;
            this.rdb1e2.TabStop = true;
            this.rdb1e2.Text = "② 全部动物油";
            this.rdb1e2.UseVisualStyleBackColor = true;
            // 
            // rdb1e1
            // 
            this.rdb1e1.AutoSize = true;
            this.rdb1e1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1e1.Location = new System.Drawing.Point(14, 6);
            this.rdb1e1.Name = "rdb1e1";
            this.rdb1e1.Size = new System.Drawing.Size(115, 18);
            this.rdb1e1.TabIndex = 0;
            this.rdb1e1.TabStop = true;
            this.rdb1e1.Text = "① 全部植物油";
            this.rdb1e1.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 207);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 14);
            this.label10.TabIndex = 8;
            this.label10.Text = "（5）烹饪用油";
            // 
            // pnl14
            // 
            this.pnl14.BackColor = System.Drawing.Color.White;
            this.pnl14.Controls.Add(this.rdb1d2);
            this.pnl14.Controls.Add(this.rdb1d1);
            this.pnl14.Location = new System.Drawing.Point(23, 173);
            this.pnl14.Name = "pnl14";
            this.pnl14.Size = new System.Drawing.Size(586, 31);
            this.pnl14.TabIndex = 7;
            // 
            // rdb1d2
            // 
            this.rdb1d2.AutoSize = true;
            this.rdb1d2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1d2.Location = new System.Drawing.Point(121, 6);
            this.rdb1d2.Name = "rdb1d2";
            this.rdb1d2.Size = new System.Drawing.Size(115, 18);
            this.rdb1d2.TabIndex = 1;
            this.rdb1d2.TabStop = true;
            this.rdb1d2.Text = "② 饮食不定时";
            this.rdb1d2.UseVisualStyleBackColor = true;
            // 
            // rdb1d1
            // 
            this.rdb1d1.AutoSize = true;
            this.rdb1d1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1d1.Location = new System.Drawing.Point(14, 6);
            this.rdb1d1.Name = "rdb1d1";
            this.rdb1d1.Size = new System.Drawing.Size(101, 18);
            this.rdb1d1.TabIndex = 0;
            this.rdb1d1.TabStop = true;
            this.rdb1d1.Text = "① 饮食定时";
            this.rdb1d1.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 156);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(126, 14);
            this.label9.TabIndex = 6;
            this.label9.Text = "（4）平均每天餐次";
            // 
            // pnl13
            // 
            this.pnl13.Controls.Add(this.rdb1c5);
            this.pnl13.Controls.Add(this.rdb1c4);
            this.pnl13.Controls.Add(this.rdb1c3);
            this.pnl13.Controls.Add(this.rdb1c2);
            this.pnl13.Controls.Add(this.rdb1c1);
            this.pnl13.Location = new System.Drawing.Point(23, 122);
            this.pnl13.Name = "pnl13";
            this.pnl13.Size = new System.Drawing.Size(586, 31);
            this.pnl13.TabIndex = 5;
            // 
            // rdb1c5
            // 
            this.rdb1c5.AutoSize = true;
            this.rdb1c5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1c5.Location = new System.Drawing.Point(470, 6);
            this.rdb1c5.Name = "rdb1c5";
            this.rdb1c5.Size = new System.Drawing.Size(101, 18);
            this.rdb1c5.TabIndex = 4;
            this.rdb1c5.TabStop = true;
            this.rdb1c5.Text = "⑤ 不吃早餐";
            this.rdb1c5.UseVisualStyleBackColor = true;
            // 
            // rdb1c4
            // 
            this.rdb1c4.AutoSize = true;
            this.rdb1c4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1c4.Location = new System.Drawing.Point(335, 6);
            this.rdb1c4.Name = "rdb1c4";
            this.rdb1c4.Size = new System.Drawing.Size(101, 18);
            this.rdb1c4.TabIndex = 3;
            this.rdb1c4.TabStop = true;
            this.rdb1c4.Text = "④ 四餐以上";
            this.rdb1c4.UseVisualStyleBackColor = true;
            // 
            // rdb1c3
            // 
            this.rdb1c3.AutoSize = true;
            this.rdb1c3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1c3.Location = new System.Drawing.Point(228, 6);
            this.rdb1c3.Name = "rdb1c3";
            this.rdb1c3.Size = new System.Drawing.Size(73, 18);
            this.rdb1c3.TabIndex = 2;
            this.rdb1c3.TabStop = true;
            this.rdb1c3.Text = "③ 三餐";
            this.rdb1c3.UseVisualStyleBackColor = true;
            // 
            // rdb1c2
            // 
            this.rdb1c2.AutoSize = true;
            this.rdb1c2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1c2.Location = new System.Drawing.Point(121, 6);
            this.rdb1c2.Name = "rdb1c2";
            this.rdb1c2.Size = new System.Drawing.Size(73, 18);
            this.rdb1c2.TabIndex = 1;
            this.rdb1c2.TabStop = true;
            this.rdb1c2.Text = "② 两餐";
            this.rdb1c2.UseVisualStyleBackColor = true;
            // 
            // rdb1c1
            // 
            this.rdb1c1.AutoSize = true;
            this.rdb1c1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb1c1.Location = new System.Drawing.Point(14, 6);
            this.rdb1c1.Name = "rdb1c1";
            this.rdb1c1.Size = new System.Drawing.Size(73, 18);
            this.rdb1c1.TabIndex = 0;
            this.rdb1c1.TabStop = true;
            this.rdb1c1.Text = "① 一餐";
            this.rdb1c1.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(126, 14);
            this.label8.TabIndex = 4;
            this.label8.Text = "（3）平均每天餐次";
            // 
            // pnl12
            // 
            this.pnl12.Controls.Add(this.chk1b5);
            this.pnl12.Controls.Add(this.chk1b4);
            this.pnl12.Controls.Add(this.chk1b3);
            this.pnl12.Controls.Add(this.chk1b2);
            this.pnl12.Controls.Add(this.chk1b1);
            this.pnl12.Location = new System.Drawing.Point(23, 71);
            this.pnl12.Name = "pnl12";
            this.pnl12.Size = new System.Drawing.Size(586, 31);
            this.pnl12.TabIndex = 3;
            // 
            // chk1b5
            // 
            this.chk1b5.AutoSize = true;
            this.chk1b5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1b5.Location = new System.Drawing.Point(499, 6);
            this.chk1b5.Name = "chk1b5";
            this.chk1b5.Size = new System.Drawing.Size(73, 18);
            this.chk1b5.TabIndex = 4;
            this.chk1b5.Text = "⑤ 其他";
            this.chk1b5.UseVisualStyleBackColor = true;
            // 
            // chk1b4
            // 
            this.chk1b4.AutoSize = true;
            this.chk1b4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1b4.Location = new System.Drawing.Point(367, 6);
            this.chk1b4.Name = "chk1b4";
            this.chk1b4.Size = new System.Drawing.Size(115, 18);
            this.chk1b4.TabIndex = 3;
            this.chk1b4.Text = "④ 喜食腌制品";
            this.chk1b4.UseVisualStyleBackColor = true;
            // 
            // chk1b3
            // 
            this.chk1b3.AutoSize = true;
            this.chk1b3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1b3.Location = new System.Drawing.Point(249, 6);
            this.chk1b3.Name = "chk1b3";
            this.chk1b3.Size = new System.Drawing.Size(101, 18);
            this.chk1b3.TabIndex = 2;
            this.chk1b3.Text = "③ 经常过饱";
            this.chk1b3.UseVisualStyleBackColor = true;
            // 
            // chk1b2
            // 
            this.chk1b2.AutoSize = true;
            this.chk1b2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1b2.Location = new System.Drawing.Point(117, 6);
            this.chk1b2.Name = "chk1b2";
            this.chk1b2.Size = new System.Drawing.Size(115, 18);
            this.chk1b2.TabIndex = 1;
            this.chk1b2.Text = "② 进食速度快";
            this.chk1b2.UseVisualStyleBackColor = true;
            // 
            // chk1b1
            // 
            this.chk1b1.AutoSize = true;
            this.chk1b1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1b1.Location = new System.Drawing.Point(13, 6);
            this.chk1b1.Name = "chk1b1";
            this.chk1b1.Size = new System.Drawing.Size(87, 18);
            this.chk1b1.TabIndex = 0;
            this.chk1b1.Text = "① 喜烫食";
            this.chk1b1.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 14);
            this.label7.TabIndex = 2;
            this.label7.Text = "（2）习惯";
            // 
            // pnl11
            // 
            this.pnl11.Controls.Add(this.chk1a7);
            this.pnl11.Controls.Add(this.chk1a6);
            this.pnl11.Controls.Add(this.chk1a5);
            this.pnl11.Controls.Add(this.chk1a4);
            this.pnl11.Controls.Add(this.chk1a3);
            this.pnl11.Controls.Add(this.chk1a2);
            this.pnl11.Controls.Add(this.chk1a1);
            this.pnl11.Location = new System.Drawing.Point(23, 20);
            this.pnl11.Name = "pnl11";
            this.pnl11.Size = new System.Drawing.Size(586, 31);
            this.pnl11.TabIndex = 1;
            // 
            // chk1a7
            // 
            this.chk1a7.AutoSize = true;
            this.chk1a7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1a7.Location = new System.Drawing.Point(513, 6);
            this.chk1a7.Name = "chk1a7";
            this.chk1a7.Size = new System.Drawing.Size(59, 18);
            this.chk1a7.TabIndex = 6;
            this.chk1a7.Text = "⑦ 无";
            this.chk1a7.UseVisualStyleBackColor = true;
            this.chk1a7.CheckStateChanged += new System.EventHandler(this.chk1a7_CheckStateChanged);
            // 
            // chk1a6
            // 
            this.chk1a6.AutoSize = true;
            this.chk1a6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1a6.Location = new System.Drawing.Point(432, 6);
            this.chk1a6.Name = "chk1a6";
            this.chk1a6.Size = new System.Drawing.Size(73, 18);
            this.chk1a6.TabIndex = 5;
            this.chk1a6.Text = "⑥ 其他";
            this.chk1a6.UseVisualStyleBackColor = true;
            // 
            // chk1a5
            // 
            this.chk1a5.AutoSize = true;
            this.chk1a5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1a5.Location = new System.Drawing.Point(337, 6);
            this.chk1a5.Name = "chk1a5";
            this.chk1a5.Size = new System.Drawing.Size(87, 18);
            this.chk1a5.TabIndex = 4;
            this.chk1a5.Text = "⑤ 偏肥腻";
            this.chk1a5.UseVisualStyleBackColor = true;
            // 
            // chk1a4
            // 
            this.chk1a4.AutoSize = true;
            this.chk1a4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1a4.Location = new System.Drawing.Point(256, 6);
            this.chk1a4.Name = "chk1a4";
            this.chk1a4.Size = new System.Drawing.Size(73, 18);
            this.chk1a4.TabIndex = 3;
            this.chk1a4.Text = "④ 偏辣";
            this.chk1a4.UseVisualStyleBackColor = true;
            // 
            // chk1a3
            // 
            this.chk1a3.AutoSize = true;
            this.chk1a3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1a3.Location = new System.Drawing.Point(175, 6);
            this.chk1a3.Name = "chk1a3";
            this.chk1a3.Size = new System.Drawing.Size(73, 18);
            this.chk1a3.TabIndex = 2;
            this.chk1a3.Text = "③ 偏酸";
            this.chk1a3.UseVisualStyleBackColor = true;
            // 
            // chk1a2
            // 
            this.chk1a2.AutoSize = true;
            this.chk1a2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1a2.Location = new System.Drawing.Point(94, 6);
            this.chk1a2.Name = "chk1a2";
            this.chk1a2.Size = new System.Drawing.Size(73, 18);
            this.chk1a2.TabIndex = 1;
            this.chk1a2.Text = "② 偏甜";
            this.chk1a2.UseVisualStyleBackColor = true;
            // 
            // chk1a1
            // 
            this.chk1a1.AutoSize = true;
            this.chk1a1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk1a1.Location = new System.Drawing.Point(13, 6);
            this.chk1a1.Name = "chk1a1";
            this.chk1a1.Size = new System.Drawing.Size(73, 18);
            this.chk1a1.TabIndex = 0;
            this.chk1a1.Text = "① 偏咸";
            this.chk1a1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "（1）偏好";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.linkLabel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 525);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(612, 33);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // linkLabel2
            // 
            this.linkLabel2.LinkColor = System.Drawing.Color.MediumBlue;
            this.linkLabel2.Location = new System.Drawing.Point(6, 11);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(56, 15);
            this.linkLabel2.TabIndex = 1;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "2、吸烟";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // pnl02
            // 
            this.pnl02.BackColor = System.Drawing.Color.White;
            this.pnl02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl02.Controls.Add(this.pnl2);
            this.pnl02.Controls.Add(this.tabCtl2);
            this.pnl02.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl02.Location = new System.Drawing.Point(0, 558);
            this.pnl02.Name = "pnl02";
            this.pnl02.Size = new System.Drawing.Size(612, 240);
            this.pnl02.TabIndex = 4;
            this.pnl02.Visible = false;
            // 
            // pnl2
            // 
            this.pnl2.BackColor = System.Drawing.Color.White;
            this.pnl2.Controls.Add(this.rdb24);
            this.pnl2.Controls.Add(this.rdb23);
            this.pnl2.Controls.Add(this.rdb22);
            this.pnl2.Controls.Add(this.rdb21);
            this.pnl2.Location = new System.Drawing.Point(23, 5);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(586, 31);
            this.pnl2.TabIndex = 0;
            // 
            // rdb24
            // 
            this.rdb24.AutoSize = true;
            this.rdb24.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb24.Location = new System.Drawing.Point(333, 6);
            this.rdb24.Name = "rdb24";
            this.rdb24.Size = new System.Drawing.Size(101, 18);
            this.rdb24.TabIndex = 3;
            this.rdb24.Text = "（4）不吸烟";
            this.rdb24.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.rdb24.UseVisualStyleBackColor = true;
            this.rdb24.CheckedChanged += new System.EventHandler(this.m_mthSelectTabControl2);
            // 
            // rdb23
            // 
            this.rdb23.AutoSize = true;
            this.rdb23.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb23.Location = new System.Drawing.Point(225, 6);
            this.rdb23.Name = "rdb23";
            this.rdb23.Size = new System.Drawing.Size(101, 18);
            this.rdb23.TabIndex = 2;
            this.rdb23.Text = "（3）已戒烟";
            this.rdb23.UseVisualStyleBackColor = true;
            this.rdb23.CheckedChanged += new System.EventHandler(this.m_mthSelectTabControl2);
            // 
            // rdb22
            // 
            this.rdb22.AutoSize = true;
            this.rdb22.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb22.Location = new System.Drawing.Point(117, 6);
            this.rdb22.Name = "rdb22";
            this.rdb22.Size = new System.Drawing.Size(101, 18);
            this.rdb22.TabIndex = 1;
            this.rdb22.Text = "（2）偶尔吸";
            this.rdb22.UseVisualStyleBackColor = true;
            this.rdb22.CheckedChanged += new System.EventHandler(this.m_mthSelectTabControl2);
            // 
            // rdb21
            // 
            this.rdb21.AutoSize = true;
            this.rdb21.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb21.Location = new System.Drawing.Point(9, 6);
            this.rdb21.Name = "rdb21";
            this.rdb21.Size = new System.Drawing.Size(101, 18);
            this.rdb21.TabIndex = 0;
            this.rdb21.Text = "（1）经常吸";
            this.rdb21.UseVisualStyleBackColor = true;
            this.rdb21.CheckedChanged += new System.EventHandler(this.m_mthSelectTabControl2);
            // 
            // tabCtl2
            // 
            this.tabCtl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabCtl2.Controls.Add(this.tabPage1);
            this.tabCtl2.Controls.Add(this.tabPage2);
            this.tabCtl2.Controls.Add(this.tabPage3);
            this.tabCtl2.Location = new System.Drawing.Point(21, 9);
            this.tabCtl2.Name = "tabCtl2";
            this.tabCtl2.SelectedIndex = 0;
            this.tabCtl2.Size = new System.Drawing.Size(588, 228);
            this.tabCtl2.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.pnl213);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.txtYear212);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.txtAge211);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(580, 198);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "吸烟";
            // 
            // pnl213
            // 
            this.pnl213.Controls.Add(this.rdb213e);
            this.pnl213.Controls.Add(this.rdb213d);
            this.pnl213.Controls.Add(this.rdb213c);
            this.pnl213.Controls.Add(this.rdb213b);
            this.pnl213.Controls.Add(this.rdb213a);
            this.pnl213.Location = new System.Drawing.Point(202, 81);
            this.pnl213.Name = "pnl213";
            this.pnl213.Size = new System.Drawing.Size(330, 56);
            this.pnl213.TabIndex = 7;
            // 
            // rdb213e
            // 
            this.rdb213e.AutoSize = true;
            this.rdb213e.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb213e.Location = new System.Drawing.Point(106, 30);
            this.rdb213e.Name = "rdb213e";
            this.rdb213e.Size = new System.Drawing.Size(80, 18);
            this.rdb213e.TabIndex = 4;
            this.rdb213e.TabStop = true;
            this.rdb213e.Text = "e. ≥ 20";
            this.rdb213e.UseVisualStyleBackColor = true;
            // 
            // rdb213d
            // 
            this.rdb213d.AutoSize = true;
            this.rdb213d.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb213d.Location = new System.Drawing.Point(3, 30);
            this.rdb213d.Name = "rdb213d";
            this.rdb213d.Size = new System.Drawing.Size(94, 18);
            this.rdb213d.TabIndex = 3;
            this.rdb213d.TabStop = true;
            this.rdb213d.Text = "d. 15～ 20";
            this.rdb213d.UseVisualStyleBackColor = true;
            // 
            // rdb213c
            // 
            this.rdb213c.AutoSize = true;
            this.rdb213c.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb213c.Location = new System.Drawing.Point(231, 4);
            this.rdb213c.Name = "rdb213c";
            this.rdb213c.Size = new System.Drawing.Size(94, 18);
            this.rdb213c.TabIndex = 2;
            this.rdb213c.TabStop = true;
            this.rdb213c.Text = "c. 10～ 15";
            this.rdb213c.UseVisualStyleBackColor = true;
            // 
            // rdb213b
            // 
            this.rdb213b.AutoSize = true;
            this.rdb213b.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb213b.Location = new System.Drawing.Point(106, 4);
            this.rdb213b.Name = "rdb213b";
            this.rdb213b.Size = new System.Drawing.Size(94, 18);
            this.rdb213b.TabIndex = 1;
            this.rdb213b.TabStop = true;
            this.rdb213b.Text = "b. 6 ～ 10";
            this.rdb213b.UseVisualStyleBackColor = true;
            // 
            // rdb213a
            // 
            this.rdb213a.AutoSize = true;
            this.rdb213a.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb213a.Location = new System.Drawing.Point(3, 4);
            this.rdb213a.Name = "rdb213a";
            this.rdb213a.Size = new System.Drawing.Size(73, 18);
            this.rdb213a.TabIndex = 0;
            this.rdb213a.TabStop = true;
            this.rdb213a.Text = "a. ≤ 5";
            this.rdb213a.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(21, 81);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(182, 14);
            this.label22.TabIndex = 6;
            this.label22.Text = "③ 平均每日吸烟量（支）：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(270, 50);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(21, 14);
            this.label20.TabIndex = 5;
            this.label20.Text = "年";
            // 
            // txtYear212
            // 
            this.txtYear212.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYear212.Location = new System.Drawing.Point(202, 45);
            this.txtYear212.MaxLength = 2;
            this.txtYear212.Name = "txtYear212";
            this.txtYear212.Size = new System.Drawing.Size(62, 23);
            this.txtYear212.TabIndex = 4;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(21, 50);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(168, 14);
            this.label21.TabIndex = 3;
            this.label21.Text = "② 累计吸烟年限（年）：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(270, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(21, 14);
            this.label19.TabIndex = 2;
            this.label19.Text = "岁";
            // 
            // txtAge211
            // 
            this.txtAge211.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAge211.Location = new System.Drawing.Point(202, 13);
            this.txtAge211.MaxLength = 2;
            this.txtAge211.Name = "txtAge211";
            this.txtAge211.Size = new System.Drawing.Size(62, 23);
            this.txtAge211.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(21, 18);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(161, 14);
            this.label18.TabIndex = 0;
            this.label18.Text = "① 开始吸烟年龄（岁)：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnl23);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.txtYear2312);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.txtAge2311);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.txtYear233);
            this.tabPage2.Controls.Add(this.pnl2313);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(580, 198);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "戒烟";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnl23
            // 
            this.pnl23.Controls.Add(this.rdb232);
            this.pnl23.Controls.Add(this.rdb231);
            this.pnl23.Location = new System.Drawing.Point(202, 3);
            this.pnl23.Name = "pnl23";
            this.pnl23.Size = new System.Drawing.Size(222, 29);
            this.pnl23.TabIndex = 1;
            // 
            // rdb232
            // 
            this.rdb232.AutoSize = true;
            this.rdb232.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb232.Location = new System.Drawing.Point(112, 5);
            this.rdb232.Name = "rdb232";
            this.rdb232.Size = new System.Drawing.Size(88, 16);
            this.rdb232.TabIndex = 1;
            this.rdb232.Text = "（2）偶尔吸";
            this.rdb232.UseVisualStyleBackColor = true;
            // 
            // rdb231
            // 
            this.rdb231.AutoSize = true;
            this.rdb231.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb231.Location = new System.Drawing.Point(4, 5);
            this.rdb231.Name = "rdb231";
            this.rdb231.Size = new System.Drawing.Size(88, 16);
            this.rdb231.TabIndex = 0;
            this.rdb231.Text = "（1）经常吸";
            this.rdb231.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 97);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(182, 14);
            this.label15.TabIndex = 8;
            this.label15.Text = "③ 平均每日吸烟量（支）：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(273, 71);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 14);
            this.label16.TabIndex = 7;
            this.label16.Text = "年";
            // 
            // txtYear2312
            // 
            this.txtYear2312.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYear2312.Location = new System.Drawing.Point(204, 66);
            this.txtYear2312.MaxLength = 2;
            this.txtYear2312.Name = "txtYear2312";
            this.txtYear2312.Size = new System.Drawing.Size(62, 23);
            this.txtYear2312.TabIndex = 6;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 71);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(168, 14);
            this.label17.TabIndex = 5;
            this.label17.Text = "② 累计吸烟年限（年）：";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(273, 39);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(21, 14);
            this.label23.TabIndex = 4;
            this.label23.Text = "岁";
            // 
            // txtAge2311
            // 
            this.txtAge2311.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAge2311.Location = new System.Drawing.Point(204, 34);
            this.txtAge2311.MaxLength = 2;
            this.txtAge2311.Name = "txtAge2311";
            this.txtAge2311.Size = new System.Drawing.Size(62, 23);
            this.txtAge2311.TabIndex = 3;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 39);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(161, 14);
            this.label24.TabIndex = 2;
            this.label24.Text = "① 开始吸烟年龄（岁)：";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(273, 168);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(21, 14);
            this.label26.TabIndex = 12;
            this.label26.Text = "年";
            // 
            // txtYear233
            // 
            this.txtYear233.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYear233.Location = new System.Drawing.Point(204, 163);
            this.txtYear233.MaxLength = 2;
            this.txtYear233.Name = "txtYear233";
            this.txtYear233.Size = new System.Drawing.Size(62, 23);
            this.txtYear233.TabIndex = 11;
            // 
            // pnl2313
            // 
            this.pnl2313.Controls.Add(this.rdb2313e);
            this.pnl2313.Controls.Add(this.rdb2313d);
            this.pnl2313.Controls.Add(this.rdb2313c);
            this.pnl2313.Controls.Add(this.rdb2313b);
            this.pnl2313.Controls.Add(this.rdb2313a);
            this.pnl2313.Location = new System.Drawing.Point(204, 97);
            this.pnl2313.Name = "pnl2313";
            this.pnl2313.Size = new System.Drawing.Size(334, 52);
            this.pnl2313.TabIndex = 9;
            // 
            // rdb2313e
            // 
            this.rdb2313e.AutoSize = true;
            this.rdb2313e.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb2313e.Location = new System.Drawing.Point(110, 33);
            this.rdb2313e.Name = "rdb2313e";
            this.rdb2313e.Size = new System.Drawing.Size(70, 16);
            this.rdb2313e.TabIndex = 4;
            this.rdb2313e.TabStop = true;
            this.rdb2313e.Text = "e. ≥ 20";
            this.rdb2313e.UseVisualStyleBackColor = true;
            // 
            // rdb2313d
            // 
            this.rdb2313d.AutoSize = true;
            this.rdb2313d.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb2313d.Location = new System.Drawing.Point(7, 33);
            this.rdb2313d.Name = "rdb2313d";
            this.rdb2313d.Size = new System.Drawing.Size(82, 16);
            this.rdb2313d.TabIndex = 3;
            this.rdb2313d.TabStop = true;
            this.rdb2313d.Text = "d. 15～ 20";
            this.rdb2313d.UseVisualStyleBackColor = true;
            // 
            // rdb2313c
            // 
            this.rdb2313c.AutoSize = true;
            this.rdb2313c.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb2313c.Location = new System.Drawing.Point(235, 7);
            this.rdb2313c.Name = "rdb2313c";
            this.rdb2313c.Size = new System.Drawing.Size(82, 16);
            this.rdb2313c.TabIndex = 2;
            this.rdb2313c.TabStop = true;
            this.rdb2313c.Text = "c. 10～ 15";
            this.rdb2313c.UseVisualStyleBackColor = true;
            // 
            // rdb2313b
            // 
            this.rdb2313b.AutoSize = true;
            this.rdb2313b.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb2313b.Location = new System.Drawing.Point(110, 7);
            this.rdb2313b.Name = "rdb2313b";
            this.rdb2313b.Size = new System.Drawing.Size(82, 16);
            this.rdb2313b.TabIndex = 1;
            this.rdb2313b.TabStop = true;
            this.rdb2313b.Text = "b. 6 ～ 10";
            this.rdb2313b.UseVisualStyleBackColor = true;
            // 
            // rdb2313a
            // 
            this.rdb2313a.AutoSize = true;
            this.rdb2313a.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb2313a.Location = new System.Drawing.Point(7, 7);
            this.rdb2313a.Name = "rdb2313a";
            this.rdb2313a.Size = new System.Drawing.Size(64, 16);
            this.rdb2313a.TabIndex = 0;
            this.rdb2313a.TabStop = true;
            this.rdb2313a.Text = "a. ≤ 5";
            this.rdb2313a.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-2, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "（一）戒烟前吸烟情况：";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(-2, 168);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(175, 14);
            this.label25.TabIndex = 10;
            this.label25.Text = "（二）戒烟总时间（年）：";
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(580, 198);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "不吸烟";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.linkLabel3);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 798);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(612, 33);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            // 
            // linkLabel3
            // 
            this.linkLabel3.LinkColor = System.Drawing.Color.MediumBlue;
            this.linkLabel3.Location = new System.Drawing.Point(6, 11);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(56, 15);
            this.linkLabel3.TabIndex = 0;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "3、饮酒";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // pnl03
            // 
            this.pnl03.BackColor = System.Drawing.Color.White;
            this.pnl03.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl03.Controls.Add(this.pnl33);
            this.pnl03.Controls.Add(this.pnl3);
            this.pnl03.Controls.Add(this.tabCtl3);
            this.pnl03.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl03.Location = new System.Drawing.Point(0, 831);
            this.pnl03.Name = "pnl03";
            this.pnl03.Size = new System.Drawing.Size(612, 240);
            this.pnl03.TabIndex = 6;
            this.pnl03.Visible = false;
            // 
            // pnl33
            // 
            this.pnl33.Controls.Add(this.pnl35);
            this.pnl33.Controls.Add(this.label3);
            this.pnl33.Location = new System.Drawing.Point(0, 168);
            this.pnl33.Name = "pnl33";
            this.pnl33.Size = new System.Drawing.Size(588, 65);
            this.pnl33.TabIndex = 2;
            // 
            // pnl35
            // 
            this.pnl35.Controls.Add(this.chk355);
            this.pnl35.Controls.Add(this.chk354);
            this.pnl35.Controls.Add(this.chk353);
            this.pnl35.Controls.Add(this.chk352);
            this.pnl35.Controls.Add(this.chk351);
            this.pnl35.Location = new System.Drawing.Point(23, 20);
            this.pnl35.Name = "pnl35";
            this.pnl35.Size = new System.Drawing.Size(541, 39);
            this.pnl35.TabIndex = 1;
            // 
            // chk355
            // 
            this.chk355.AutoSize = true;
            this.chk355.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk355.Location = new System.Drawing.Point(461, 10);
            this.chk355.Name = "chk355";
            this.chk355.Size = new System.Drawing.Size(73, 18);
            this.chk355.TabIndex = 4;
            this.chk355.Text = "⑤ 其它";
            this.chk355.UseVisualStyleBackColor = true;
            // 
            // chk354
            // 
            this.chk354.AutoSize = true;
            this.chk354.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk354.Location = new System.Drawing.Point(286, 10);
            this.chk354.Name = "chk354";
            this.chk354.Size = new System.Drawing.Size(157, 18);
            this.chk354.TabIndex = 3;
            this.chk354.Text = "④ 白、啤和红酒混合";
            this.chk354.UseVisualStyleBackColor = true;
            // 
            // chk353
            // 
            this.chk353.AutoSize = true;
            this.chk353.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk353.Location = new System.Drawing.Point(195, 10);
            this.chk353.Name = "chk353";
            this.chk353.Size = new System.Drawing.Size(73, 18);
            this.chk353.TabIndex = 2;
            this.chk353.Text = "③ 红酒";
            this.chk353.UseVisualStyleBackColor = true;
            // 
            // chk352
            // 
            this.chk352.AutoSize = true;
            this.chk352.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk352.Location = new System.Drawing.Point(104, 10);
            this.chk352.Name = "chk352";
            this.chk352.Size = new System.Drawing.Size(73, 18);
            this.chk352.TabIndex = 1;
            this.chk352.Text = "② 啤酒";
            this.chk352.UseVisualStyleBackColor = true;
            // 
            // chk351
            // 
            this.chk351.AutoSize = true;
            this.chk351.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk351.Location = new System.Drawing.Point(13, 10);
            this.chk351.Name = "chk351";
            this.chk351.Size = new System.Drawing.Size(73, 18);
            this.chk351.TabIndex = 0;
            this.chk351.Text = "① 白酒";
            this.chk351.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "（5）饮酒类别";
            // 
            // pnl3
            // 
            this.pnl3.BackColor = System.Drawing.Color.White;
            this.pnl3.Controls.Add(this.rdb34);
            this.pnl3.Controls.Add(this.rdb33);
            this.pnl3.Controls.Add(this.rdb32);
            this.pnl3.Controls.Add(this.rdb31);
            this.pnl3.Location = new System.Drawing.Point(23, 5);
            this.pnl3.Name = "pnl3";
            this.pnl3.Size = new System.Drawing.Size(586, 31);
            this.pnl3.TabIndex = 0;
            // 
            // rdb34
            // 
            this.rdb34.AutoSize = true;
            this.rdb34.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb34.Location = new System.Drawing.Point(367, 6);
            this.rdb34.Name = "rdb34";
            this.rdb34.Size = new System.Drawing.Size(101, 18);
            this.rdb34.TabIndex = 3;
            this.rdb34.TabStop = true;
            this.rdb34.Text = "（4）不吸酒";
            this.rdb34.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.rdb34.UseVisualStyleBackColor = true;
            this.rdb34.CheckedChanged += new System.EventHandler(this.m_mthSelectTabControl3);
            // 
            // rdb33
            // 
            this.rdb33.AutoSize = true;
            this.rdb33.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb33.Location = new System.Drawing.Point(257, 6);
            this.rdb33.Name = "rdb33";
            this.rdb33.Size = new System.Drawing.Size(101, 18);
            this.rdb33.TabIndex = 2;
            this.rdb33.TabStop = true;
            this.rdb33.Text = "（3）已戒酒";
            this.rdb33.UseVisualStyleBackColor = true;
            this.rdb33.CheckedChanged += new System.EventHandler(this.m_mthSelectTabControl3);
            // 
            // rdb32
            // 
            this.rdb32.AutoSize = true;
            this.rdb32.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb32.Location = new System.Drawing.Point(133, 6);
            this.rdb32.Name = "rdb32";
            this.rdb32.Size = new System.Drawing.Size(115, 18);
            this.rdb32.TabIndex = 1;
            this.rdb32.TabStop = true;
            this.rdb32.Text = "（2）偶尔饮酒";
            this.rdb32.UseVisualStyleBackColor = true;
            this.rdb32.CheckedChanged += new System.EventHandler(this.m_mthSelectTabControl3);
            // 
            // rdb31
            // 
            this.rdb31.AutoSize = true;
            this.rdb31.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb31.Location = new System.Drawing.Point(9, 6);
            this.rdb31.Name = "rdb31";
            this.rdb31.Size = new System.Drawing.Size(115, 18);
            this.rdb31.TabIndex = 0;
            this.rdb31.TabStop = true;
            this.rdb31.Text = "（1）经常饮酒";
            this.rdb31.UseVisualStyleBackColor = true;
            this.rdb31.CheckedChanged += new System.EventHandler(this.m_mthSelectTabControl3);
            // 
            // tabCtl3
            // 
            this.tabCtl3.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabCtl3.Controls.Add(this.tabPage4);
            this.tabCtl3.Controls.Add(this.tabPage5);
            this.tabCtl3.Controls.Add(this.tabPage6);
            this.tabCtl3.Location = new System.Drawing.Point(21, 9);
            this.tabCtl3.Name = "tabCtl3";
            this.tabCtl3.SelectedIndex = 0;
            this.tabCtl3.Size = new System.Drawing.Size(588, 155);
            this.tabCtl3.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.label35);
            this.tabPage4.Controls.Add(this.txtYear312);
            this.tabPage4.Controls.Add(this.label36);
            this.tabPage4.Controls.Add(this.label37);
            this.tabPage4.Controls.Add(this.txtAge311);
            this.tabPage4.Controls.Add(this.label38);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(580, 125);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "饮酒";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(270, 50);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(21, 14);
            this.label35.TabIndex = 5;
            this.label35.Text = "年";
            // 
            // txtYear312
            // 
            this.txtYear312.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYear312.Location = new System.Drawing.Point(202, 45);
            this.txtYear312.MaxLength = 2;
            this.txtYear312.Name = "txtYear312";
            this.txtYear312.Size = new System.Drawing.Size(62, 23);
            this.txtYear312.TabIndex = 4;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(21, 50);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(168, 14);
            this.label36.TabIndex = 3;
            this.label36.Text = "② 累计饮酒年限（年）：";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(270, 18);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(21, 14);
            this.label37.TabIndex = 2;
            this.label37.Text = "岁";
            // 
            // txtAge311
            // 
            this.txtAge311.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAge311.Location = new System.Drawing.Point(202, 13);
            this.txtAge311.MaxLength = 2;
            this.txtAge311.Name = "txtAge311";
            this.txtAge311.Size = new System.Drawing.Size(62, 23);
            this.txtAge311.TabIndex = 1;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(21, 18);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(161, 14);
            this.label38.TabIndex = 0;
            this.label38.Text = "① 开始饮酒年龄（岁)：";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label41);
            this.tabPage5.Controls.Add(this.txtYear3312);
            this.tabPage5.Controls.Add(this.label42);
            this.tabPage5.Controls.Add(this.label43);
            this.tabPage5.Controls.Add(this.txtAge3311);
            this.tabPage5.Controls.Add(this.label44);
            this.tabPage5.Controls.Add(this.label39);
            this.tabPage5.Controls.Add(this.txtYear333);
            this.tabPage5.Controls.Add(this.pnl332);
            this.tabPage5.Controls.Add(this.label45);
            this.tabPage5.Controls.Add(this.label46);
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(580, 125);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "戒酒";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(264, 68);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(21, 14);
            this.label41.TabIndex = 7;
            this.label41.Text = "年";
            // 
            // txtYear3312
            // 
            this.txtYear3312.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYear3312.Location = new System.Drawing.Point(196, 63);
            this.txtYear3312.MaxLength = 2;
            this.txtYear3312.Name = "txtYear3312";
            this.txtYear3312.Size = new System.Drawing.Size(62, 23);
            this.txtYear3312.TabIndex = 6;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(15, 68);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(168, 14);
            this.label42.TabIndex = 5;
            this.label42.Text = "② 累计饮酒年限（年）：";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(264, 36);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(21, 14);
            this.label43.TabIndex = 4;
            this.label43.Text = "岁";
            // 
            // txtAge3311
            // 
            this.txtAge3311.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAge3311.Location = new System.Drawing.Point(196, 31);
            this.txtAge3311.MaxLength = 2;
            this.txtAge3311.Name = "txtAge3311";
            this.txtAge3311.Size = new System.Drawing.Size(62, 23);
            this.txtAge3311.TabIndex = 3;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(15, 36);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(161, 14);
            this.label44.TabIndex = 2;
            this.label44.Text = "① 开始饮酒年龄（岁)：";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(264, 99);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(21, 14);
            this.label39.TabIndex = 10;
            this.label39.Text = "年";
            // 
            // txtYear333
            // 
            this.txtYear333.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYear333.Location = new System.Drawing.Point(196, 94);
            this.txtYear333.MaxLength = 2;
            this.txtYear333.Name = "txtYear333";
            this.txtYear333.Size = new System.Drawing.Size(62, 23);
            this.txtYear333.TabIndex = 9;
            // 
            // pnl332
            // 
            this.pnl332.Controls.Add(this.rdb332);
            this.pnl332.Controls.Add(this.rdb331);
            this.pnl332.Location = new System.Drawing.Point(195, 3);
            this.pnl332.Name = "pnl332";
            this.pnl332.Size = new System.Drawing.Size(221, 23);
            this.pnl332.TabIndex = 1;
            // 
            // rdb332
            // 
            this.rdb332.AutoSize = true;
            this.rdb332.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb332.Location = new System.Drawing.Point(112, 3);
            this.rdb332.Name = "rdb332";
            this.rdb332.Size = new System.Drawing.Size(88, 16);
            this.rdb332.TabIndex = 1;
            this.rdb332.Text = "（2）偶尔饮";
            this.rdb332.UseVisualStyleBackColor = true;
            // 
            // rdb331
            // 
            this.rdb331.AutoSize = true;
            this.rdb331.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb331.Location = new System.Drawing.Point(4, 3);
            this.rdb331.Name = "rdb331";
            this.rdb331.Size = new System.Drawing.Size(88, 16);
            this.rdb331.TabIndex = 0;
            this.rdb331.Text = "（1）经常饮";
            this.rdb331.UseVisualStyleBackColor = true;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(-2, 7);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(161, 14);
            this.label45.TabIndex = 0;
            this.label45.Text = "（一）戒烟前吸烟情况：";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(-2, 99);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(175, 14);
            this.label46.TabIndex = 8;
            this.label46.Text = "（二）戒酒总时间（年）：";
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(580, 125);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "不饮酒";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.linkLabel4);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 1071);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(612, 33);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            // 
            // linkLabel4
            // 
            this.linkLabel4.LinkColor = System.Drawing.Color.MediumBlue;
            this.linkLabel4.Location = new System.Drawing.Point(6, 11);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(56, 15);
            this.linkLabel4.TabIndex = 1;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "4、饮茶";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // pnl04
            // 
            this.pnl04.BackColor = System.Drawing.Color.White;
            this.pnl04.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl04.Controls.Add(this.rdb43);
            this.pnl04.Controls.Add(this.rdb42);
            this.pnl04.Controls.Add(this.rdb41);
            this.pnl04.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl04.Location = new System.Drawing.Point(0, 1104);
            this.pnl04.Name = "pnl04";
            this.pnl04.Size = new System.Drawing.Size(612, 90);
            this.pnl04.TabIndex = 8;
            this.pnl04.Visible = false;
            // 
            // rdb43
            // 
            this.rdb43.AutoSize = true;
            this.rdb43.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb43.Location = new System.Drawing.Point(25, 60);
            this.rdb43.Name = "rdb43";
            this.rdb43.Size = new System.Drawing.Size(73, 18);
            this.rdb43.TabIndex = 2;
            this.rdb43.Text = "③ 不饮";
            this.rdb43.UseVisualStyleBackColor = true;
            // 
            // rdb42
            // 
            this.rdb42.AutoSize = true;
            this.rdb42.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb42.Location = new System.Drawing.Point(25, 36);
            this.rdb42.Name = "rdb42";
            this.rdb42.Size = new System.Drawing.Size(87, 18);
            this.rdb42.TabIndex = 1;
            this.rdb42.Text = "② 偶尔饮";
            this.rdb42.UseVisualStyleBackColor = true;
            // 
            // rdb41
            // 
            this.rdb41.AutoSize = true;
            this.rdb41.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb41.Location = new System.Drawing.Point(25, 12);
            this.rdb41.Name = "rdb41";
            this.rdb41.Size = new System.Drawing.Size(73, 18);
            this.rdb41.TabIndex = 0;
            this.rdb41.Text = "① 常饮";
            this.rdb41.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.White;
            this.groupBox5.Controls.Add(this.linkLabel5);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(0, 1194);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(612, 33);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            // 
            // linkLabel5
            // 
            this.linkLabel5.LinkColor = System.Drawing.Color.MediumBlue;
            this.linkLabel5.Location = new System.Drawing.Point(6, 11);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Size = new System.Drawing.Size(84, 15);
            this.linkLabel5.TabIndex = 0;
            this.linkLabel5.TabStop = true;
            this.linkLabel5.Text = "5、体育锻炼";
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            // 
            // pnl05
            // 
            this.pnl05.BackColor = System.Drawing.Color.White;
            this.pnl05.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl05.Controls.Add(this.pnl53);
            this.pnl05.Controls.Add(this.label34);
            this.pnl05.Controls.Add(this.pnl52);
            this.pnl05.Controls.Add(this.pnl51);
            this.pnl05.Controls.Add(this.label4);
            this.pnl05.Controls.Add(this.label5);
            this.pnl05.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl05.Location = new System.Drawing.Point(0, 1227);
            this.pnl05.Name = "pnl05";
            this.pnl05.Size = new System.Drawing.Size(612, 175);
            this.pnl05.TabIndex = 10;
            this.pnl05.Visible = false;
            // 
            // pnl53
            // 
            this.pnl53.Controls.Add(this.chk533);
            this.pnl53.Controls.Add(this.chk532);
            this.pnl53.Controls.Add(this.chk531);
            this.pnl53.Location = new System.Drawing.Point(25, 139);
            this.pnl53.Name = "pnl53";
            this.pnl53.Size = new System.Drawing.Size(338, 25);
            this.pnl53.TabIndex = 4;
            // 
            // chk533
            // 
            this.chk533.AutoSize = true;
            this.chk533.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk533.Location = new System.Drawing.Point(229, 3);
            this.chk533.Name = "chk533";
            this.chk533.Size = new System.Drawing.Size(101, 18);
            this.chk533.TabIndex = 2;
            this.chk533.TabStop = true;
            this.chk533.Text = "③ > 30分钟";
            this.chk533.UseVisualStyleBackColor = true;
            // 
            // chk532
            // 
            this.chk532.AutoSize = true;
            this.chk532.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk532.Location = new System.Drawing.Point(110, 3);
            this.chk532.Name = "chk532";
            this.chk532.Size = new System.Drawing.Size(115, 18);
            this.chk532.TabIndex = 1;
            this.chk532.TabStop = true;
            this.chk532.Text = "② 30分钟左右";
            this.chk532.UseVisualStyleBackColor = true;
            // 
            // chk531
            // 
            this.chk531.AutoSize = true;
            this.chk531.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk531.Location = new System.Drawing.Point(5, 3);
            this.chk531.Name = "chk531";
            this.chk531.Size = new System.Drawing.Size(101, 18);
            this.chk531.TabIndex = 0;
            this.chk531.TabStop = true;
            this.chk531.Text = "① < 30分钟";
            this.chk531.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(16, 122);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(140, 14);
            this.label34.TabIndex = 3;
            this.label34.Text = "（3）每次锻炼时间：";
            // 
            // pnl52
            // 
            this.pnl52.Controls.Add(this.chk5210);
            this.pnl52.Controls.Add(this.chk529);
            this.pnl52.Controls.Add(this.chk528);
            this.pnl52.Controls.Add(this.chk527);
            this.pnl52.Controls.Add(this.chk526);
            this.pnl52.Controls.Add(this.chk525);
            this.pnl52.Controls.Add(this.chk524);
            this.pnl52.Controls.Add(this.chk523);
            this.pnl52.Controls.Add(this.chk522);
            this.pnl52.Controls.Add(this.chk521);
            this.pnl52.Location = new System.Drawing.Point(25, 70);
            this.pnl52.Name = "pnl52";
            this.pnl52.Size = new System.Drawing.Size(460, 49);
            this.pnl52.TabIndex = 2;
            // 
            // chk5210
            // 
            this.chk5210.AutoSize = true;
            this.chk5210.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk5210.Location = new System.Drawing.Point(369, 27);
            this.chk5210.Name = "chk5210";
            this.chk5210.Size = new System.Drawing.Size(73, 18);
            this.chk5210.TabIndex = 9;
            this.chk5210.Text = "⑩ 其它";
            this.chk5210.UseVisualStyleBackColor = true;
            // 
            // chk529
            // 
            this.chk529.AutoSize = true;
            this.chk529.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk529.Location = new System.Drawing.Point(278, 27);
            this.chk529.Name = "chk529";
            this.chk529.Size = new System.Drawing.Size(73, 18);
            this.chk529.TabIndex = 8;
            this.chk529.Text = "⑨ 舞蹈";
            this.chk529.UseVisualStyleBackColor = true;
            // 
            // chk528
            // 
            this.chk528.AutoSize = true;
            this.chk528.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk528.Location = new System.Drawing.Point(187, 27);
            this.chk528.Name = "chk528";
            this.chk528.Size = new System.Drawing.Size(73, 18);
            this.chk528.TabIndex = 7;
            this.chk528.Text = "⑧ 武术";
            this.chk528.UseVisualStyleBackColor = true;
            // 
            // chk527
            // 
            this.chk527.AutoSize = true;
            this.chk527.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk527.Location = new System.Drawing.Point(96, 27);
            this.chk527.Name = "chk527";
            this.chk527.Size = new System.Drawing.Size(73, 18);
            this.chk527.TabIndex = 6;
            this.chk527.Text = "⑦ 气功";
            this.chk527.UseVisualStyleBackColor = true;
            // 
            // chk526
            // 
            this.chk526.AutoSize = true;
            this.chk526.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk526.Location = new System.Drawing.Point(5, 27);
            this.chk526.Name = "chk526";
            this.chk526.Size = new System.Drawing.Size(73, 18);
            this.chk526.TabIndex = 5;
            this.chk526.Text = "⑥ 游泳";
            this.chk526.UseVisualStyleBackColor = true;
            // 
            // chk525
            // 
            this.chk525.AutoSize = true;
            this.chk525.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk525.Location = new System.Drawing.Point(369, 3);
            this.chk525.Name = "chk525";
            this.chk525.Size = new System.Drawing.Size(87, 18);
            this.chk525.TabIndex = 4;
            this.chk525.Text = "⑤ 健身操";
            this.chk525.UseVisualStyleBackColor = true;
            // 
            // chk524
            // 
            this.chk524.AutoSize = true;
            this.chk524.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk524.Location = new System.Drawing.Point(278, 3);
            this.chk524.Name = "chk524";
            this.chk524.Size = new System.Drawing.Size(73, 18);
            this.chk524.TabIndex = 3;
            this.chk524.Text = "④ 散步";
            this.chk524.UseVisualStyleBackColor = true;
            // 
            // chk523
            // 
            this.chk523.AutoSize = true;
            this.chk523.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk523.Location = new System.Drawing.Point(187, 3);
            this.chk523.Name = "chk523";
            this.chk523.Size = new System.Drawing.Size(73, 18);
            this.chk523.TabIndex = 2;
            this.chk523.Text = "③ 太极";
            this.chk523.UseVisualStyleBackColor = true;
            // 
            // chk522
            // 
            this.chk522.AutoSize = true;
            this.chk522.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk522.Location = new System.Drawing.Point(96, 3);
            this.chk522.Name = "chk522";
            this.chk522.Size = new System.Drawing.Size(73, 18);
            this.chk522.TabIndex = 1;
            this.chk522.Text = "② 球类";
            this.chk522.UseVisualStyleBackColor = true;
            // 
            // chk521
            // 
            this.chk521.AutoSize = true;
            this.chk521.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chk521.Location = new System.Drawing.Point(5, 3);
            this.chk521.Name = "chk521";
            this.chk521.Size = new System.Drawing.Size(73, 18);
            this.chk521.TabIndex = 0;
            this.chk521.Text = "① 跑步";
            this.chk521.UseVisualStyleBackColor = true;
            // 
            // pnl51
            // 
            this.pnl51.Controls.Add(this.rdb514);
            this.pnl51.Controls.Add(this.rdb513);
            this.pnl51.Controls.Add(this.rdb512);
            this.pnl51.Controls.Add(this.rdb511);
            this.pnl51.Location = new System.Drawing.Point(25, 25);
            this.pnl51.Name = "pnl51";
            this.pnl51.Size = new System.Drawing.Size(404, 25);
            this.pnl51.TabIndex = 0;
            // 
            // rdb514
            // 
            this.rdb514.AutoSize = true;
            this.rdb514.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb514.Location = new System.Drawing.Point(315, 3);
            this.rdb514.Name = "rdb514";
            this.rdb514.Size = new System.Drawing.Size(87, 18);
            this.rdb514.TabIndex = 3;
            this.rdb514.Text = "④ 不锻炼";
            this.rdb514.UseVisualStyleBackColor = true;
            // 
            // rdb513
            // 
            this.rdb513.AutoSize = true;
            this.rdb513.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb513.Location = new System.Drawing.Point(221, 3);
            this.rdb513.Name = "rdb513";
            this.rdb513.Size = new System.Drawing.Size(87, 18);
            this.rdb513.TabIndex = 2;
            this.rdb513.Text = "③ ≥ 6次";
            this.rdb513.UseVisualStyleBackColor = true;
            // 
            // rdb512
            // 
            this.rdb512.AutoSize = true;
            this.rdb512.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb512.Location = new System.Drawing.Point(113, 3);
            this.rdb512.Name = "rdb512";
            this.rdb512.Size = new System.Drawing.Size(101, 18);
            this.rdb512.TabIndex = 1;
            this.rdb512.Text = "② 3 ～ 5次";
            this.rdb512.UseVisualStyleBackColor = true;
            // 
            // rdb511
            // 
            this.rdb511.AutoSize = true;
            this.rdb511.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb511.Location = new System.Drawing.Point(5, 3);
            this.rdb511.Name = "rdb511";
            this.rdb511.Size = new System.Drawing.Size(101, 18);
            this.rdb511.TabIndex = 0;
            this.rdb511.Text = "① 1 ～ 2次";
            this.rdb511.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "（2）主要锻炼方式：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "（1）锻炼频率（次/周)：";
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.White;
            this.groupBox6.Controls.Add(this.linkLabel6);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.Location = new System.Drawing.Point(0, 1402);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(612, 33);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            // 
            // linkLabel6
            // 
            this.linkLabel6.LinkColor = System.Drawing.Color.MediumBlue;
            this.linkLabel6.Location = new System.Drawing.Point(6, 11);
            this.linkLabel6.Name = "linkLabel6";
            this.linkLabel6.Size = new System.Drawing.Size(84, 15);
            this.linkLabel6.TabIndex = 0;
            this.linkLabel6.TabStop = true;
            this.linkLabel6.Text = "6、日常习惯";
            this.linkLabel6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel6_LinkClicked);
            // 
            // pnl06
            // 
            this.pnl06.BackColor = System.Drawing.Color.White;
            this.pnl06.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl06.Controls.Add(this.pnl67);
            this.pnl06.Controls.Add(this.pnl68);
            this.pnl06.Controls.Add(this.label32);
            this.pnl06.Controls.Add(this.label33);
            this.pnl06.Controls.Add(this.pnl65);
            this.pnl06.Controls.Add(this.pnl66);
            this.pnl06.Controls.Add(this.label30);
            this.pnl06.Controls.Add(this.label31);
            this.pnl06.Controls.Add(this.pnl63);
            this.pnl06.Controls.Add(this.pnl64);
            this.pnl06.Controls.Add(this.label29);
            this.pnl06.Controls.Add(this.pnl62);
            this.pnl06.Controls.Add(this.label28);
            this.pnl06.Controls.Add(this.label27);
            this.pnl06.Controls.Add(this.pnl61);
            this.pnl06.Controls.Add(this.label6);
            this.pnl06.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl06.Location = new System.Drawing.Point(0, 1435);
            this.pnl06.Name = "pnl06";
            this.pnl06.Size = new System.Drawing.Size(612, 375);
            this.pnl06.TabIndex = 12;
            this.pnl06.Visible = false;
            // 
            // pnl67
            // 
            this.pnl67.Controls.Add(this.rdb673);
            this.pnl67.Controls.Add(this.rdb672);
            this.pnl67.Controls.Add(this.rdb671);
            this.pnl67.Location = new System.Drawing.Point(25, 295);
            this.pnl67.Name = "pnl67";
            this.pnl67.Size = new System.Drawing.Size(341, 25);
            this.pnl67.TabIndex = 13;
            // 
            // rdb673
            // 
            this.rdb673.AutoSize = true;
            this.rdb673.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb673.Location = new System.Drawing.Point(237, 3);
            this.rdb673.Name = "rdb673";
            this.rdb673.Size = new System.Drawing.Size(101, 18);
            this.rdb673.TabIndex = 2;
            this.rdb673.TabStop = true;
            this.rdb673.Text = "③ 很少做到";
            this.rdb673.UseVisualStyleBackColor = true;
            // 
            // rdb672
            // 
            this.rdb672.AutoSize = true;
            this.rdb672.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb672.Location = new System.Drawing.Point(121, 3);
            this.rdb672.Name = "rdb672";
            this.rdb672.Size = new System.Drawing.Size(101, 18);
            this.rdb672.TabIndex = 1;
            this.rdb672.TabStop = true;
            this.rdb672.Text = "② 偶尔做到";
            this.rdb672.UseVisualStyleBackColor = true;
            // 
            // rdb671
            // 
            this.rdb671.AutoSize = true;
            this.rdb671.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb671.Location = new System.Drawing.Point(5, 3);
            this.rdb671.Name = "rdb671";
            this.rdb671.Size = new System.Drawing.Size(101, 18);
            this.rdb671.TabIndex = 0;
            this.rdb671.TabStop = true;
            this.rdb671.Text = "① 时刻做到";
            this.rdb671.UseVisualStyleBackColor = true;
            // 
            // pnl68
            // 
            this.pnl68.Controls.Add(this.rdb683);
            this.pnl68.Controls.Add(this.rdb682);
            this.pnl68.Controls.Add(this.rdb681);
            this.pnl68.Location = new System.Drawing.Point(25, 340);
            this.pnl68.Name = "pnl68";
            this.pnl68.Size = new System.Drawing.Size(341, 25);
            this.pnl68.TabIndex = 15;
            // 
            // rdb683
            // 
            this.rdb683.AutoSize = true;
            this.rdb683.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb683.Location = new System.Drawing.Point(237, 3);
            this.rdb683.Name = "rdb683";
            this.rdb683.Size = new System.Drawing.Size(101, 18);
            this.rdb683.TabIndex = 2;
            this.rdb683.TabStop = true;
            this.rdb683.Text = "③ 很少做到";
            this.rdb683.UseVisualStyleBackColor = true;
            // 
            // rdb682
            // 
            this.rdb682.AutoSize = true;
            this.rdb682.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb682.Location = new System.Drawing.Point(121, 3);
            this.rdb682.Name = "rdb682";
            this.rdb682.Size = new System.Drawing.Size(101, 18);
            this.rdb682.TabIndex = 1;
            this.rdb682.TabStop = true;
            this.rdb682.Text = "② 偶尔做到";
            this.rdb682.UseVisualStyleBackColor = true;
            // 
            // rdb681
            // 
            this.rdb681.AutoSize = true;
            this.rdb681.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb681.Location = new System.Drawing.Point(5, 3);
            this.rdb681.Name = "rdb681";
            this.rdb681.Size = new System.Drawing.Size(101, 18);
            this.rdb681.TabIndex = 0;
            this.rdb681.TabStop = true;
            this.rdb681.Text = "① 时刻做到";
            this.rdb681.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(16, 323);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(98, 14);
            this.label32.TabIndex = 14;
            this.label32.Text = "（8）每天冲凉";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(16, 278);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(98, 14);
            this.label33.TabIndex = 12;
            this.label33.Text = "（7）按时作息";
            // 
            // pnl65
            // 
            this.pnl65.Controls.Add(this.rdb653);
            this.pnl65.Controls.Add(this.rdb652);
            this.pnl65.Controls.Add(this.rdb651);
            this.pnl65.Location = new System.Drawing.Point(25, 205);
            this.pnl65.Name = "pnl65";
            this.pnl65.Size = new System.Drawing.Size(341, 25);
            this.pnl65.TabIndex = 9;
            // 
            // rdb653
            // 
            this.rdb653.AutoSize = true;
            this.rdb653.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb653.Location = new System.Drawing.Point(237, 3);
            this.rdb653.Name = "rdb653";
            this.rdb653.Size = new System.Drawing.Size(101, 18);
            this.rdb653.TabIndex = 2;
            this.rdb653.TabStop = true;
            this.rdb653.Text = "③ 很少做到";
            this.rdb653.UseVisualStyleBackColor = true;
            // 
            // rdb652
            // 
            this.rdb652.AutoSize = true;
            this.rdb652.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb652.Location = new System.Drawing.Point(121, 3);
            this.rdb652.Name = "rdb652";
            this.rdb652.Size = new System.Drawing.Size(101, 18);
            this.rdb652.TabIndex = 1;
            this.rdb652.TabStop = true;
            this.rdb652.Text = "② 偶尔做到";
            this.rdb652.UseVisualStyleBackColor = true;
            // 
            // rdb651
            // 
            this.rdb651.AutoSize = true;
            this.rdb651.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb651.Location = new System.Drawing.Point(5, 3);
            this.rdb651.Name = "rdb651";
            this.rdb651.Size = new System.Drawing.Size(101, 18);
            this.rdb651.TabIndex = 0;
            this.rdb651.TabStop = true;
            this.rdb651.Text = "① 时刻做到";
            this.rdb651.UseVisualStyleBackColor = true;
            // 
            // pnl66
            // 
            this.pnl66.Controls.Add(this.rdb663);
            this.pnl66.Controls.Add(this.rdb662);
            this.pnl66.Controls.Add(this.rdb661);
            this.pnl66.Location = new System.Drawing.Point(25, 250);
            this.pnl66.Name = "pnl66";
            this.pnl66.Size = new System.Drawing.Size(341, 25);
            this.pnl66.TabIndex = 11;
            // 
            // rdb663
            // 
            this.rdb663.AutoSize = true;
            this.rdb663.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb663.Location = new System.Drawing.Point(237, 3);
            this.rdb663.Name = "rdb663";
            this.rdb663.Size = new System.Drawing.Size(101, 18);
            this.rdb663.TabIndex = 2;
            this.rdb663.TabStop = true;
            this.rdb663.Text = "③ 很少做到";
            this.rdb663.UseVisualStyleBackColor = true;
            // 
            // rdb662
            // 
            this.rdb662.AutoSize = true;
            this.rdb662.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb662.Location = new System.Drawing.Point(121, 3);
            this.rdb662.Name = "rdb662";
            this.rdb662.Size = new System.Drawing.Size(101, 18);
            this.rdb662.TabIndex = 1;
            this.rdb662.TabStop = true;
            this.rdb662.Text = "② 偶尔做到";
            this.rdb662.UseVisualStyleBackColor = true;
            // 
            // rdb661
            // 
            this.rdb661.AutoSize = true;
            this.rdb661.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb661.Location = new System.Drawing.Point(5, 3);
            this.rdb661.Name = "rdb661";
            this.rdb661.Size = new System.Drawing.Size(101, 18);
            this.rdb661.TabIndex = 0;
            this.rdb661.TabStop = true;
            this.rdb661.Text = "① 时刻做到";
            this.rdb661.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(16, 233);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(112, 14);
            this.label30.TabIndex = 10;
            this.label30.Text = "（6）不乱丢脏物";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(16, 188);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(112, 14);
            this.label31.TabIndex = 8;
            this.label31.Text = "（5）不随地吐痰";
            // 
            // pnl63
            // 
            this.pnl63.Controls.Add(this.rdb633);
            this.pnl63.Controls.Add(this.rdb632);
            this.pnl63.Controls.Add(this.rdb631);
            this.pnl63.Location = new System.Drawing.Point(25, 115);
            this.pnl63.Name = "pnl63";
            this.pnl63.Size = new System.Drawing.Size(341, 25);
            this.pnl63.TabIndex = 5;
            // 
            // rdb633
            // 
            this.rdb633.AutoSize = true;
            this.rdb633.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb633.Location = new System.Drawing.Point(237, 3);
            this.rdb633.Name = "rdb633";
            this.rdb633.Size = new System.Drawing.Size(101, 18);
            this.rdb633.TabIndex = 2;
            this.rdb633.TabStop = true;
            this.rdb633.Text = "③ 很少做到";
            this.rdb633.UseVisualStyleBackColor = true;
            // 
            // rdb632
            // 
            this.rdb632.AutoSize = true;
            this.rdb632.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb632.Location = new System.Drawing.Point(121, 3);
            this.rdb632.Name = "rdb632";
            this.rdb632.Size = new System.Drawing.Size(101, 18);
            this.rdb632.TabIndex = 1;
            this.rdb632.TabStop = true;
            this.rdb632.Text = "② 偶尔做到";
            this.rdb632.UseVisualStyleBackColor = true;
            // 
            // rdb631
            // 
            this.rdb631.AutoSize = true;
            this.rdb631.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb631.Location = new System.Drawing.Point(5, 3);
            this.rdb631.Name = "rdb631";
            this.rdb631.Size = new System.Drawing.Size(101, 18);
            this.rdb631.TabIndex = 0;
            this.rdb631.TabStop = true;
            this.rdb631.Text = "① 时刻做到";
            this.rdb631.UseVisualStyleBackColor = true;
            // 
            // pnl64
            // 
            this.pnl64.Controls.Add(this.rdb643);
            this.pnl64.Controls.Add(this.rdb642);
            this.pnl64.Controls.Add(this.rdb641);
            this.pnl64.Location = new System.Drawing.Point(25, 160);
            this.pnl64.Name = "pnl64";
            this.pnl64.Size = new System.Drawing.Size(341, 25);
            this.pnl64.TabIndex = 7;
            // 
            // rdb643
            // 
            this.rdb643.AutoSize = true;
            this.rdb643.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb643.Location = new System.Drawing.Point(237, 3);
            this.rdb643.Name = "rdb643";
            this.rdb643.Size = new System.Drawing.Size(101, 18);
            this.rdb643.TabIndex = 2;
            this.rdb643.TabStop = true;
            this.rdb643.Text = "③ 很少做到";
            this.rdb643.UseVisualStyleBackColor = true;
            // 
            // rdb642
            // 
            this.rdb642.AutoSize = true;
            this.rdb642.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb642.Location = new System.Drawing.Point(121, 3);
            this.rdb642.Name = "rdb642";
            this.rdb642.Size = new System.Drawing.Size(101, 18);
            this.rdb642.TabIndex = 1;
            this.rdb642.TabStop = true;
            this.rdb642.Text = "② 偶尔做到";
            this.rdb642.UseVisualStyleBackColor = true;
            // 
            // rdb641
            // 
            this.rdb641.AutoSize = true;
            this.rdb641.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb641.Location = new System.Drawing.Point(5, 3);
            this.rdb641.Name = "rdb641";
            this.rdb641.Size = new System.Drawing.Size(101, 18);
            this.rdb641.TabIndex = 0;
            this.rdb641.TabStop = true;
            this.rdb641.Text = "① 时刻做到";
            this.rdb641.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(16, 143);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(126, 14);
            this.label29.TabIndex = 6;
            this.label29.Text = "（4）便前便后洗手";
            // 
            // pnl62
            // 
            this.pnl62.Controls.Add(this.rdb623);
            this.pnl62.Controls.Add(this.rdb622);
            this.pnl62.Controls.Add(this.rdb621);
            this.pnl62.Location = new System.Drawing.Point(25, 70);
            this.pnl62.Name = "pnl62";
            this.pnl62.Size = new System.Drawing.Size(442, 25);
            this.pnl62.TabIndex = 3;
            // 
            // rdb623
            // 
            this.rdb623.AutoSize = true;
            this.rdb623.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb623.Location = new System.Drawing.Point(253, 3);
            this.rdb623.Name = "rdb623";
            this.rdb623.Size = new System.Drawing.Size(101, 18);
            this.rdb623.TabIndex = 2;
            this.rdb623.TabStop = true;
            this.rdb623.Text = "③ > 10g/日";
            this.rdb623.UseVisualStyleBackColor = true;
            // 
            // rdb622
            // 
            this.rdb622.AutoSize = true;
            this.rdb622.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb622.Location = new System.Drawing.Point(115, 3);
            this.rdb622.Name = "rdb622";
            this.rdb622.Size = new System.Drawing.Size(122, 18);
            this.rdb622.TabIndex = 1;
            this.rdb622.TabStop = true;
            this.rdb622.Text = "② 5 ～ 10g/日";
            this.rdb622.UseVisualStyleBackColor = true;
            // 
            // rdb621
            // 
            this.rdb621.AutoSize = true;
            this.rdb621.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb621.Location = new System.Drawing.Point(5, 3);
            this.rdb621.Name = "rdb621";
            this.rdb621.Size = new System.Drawing.Size(94, 18);
            this.rdb621.TabIndex = 0;
            this.rdb621.TabStop = true;
            this.rdb621.Text = "① < 5g/日";
            this.rdb621.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(16, 98);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(126, 14);
            this.label28.TabIndex = 4;
            this.label28.Text = "（3）饭前便后洗手";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(16, 53);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(70, 14);
            this.label27.TabIndex = 2;
            this.label27.Text = "（2）食盐";
            // 
            // pnl61
            // 
            this.pnl61.Controls.Add(this.rdb614);
            this.pnl61.Controls.Add(this.rdb613);
            this.pnl61.Controls.Add(this.rdb612);
            this.pnl61.Controls.Add(this.rdb611);
            this.pnl61.Location = new System.Drawing.Point(25, 25);
            this.pnl61.Name = "pnl61";
            this.pnl61.Size = new System.Drawing.Size(442, 25);
            this.pnl61.TabIndex = 1;
            // 
            // rdb614
            // 
            this.rdb614.AutoSize = true;
            this.rdb614.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb614.Location = new System.Drawing.Point(348, 3);
            this.rdb614.Name = "rdb614";
            this.rdb614.Size = new System.Drawing.Size(87, 18);
            this.rdb614.TabIndex = 3;
            this.rdb614.Text = "④ 不刷牙";
            this.rdb614.UseVisualStyleBackColor = true;
            // 
            // rdb613
            // 
            this.rdb613.AutoSize = true;
            this.rdb613.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb613.Location = new System.Drawing.Point(215, 3);
            this.rdb613.Name = "rdb613";
            this.rdb613.Size = new System.Drawing.Size(115, 18);
            this.rdb613.TabIndex = 2;
            this.rdb613.Text = "③ 3次以上/日";
            this.rdb613.UseVisualStyleBackColor = true;
            // 
            // rdb612
            // 
            this.rdb612.AutoSize = true;
            this.rdb612.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb612.Location = new System.Drawing.Point(110, 3);
            this.rdb612.Name = "rdb612";
            this.rdb612.Size = new System.Drawing.Size(87, 18);
            this.rdb612.TabIndex = 1;
            this.rdb612.Text = "② 2次/日";
            this.rdb612.UseVisualStyleBackColor = true;
            // 
            // rdb611
            // 
            this.rdb611.AutoSize = true;
            this.rdb611.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rdb611.Location = new System.Drawing.Point(5, 3);
            this.rdb611.Name = "rdb611";
            this.rdb611.Size = new System.Drawing.Size(87, 18);
            this.rdb611.TabIndex = 0;
            this.rdb611.Text = "① 1次/日";
            this.rdb611.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "（1）刷牙";
            // 
            // frmDialyHabit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 746);
            this.Controls.Add(this.pnl06);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.pnl05);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.pnl04);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.pnl03);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.pnl02);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pnl01);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDialyHabit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "日常生活习惯";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDialyHabit_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.pnl01.ResumeLayout(false);
            this.pnl01.PerformLayout();
            this.pnl19.ResumeLayout(false);
            this.pnl19.PerformLayout();
            this.pnl18.ResumeLayout(false);
            this.pnl18.PerformLayout();
            this.pnl17.ResumeLayout(false);
            this.pnl17.PerformLayout();
            this.pnl16.ResumeLayout(false);
            this.pnl16.PerformLayout();
            this.pnl15.ResumeLayout(false);
            this.pnl15.PerformLayout();
            this.pnl14.ResumeLayout(false);
            this.pnl14.PerformLayout();
            this.pnl13.ResumeLayout(false);
            this.pnl13.PerformLayout();
            this.pnl12.ResumeLayout(false);
            this.pnl12.PerformLayout();
            this.pnl11.ResumeLayout(false);
            this.pnl11.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.pnl02.ResumeLayout(false);
            this.pnl2.ResumeLayout(false);
            this.pnl2.PerformLayout();
            this.tabCtl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.pnl213.ResumeLayout(false);
            this.pnl213.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.pnl23.ResumeLayout(false);
            this.pnl23.PerformLayout();
            this.pnl2313.ResumeLayout(false);
            this.pnl2313.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.pnl03.ResumeLayout(false);
            this.pnl33.ResumeLayout(false);
            this.pnl33.PerformLayout();
            this.pnl35.ResumeLayout(false);
            this.pnl35.PerformLayout();
            this.pnl3.ResumeLayout(false);
            this.pnl3.PerformLayout();
            this.tabCtl3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.pnl332.ResumeLayout(false);
            this.pnl332.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.pnl04.ResumeLayout(false);
            this.pnl04.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.pnl05.ResumeLayout(false);
            this.pnl05.PerformLayout();
            this.pnl53.ResumeLayout(false);
            this.pnl53.PerformLayout();
            this.pnl52.ResumeLayout(false);
            this.pnl52.PerformLayout();
            this.pnl51.ResumeLayout(false);
            this.pnl51.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.pnl06.ResumeLayout(false);
            this.pnl06.PerformLayout();
            this.pnl67.ResumeLayout(false);
            this.pnl67.PerformLayout();
            this.pnl68.ResumeLayout(false);
            this.pnl68.PerformLayout();
            this.pnl65.ResumeLayout(false);
            this.pnl65.PerformLayout();
            this.pnl66.ResumeLayout(false);
            this.pnl66.PerformLayout();
            this.pnl63.ResumeLayout(false);
            this.pnl63.PerformLayout();
            this.pnl64.ResumeLayout(false);
            this.pnl64.PerformLayout();
            this.pnl62.ResumeLayout(false);
            this.pnl62.PerformLayout();
            this.pnl61.ResumeLayout(false);
            this.pnl61.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel pnl01;
        private System.Windows.Forms.Panel pnl19;
        private System.Windows.Forms.RadioButton rdb1i4;
        private System.Windows.Forms.RadioButton rdb1i3;
        private System.Windows.Forms.RadioButton rdb1i2;
        private System.Windows.Forms.RadioButton rdb1i1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel pnl18;
        private System.Windows.Forms.RadioButton rdb1h4;
        private System.Windows.Forms.RadioButton rdb1h3;
        private System.Windows.Forms.RadioButton rdb1h2;
        private System.Windows.Forms.RadioButton rdb1h1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnl17;
        private System.Windows.Forms.RadioButton rdb1g4;
        private System.Windows.Forms.RadioButton rdb1g3;
        private System.Windows.Forms.RadioButton rdb1g2;
        private System.Windows.Forms.RadioButton rdb1g1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel pnl16;
        private System.Windows.Forms.RadioButton rdb1f4;
        private System.Windows.Forms.RadioButton rdb1f3;
        private System.Windows.Forms.RadioButton rdb1f2;
        private System.Windows.Forms.RadioButton rdb1f1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pnl15;
        private System.Windows.Forms.RadioButton rdb1e4;
        private System.Windows.Forms.RadioButton rdb1e3;
        private System.Windows.Forms.RadioButton rdb1e2;
        private System.Windows.Forms.RadioButton rdb1e1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnl14;
        private System.Windows.Forms.RadioButton rdb1d2;
        private System.Windows.Forms.RadioButton rdb1d1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnl13;
        private System.Windows.Forms.RadioButton rdb1c5;
        private System.Windows.Forms.RadioButton rdb1c4;
        private System.Windows.Forms.RadioButton rdb1c3;
        private System.Windows.Forms.RadioButton rdb1c2;
        private System.Windows.Forms.RadioButton rdb1c1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnl12;
        private System.Windows.Forms.CheckBox chk1b5;
        private System.Windows.Forms.CheckBox chk1b4;
        private System.Windows.Forms.CheckBox chk1b3;
        private System.Windows.Forms.CheckBox chk1b2;
        private System.Windows.Forms.CheckBox chk1b1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnl11;
        private System.Windows.Forms.CheckBox chk1a7;
        private System.Windows.Forms.CheckBox chk1a6;
        private System.Windows.Forms.CheckBox chk1a5;
        private System.Windows.Forms.CheckBox chk1a4;
        private System.Windows.Forms.CheckBox chk1a3;
        private System.Windows.Forms.CheckBox chk1a2;
        private System.Windows.Forms.CheckBox chk1a1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Panel pnl02;
        private System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.RadioButton rdb24;
        private System.Windows.Forms.RadioButton rdb23;
        private System.Windows.Forms.RadioButton rdb22;
        private System.Windows.Forms.RadioButton rdb21;
        private System.Windows.Forms.TabControl tabCtl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel pnl213;
        private System.Windows.Forms.RadioButton rdb213e;
        private System.Windows.Forms.RadioButton rdb213d;
        private System.Windows.Forms.RadioButton rdb213c;
        private System.Windows.Forms.RadioButton rdb213b;
        private System.Windows.Forms.RadioButton rdb213a;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtYear212;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtAge211;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnl23;
        private System.Windows.Forms.RadioButton rdb232;
        private System.Windows.Forms.RadioButton rdb231;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtYear2312;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtAge2311;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtYear233;
        private System.Windows.Forms.Panel pnl2313;
        private System.Windows.Forms.RadioButton rdb2313e;
        private System.Windows.Forms.RadioButton rdb2313d;
        private System.Windows.Forms.RadioButton rdb2313c;
        private System.Windows.Forms.RadioButton rdb2313b;
        private System.Windows.Forms.RadioButton rdb2313a;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Panel pnl03;
        private System.Windows.Forms.Panel pnl3;
        private System.Windows.Forms.RadioButton rdb34;
        private System.Windows.Forms.RadioButton rdb33;
        private System.Windows.Forms.RadioButton rdb32;
        private System.Windows.Forms.RadioButton rdb31;
        private System.Windows.Forms.TabControl tabCtl3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtYear312;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtAge311;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtYear3312;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtAge3311;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtYear333;
        private System.Windows.Forms.Panel pnl332;
        private System.Windows.Forms.RadioButton rdb332;
        private System.Windows.Forms.RadioButton rdb331;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.Panel pnl04;
        private System.Windows.Forms.RadioButton rdb43;
        private System.Windows.Forms.RadioButton rdb42;
        private System.Windows.Forms.RadioButton rdb41;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.Panel pnl05;
        private System.Windows.Forms.Panel pnl53;
        private System.Windows.Forms.RadioButton chk533;
        private System.Windows.Forms.RadioButton chk532;
        private System.Windows.Forms.RadioButton chk531;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel pnl52;
        private System.Windows.Forms.CheckBox chk5210;
        private System.Windows.Forms.CheckBox chk529;
        private System.Windows.Forms.CheckBox chk528;
        private System.Windows.Forms.CheckBox chk527;
        private System.Windows.Forms.CheckBox chk526;
        private System.Windows.Forms.CheckBox chk525;
        private System.Windows.Forms.CheckBox chk524;
        private System.Windows.Forms.CheckBox chk523;
        private System.Windows.Forms.CheckBox chk522;
        private System.Windows.Forms.CheckBox chk521;
        private System.Windows.Forms.Panel pnl51;
        private System.Windows.Forms.RadioButton rdb514;
        private System.Windows.Forms.RadioButton rdb513;
        private System.Windows.Forms.RadioButton rdb512;
        private System.Windows.Forms.RadioButton rdb511;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.LinkLabel linkLabel6;
        private System.Windows.Forms.Panel pnl06;
        private System.Windows.Forms.Panel pnl67;
        private System.Windows.Forms.RadioButton rdb673;
        private System.Windows.Forms.RadioButton rdb672;
        private System.Windows.Forms.RadioButton rdb671;
        private System.Windows.Forms.Panel pnl68;
        private System.Windows.Forms.RadioButton rdb683;
        private System.Windows.Forms.RadioButton rdb682;
        private System.Windows.Forms.RadioButton rdb681;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel pnl65;
        private System.Windows.Forms.RadioButton rdb653;
        private System.Windows.Forms.RadioButton rdb652;
        private System.Windows.Forms.RadioButton rdb651;
        private System.Windows.Forms.Panel pnl66;
        private System.Windows.Forms.RadioButton rdb663;
        private System.Windows.Forms.RadioButton rdb662;
        private System.Windows.Forms.RadioButton rdb661;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Panel pnl63;
        private System.Windows.Forms.RadioButton rdb633;
        private System.Windows.Forms.RadioButton rdb632;
        private System.Windows.Forms.RadioButton rdb631;
        private System.Windows.Forms.Panel pnl64;
        private System.Windows.Forms.RadioButton rdb643;
        private System.Windows.Forms.RadioButton rdb642;
        private System.Windows.Forms.RadioButton rdb641;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel pnl62;
        private System.Windows.Forms.RadioButton rdb623;
        private System.Windows.Forms.RadioButton rdb622;
        private System.Windows.Forms.RadioButton rdb621;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel pnl61;
        private System.Windows.Forms.RadioButton rdb614;
        private System.Windows.Forms.RadioButton rdb613;
        private System.Windows.Forms.RadioButton rdb612;
        private System.Windows.Forms.RadioButton rdb611;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStripButton tlsSave;
        private System.Windows.Forms.ToolStripButton tlsClose;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel pnl33;
        private System.Windows.Forms.Panel pnl35;
        private System.Windows.Forms.CheckBox chk355;
        private System.Windows.Forms.CheckBox chk354;
        private System.Windows.Forms.CheckBox chk353;
        private System.Windows.Forms.CheckBox chk352;
        private System.Windows.Forms.CheckBox chk351;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlsModify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
