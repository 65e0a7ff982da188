namespace jalmeDor.CommunityModule
{
    partial class ctlTransferDiagnosisOut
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.label303 = new System.Windows.Forms.Label();
            this.m_lblInhabitantName = new System.Windows.Forms.LinkLabel();
            this.m_txtCSRQ = new System.Windows.Forms.TextBox();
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
            this.m_cboZZRQLB = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_tsbAddNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsbDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsbPrint = new System.Windows.Forms.ToolStripSplitButton();
            this.m_tsmiZW = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiCG = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsbClose = new System.Windows.Forms.ToolStripButton();
            this.m_cboJGMC = new jalmeDor.Base.Control.ctlComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.m_lblName = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.m_lblSex = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.m_lblAge = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_txtListDutyDoc = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpTransferDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.m_txtYSLXDH = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.m_txtCBYX = new System.Windows.Forms.RichTextBox();
            this.m_txtZYXBS = new System.Windows.Forms.RichTextBox();
            this.m_txtZYJWS = new System.Windows.Forms.RichTextBox();
            this.m_txtZLJG = new System.Windows.Forms.RichTextBox();
            this.m_txtZCJG = new jalmeDor.Base.Control.ctlComboBox();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label303);
            this.panel2.Controls.Add(this.m_lblInhabitantName);
            this.panel2.Controls.Add(this.m_txtCSRQ);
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
            this.panel2.Controls.Add(this.m_cboZZRQLB);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel2.Location = new System.Drawing.Point(0, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(875, 112);
            this.panel2.TabIndex = 0;
            // 
            // label303
            // 
            this.label303.AutoSize = true;
            this.label303.Location = new System.Drawing.Point(238, 45);
            this.label303.Name = "label303";
            this.label303.Size = new System.Drawing.Size(68, 20);
            this.label303.TabIndex = 311;
            this.label303.Text = "出生日期:";
            // 
            // m_lblInhabitantName
            // 
            this.m_lblInhabitantName.AutoSize = true;
            this.m_lblInhabitantName.Location = new System.Drawing.Point(17, 11);
            this.m_lblInhabitantName.Name = "m_lblInhabitantName";
            this.m_lblInhabitantName.Size = new System.Drawing.Size(68, 20);
            this.m_lblInhabitantName.TabIndex = 55;
            this.m_lblInhabitantName.TabStop = true;
            this.m_lblInhabitantName.Text = "居民姓名:";
            this.m_lblInhabitantName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblInhabitantName_LinkClicked);
            // 
            // m_txtCSRQ
            // 
            this.m_txtCSRQ.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtCSRQ.Location = new System.Drawing.Point(310, 42);
            this.m_txtCSRQ.Name = "m_txtCSRQ";
            this.m_txtCSRQ.Size = new System.Drawing.Size(117, 26);
            this.m_txtCSRQ.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(656, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "身份证号:";
            // 
            // m_txtSFZH
            // 
            this.m_txtSFZH.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtSFZH.Location = new System.Drawing.Point(728, 8);
            this.m_txtSFZH.MaxLength = 17;
            this.m_txtSFZH.Name = "m_txtSFZH";
            this.m_txtSFZH.ReadOnly = true;
            this.m_txtSFZH.Size = new System.Drawing.Size(117, 26);
            this.m_txtSFZH.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(447, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "诊疗卡号:";
            // 
            // m_txtZLKH
            // 
            this.m_txtZLKH.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtZLKH.Location = new System.Drawing.Point(519, 8);
            this.m_txtZLKH.MaxLength = 17;
            this.m_txtZLKH.Name = "m_txtZLKH";
            this.m_txtZLKH.ReadOnly = true;
            this.m_txtZLKH.Size = new System.Drawing.Size(117, 26);
            this.m_txtZLKH.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(238, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "居民编号:";
            // 
            // m_txtJMBH
            // 
            this.m_txtJMBH.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtJMBH.Location = new System.Drawing.Point(310, 8);
            this.m_txtJMBH.MaxLength = 17;
            this.m_txtJMBH.Name = "m_txtJMBH";
            this.m_txtJMBH.ReadOnly = true;
            this.m_txtJMBH.Size = new System.Drawing.Size(117, 26);
            this.m_txtJMBH.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(447, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "家庭地址:";
            // 
            // m_txtJTDZ
            // 
            this.m_txtJTDZ.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtJTDZ.Location = new System.Drawing.Point(519, 75);
            this.m_txtJTDZ.MaxLength = 17;
            this.m_txtJTDZ.Name = "m_txtJTDZ";
            this.m_txtJTDZ.ReadOnly = true;
            this.m_txtJTDZ.Size = new System.Drawing.Size(117, 26);
            this.m_txtJTDZ.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "工作单位:";
            // 
            // m_txtGZDW
            // 
            this.m_txtGZDW.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtGZDW.Location = new System.Drawing.Point(89, 75);
            this.m_txtGZDW.MaxLength = 17;
            this.m_txtGZDW.Name = "m_txtGZDW";
            this.m_txtGZDW.ReadOnly = true;
            this.m_txtGZDW.Size = new System.Drawing.Size(132, 26);
            this.m_txtGZDW.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(238, 78);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 10;
            this.label10.Text = "联系电话:";
            // 
            // m_txtLXDH
            // 
            this.m_txtLXDH.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtLXDH.Location = new System.Drawing.Point(310, 75);
            this.m_txtLXDH.MaxLength = 17;
            this.m_txtLXDH.Name = "m_txtLXDH";
            this.m_txtLXDH.ReadOnly = true;
            this.m_txtLXDH.Size = new System.Drawing.Size(117, 26);
            this.m_txtLXDH.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(656, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.TabIndex = 10;
            this.label9.Text = "文化程度:";
            // 
            // m_txtWHCD
            // 
            this.m_txtWHCD.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtWHCD.Location = new System.Drawing.Point(728, 42);
            this.m_txtWHCD.MaxLength = 17;
            this.m_txtWHCD.Name = "m_txtWHCD";
            this.m_txtWHCD.ReadOnly = true;
            this.m_txtWHCD.Size = new System.Drawing.Size(117, 26);
            this.m_txtWHCD.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(451, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "职      业:";
            // 
            // m_txtZY
            // 
            this.m_txtZY.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtZY.Location = new System.Drawing.Point(519, 42);
            this.m_txtZY.MaxLength = 17;
            this.m_txtZY.Name = "m_txtZY";
            this.m_txtZY.ReadOnly = true;
            this.m_txtZY.Size = new System.Drawing.Size(117, 26);
            this.m_txtZY.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "性      别:";
            // 
            // m_txtXB
            // 
            this.m_txtXB.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtXB.Location = new System.Drawing.Point(89, 42);
            this.m_txtXB.MaxLength = 17;
            this.m_txtXB.Name = "m_txtXB";
            this.m_txtXB.ReadOnly = true;
            this.m_txtXB.Size = new System.Drawing.Size(132, 26);
            this.m_txtXB.TabIndex = 4;
            // 
            // m_txtXM
            // 
            this.m_txtXM.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtXM.Location = new System.Drawing.Point(89, 8);
            this.m_txtXM.MaxLength = 17;
            this.m_txtXM.Name = "m_txtXM";
            this.m_txtXM.ReadOnly = true;
            this.m_txtXM.Size = new System.Drawing.Size(132, 26);
            this.m_txtXM.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(656, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.TabIndex = 10;
            this.label11.Text = "转诊日期:";
            // 
            // m_cboZZRQLB
            // 
            this.m_cboZZRQLB.FormattingEnabled = true;
            this.m_cboZZRQLB.Location = new System.Drawing.Point(728, 76);
            this.m_cboZZRQLB.Name = "m_cboZZRQLB";
            this.m_cboZZRQLB.Size = new System.Drawing.Size(117, 28);
            this.m_cboZZRQLB.TabIndex = 11;
            this.m_cboZZRQLB.TabStop = false;
            this.m_cboZZRQLB.SelectedIndexChanged += new System.EventHandler(this.m_cboZZRQLB_SelectedIndexChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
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
            this.toolStrip1.Size = new System.Drawing.Size(875, 27);
            this.toolStrip1.TabIndex = 2;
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
            this.m_tsbPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiZW,
            this.m_tsmiCG});
            this.m_tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbPrint.Name = "m_tsbPrint";
            this.m_tsbPrint.Size = new System.Drawing.Size(61, 24);
            this.m_tsbPrint.Text = "打  印";
            this.m_tsbPrint.ToolTipText = "打印正文或存根";
            // 
            // m_tsmiZW
            // 
            this.m_tsmiZW.Name = "m_tsmiZW";
            this.m_tsmiZW.Size = new System.Drawing.Size(106, 24);
            this.m_tsmiZW.Text = "正文";
            this.m_tsmiZW.Click += new System.EventHandler(this.m_tsmiZW_Click);
            // 
            // m_tsmiCG
            // 
            this.m_tsmiCG.Name = "m_tsmiCG";
            this.m_tsmiCG.Size = new System.Drawing.Size(106, 24);
            this.m_tsmiCG.Text = "存根";
            this.m_tsmiCG.Click += new System.EventHandler(this.m_tsmiCG_Click);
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
            // m_cboJGMC
            // 
            this.m_cboJGMC.AccessibleDescription = "转向机构名称";
            this.m_cboJGMC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboJGMC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboJGMC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboJGMC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboJGMC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboJGMC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJGMC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJGMC.ListBackColor = System.Drawing.Color.White;
            this.m_cboJGMC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboJGMC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboJGMC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboJGMC.Location = new System.Drawing.Point(18, 153);
            this.m_cboJGMC.m_BlnEnableItemEventMenu = true;
            this.m_cboJGMC.MaxLength = 200;
            this.m_cboJGMC.Name = "m_cboJGMC";
            this.m_cboJGMC.SelectedIndex = -1;
            this.m_cboJGMC.SelectedItem = null;
            this.m_cboJGMC.SelectionStart = 0;
            this.m_cboJGMC.Size = new System.Drawing.Size(306, 26);
            this.m_cboJGMC.TabIndex = 1;
            this.m_cboJGMC.TextBackColor = System.Drawing.Color.White;
            this.m_cboJGMC.TextForeColor = System.Drawing.Color.Black;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label12.Location = new System.Drawing.Point(330, 155);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 20);
            this.label12.TabIndex = 10;
            this.label12.Text = "(机构名称):";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label13.Location = new System.Drawing.Point(15, 191);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 20);
            this.label13.TabIndex = 10;
            this.label13.Text = "现有患者";
            // 
            // m_lblName
            // 
            this.m_lblName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_lblName.Location = new System.Drawing.Point(89, 189);
            this.m_lblName.Name = "m_lblName";
            this.m_lblName.Size = new System.Drawing.Size(83, 23);
            this.m_lblName.TabIndex = 11;
            this.m_lblName.Text = "姓名";
            this.m_lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label15.Location = new System.Drawing.Point(182, 191);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 20);
            this.label15.TabIndex = 10;
            this.label15.Text = "，性别";
            // 
            // m_lblSex
            // 
            this.m_lblSex.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_lblSex.Location = new System.Drawing.Point(248, 190);
            this.m_lblSex.Name = "m_lblSex";
            this.m_lblSex.Size = new System.Drawing.Size(44, 23);
            this.m_lblSex.TabIndex = 11;
            this.m_lblSex.Text = "性别";
            this.m_lblSex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label17.Location = new System.Drawing.Point(304, 192);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(51, 20);
            this.label17.TabIndex = 10;
            this.label17.Text = "，年龄";
            // 
            // m_lblAge
            // 
            this.m_lblAge.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_lblAge.Location = new System.Drawing.Point(364, 191);
            this.m_lblAge.Name = "m_lblAge";
            this.m_lblAge.Size = new System.Drawing.Size(59, 23);
            this.m_lblAge.TabIndex = 11;
            this.m_lblAge.Text = "年龄";
            this.m_lblAge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label19.Location = new System.Drawing.Point(435, 192);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(289, 20);
            this.label19.TabIndex = 10;
            this.label19.Text = "，因病情需要，需转入贵单位，请予以接诊。";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label20.Location = new System.Drawing.Point(15, 221);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 20);
            this.label20.TabIndex = 10;
            this.label20.Text = "初步印象:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label21.Location = new System.Drawing.Point(422, 221);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(148, 20);
            this.label21.TabIndex = 10;
            this.label21.Text = "主要现病史(转出原因):";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label22.Location = new System.Drawing.Point(15, 359);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(82, 20);
            this.label22.TabIndex = 10;
            this.label22.Text = "主要既往史:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label23.Location = new System.Drawing.Point(422, 359);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(68, 20);
            this.label23.TabIndex = 10;
            this.label23.Text = "治疗经过:";
            // 
            // m_txtListDutyDoc
            // 
            this.m_txtListDutyDoc.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSource;
            this.m_txtListDutyDoc.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtListDutyDoc.Location = new System.Drawing.Point(280, 506);
            this.m_txtListDutyDoc.m_blnFocuseShow = true;
            this.m_txtListDutyDoc.m_blnIsReGetData = false;
            this.m_txtListDutyDoc.m_blnPagination = false;
            this.m_txtListDutyDoc.m_BlnSendTabSelectOK = true;
            this.m_txtListDutyDoc.m_dtbDataSourse = null;
            this.m_txtListDutyDoc.m_intDelayTime = 100;
            this.m_txtListDutyDoc.m_intPageRows = 10;
            this.m_txtListDutyDoc.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftTop;
            this.m_txtListDutyDoc.m_listViewSize = new System.Drawing.Point(260, 130);
            this.m_txtListDutyDoc.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListDutyDoc.m_strSaveField = "empid_chr";
            this.m_txtListDutyDoc.m_strShowField = "lastname_vchr";
            this.m_txtListDutyDoc.m_strSQL = null;
            this.m_txtListDutyDoc.Name = "m_txtListDutyDoc";
            this.m_txtListDutyDoc.Size = new System.Drawing.Size(125, 26);
            this.m_txtListDutyDoc.TabIndex = 6;
            this.m_txtListDutyDoc.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoc_GetListDataSource);
            // 
            // m_dtpTransferDate
            // 
            this.m_dtpTransferDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpTransferDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpTransferDate.Location = new System.Drawing.Point(499, 506);
            this.m_dtpTransferDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpTransferDate.Mask = "0000年90月90日";
            this.m_dtpTransferDate.Name = "m_dtpTransferDate";
            this.m_dtpTransferDate.Size = new System.Drawing.Size(122, 26);
            this.m_dtpTransferDate.TabIndex = 7;
            this.m_dtpTransferDate.ValidatingType = typeof(System.DateTime);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label24.Location = new System.Drawing.Point(208, 509);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 20);
            this.label24.TabIndex = 309;
            this.label24.Text = "转诊医生:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label25.Location = new System.Drawing.Point(427, 509);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(68, 20);
            this.label25.TabIndex = 310;
            this.label25.Text = "转出日期:";
            // 
            // m_txtYSLXDH
            // 
            this.m_txtYSLXDH.AccessibleDescription = "医生联系电话";
            this.m_txtYSLXDH.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtYSLXDH.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtYSLXDH.Location = new System.Drawing.Point(720, 506);
            this.m_txtYSLXDH.MaxLength = 17;
            this.m_txtYSLXDH.Name = "m_txtYSLXDH";
            this.m_txtYSLXDH.Size = new System.Drawing.Size(125, 26);
            this.m_txtYSLXDH.TabIndex = 8;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label26.Location = new System.Drawing.Point(648, 509);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(68, 20);
            this.label26.TabIndex = 309;
            this.label26.Text = "联系电话:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label27.Location = new System.Drawing.Point(208, 544);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(68, 20);
            this.label27.TabIndex = 309;
            this.label27.Text = "转出机构:";
            // 
            // label28
            // 
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label28.Dock = System.Windows.Forms.DockStyle.Top;
            this.label28.Location = new System.Drawing.Point(0, 139);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(875, 2);
            this.label28.TabIndex = 10;
            // 
            // m_txtCBYX
            // 
            this.m_txtCBYX.AccessibleDescription = "初步印象";
            this.m_txtCBYX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCBYX.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtCBYX.Location = new System.Drawing.Point(18, 245);
            this.m_txtCBYX.Name = "m_txtCBYX";
            this.m_txtCBYX.Size = new System.Drawing.Size(387, 103);
            this.m_txtCBYX.TabIndex = 2;
            this.m_txtCBYX.Text = "";
            // 
            // m_txtZYXBS
            // 
            this.m_txtZYXBS.AccessibleDescription = "主要现病史";
            this.m_txtZYXBS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtZYXBS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtZYXBS.Location = new System.Drawing.Point(422, 245);
            this.m_txtZYXBS.Name = "m_txtZYXBS";
            this.m_txtZYXBS.Size = new System.Drawing.Size(423, 103);
            this.m_txtZYXBS.TabIndex = 3;
            this.m_txtZYXBS.Text = "";
            // 
            // m_txtZYJWS
            // 
            this.m_txtZYJWS.AccessibleDescription = "主要既往史";
            this.m_txtZYJWS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtZYJWS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtZYJWS.Location = new System.Drawing.Point(18, 381);
            this.m_txtZYJWS.Name = "m_txtZYJWS";
            this.m_txtZYJWS.Size = new System.Drawing.Size(387, 114);
            this.m_txtZYJWS.TabIndex = 4;
            this.m_txtZYJWS.Text = "";
            // 
            // m_txtZLJG
            // 
            this.m_txtZLJG.AccessibleDescription = "治疗经过";
            this.m_txtZLJG.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtZLJG.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtZLJG.Location = new System.Drawing.Point(422, 380);
            this.m_txtZLJG.Name = "m_txtZLJG";
            this.m_txtZLJG.Size = new System.Drawing.Size(423, 115);
            this.m_txtZLJG.TabIndex = 5;
            this.m_txtZLJG.Text = "";
            // 
            // m_txtZCJG
            // 
            this.m_txtZCJG.AccessibleDescription = "转出机构";
            this.m_txtZCJG.BorderColor = System.Drawing.Color.Silver;
            this.m_txtZCJG.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtZCJG.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtZCJG.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtZCJG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtZCJG.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtZCJG.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtZCJG.ListBackColor = System.Drawing.Color.White;
            this.m_txtZCJG.ListForeColor = System.Drawing.Color.Black;
            this.m_txtZCJG.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtZCJG.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtZCJG.Location = new System.Drawing.Point(280, 543);
            this.m_txtZCJG.m_BlnEnableItemEventMenu = true;
            this.m_txtZCJG.MaxLength = 200;
            this.m_txtZCJG.Name = "m_txtZCJG";
            this.m_txtZCJG.SelectedIndex = -1;
            this.m_txtZCJG.SelectedItem = null;
            this.m_txtZCJG.SelectionStart = 0;
            this.m_txtZCJG.Size = new System.Drawing.Size(565, 23);
            this.m_txtZCJG.TabIndex = 9;
            this.m_txtZCJG.TextBackColor = System.Drawing.Color.White;
            this.m_txtZCJG.TextForeColor = System.Drawing.Color.Black;
            // 
            // ctlTransferDiagnosisOut
            // 
            this.AccessibleDescription = "双向转诊(转出)单";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_txtZLJG);
            this.Controls.Add(this.m_txtZYXBS);
            this.Controls.Add(this.m_txtZYJWS);
            this.Controls.Add(this.m_txtCBYX);
            this.Controls.Add(this.m_txtYSLXDH);
            this.Controls.Add(this.m_txtListDutyDoc);
            this.Controls.Add(this.m_dtpTransferDate);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.m_lblAge);
            this.Controls.Add(this.m_lblSex);
            this.Controls.Add(this.m_lblName);
            this.Controls.Add(this.m_txtZCJG);
            this.Controls.Add(this.m_cboJGMC);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ctlTransferDiagnosisOut";
            this.Size = new System.Drawing.Size(875, 585);
            this.Load += new System.EventHandler(this.ctlTransferDiagnosisOut_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ctlTransferDiagnosisOut_Paint);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        internal System.Windows.Forms.ComboBox m_cboZZRQLB;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_tsbAddNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_tsbSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_tsbDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton m_tsbClose;
        internal jalmeDor.Base.Control.ctlComboBox m_cboJGMC;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label m_lblName;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label m_lblSex;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label m_lblAge;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private jalmeDor.Ehr.Control.txtListView m_txtListDutyDoc;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpTransferDate;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox m_txtYSLXDH;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.RichTextBox m_txtCBYX;
        private System.Windows.Forms.RichTextBox m_txtZYXBS;
        private System.Windows.Forms.RichTextBox m_txtZYJWS;
        private System.Windows.Forms.RichTextBox m_txtZLJG;
        private System.Windows.Forms.ToolStripSplitButton m_tsbPrint;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiZW;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiCG;
        private System.Windows.Forms.LinkLabel m_lblInhabitantName;
        private System.Windows.Forms.Label label303;
        internal System.Windows.Forms.TextBox m_txtCSRQ;
        internal jalmeDor.Base.Control.ctlComboBox m_txtZCJG;
    }
}
