namespace jalmeDor.CommunityModule
{
    partial class ctlConsultationRecord
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlConsultationRecord));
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
            this.m_cboHZRQLB = new System.Windows.Forms.ComboBox();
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
            this.tabControl1 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHistory = new System.Windows.Forms.Button();
            this.m_txtHZYJ = new System.Windows.Forms.RichTextBox();
            this.m_txtHZYY = new System.Windows.Forms.RichTextBox();
            this.m_dgvDoctorAndGroup = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label15 = new System.Windows.Forms.Label();
            this.m_txtListDutyDoc = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpConsultationDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDoctorAndGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.CausesValidation = false;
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
            this.panel2.Controls.Add(this.m_cboHZRQLB);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel2.Location = new System.Drawing.Point(0, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(875, 120);
            this.panel2.TabIndex = 3;
            // 
            // label303
            // 
            this.label303.AutoSize = true;
            this.label303.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label303.Location = new System.Drawing.Point(210, 50);
            this.label303.Name = "label303";
            this.label303.Size = new System.Drawing.Size(68, 20);
            this.label303.TabIndex = 315;
            this.label303.Text = "出生日期:";
            // 
            // m_txtCSRQ
            // 
            this.m_txtCSRQ.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtCSRQ.Location = new System.Drawing.Point(284, 46);
            this.m_txtCSRQ.Name = "m_txtCSRQ";
            this.m_txtCSRQ.Size = new System.Drawing.Size(117, 26);
            this.m_txtCSRQ.TabIndex = 5;
            // 
            // m_lblInhabitantName
            // 
            this.m_lblInhabitantName.AutoSize = true;
            this.m_lblInhabitantName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lblInhabitantName.Location = new System.Drawing.Point(15, 17);
            this.m_lblInhabitantName.Name = "m_lblInhabitantName";
            this.m_lblInhabitantName.Size = new System.Drawing.Size(68, 20);
            this.m_lblInhabitantName.TabIndex = 53;
            this.m_lblInhabitantName.TabStop = true;
            this.m_lblInhabitantName.Text = "居民姓名:";
            this.m_lblInhabitantName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblInhabitantName_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label3.Location = new System.Drawing.Point(623, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "身份证号:";
            // 
            // m_txtSFZH
            // 
            this.m_txtSFZH.Location = new System.Drawing.Point(697, 13);
            this.m_txtSFZH.MaxLength = 17;
            this.m_txtSFZH.Name = "m_txtSFZH";
            this.m_txtSFZH.ReadOnly = true;
            this.m_txtSFZH.Size = new System.Drawing.Size(155, 26);
            this.m_txtSFZH.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label2.Location = new System.Drawing.Point(416, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "诊疗卡号:";
            // 
            // m_txtZLKH
            // 
            this.m_txtZLKH.Location = new System.Drawing.Point(490, 13);
            this.m_txtZLKH.MaxLength = 17;
            this.m_txtZLKH.Name = "m_txtZLKH";
            this.m_txtZLKH.ReadOnly = true;
            this.m_txtZLKH.Size = new System.Drawing.Size(117, 26);
            this.m_txtZLKH.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.Location = new System.Drawing.Point(210, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "居民编号:";
            // 
            // m_txtJMBH
            // 
            this.m_txtJMBH.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtJMBH.Location = new System.Drawing.Point(284, 13);
            this.m_txtJMBH.MaxLength = 17;
            this.m_txtJMBH.Name = "m_txtJMBH";
            this.m_txtJMBH.ReadOnly = true;
            this.m_txtJMBH.Size = new System.Drawing.Size(117, 26);
            this.m_txtJMBH.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label6.Location = new System.Drawing.Point(416, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "家庭地址:";
            // 
            // m_txtJTDZ
            // 
            this.m_txtJTDZ.Location = new System.Drawing.Point(490, 79);
            this.m_txtJTDZ.MaxLength = 17;
            this.m_txtJTDZ.Name = "m_txtJTDZ";
            this.m_txtJTDZ.ReadOnly = true;
            this.m_txtJTDZ.Size = new System.Drawing.Size(117, 26);
            this.m_txtJTDZ.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label4.Location = new System.Drawing.Point(15, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "工作单位:";
            // 
            // m_txtGZDW
            // 
            this.m_txtGZDW.Location = new System.Drawing.Point(89, 79);
            this.m_txtGZDW.MaxLength = 17;
            this.m_txtGZDW.Name = "m_txtGZDW";
            this.m_txtGZDW.ReadOnly = true;
            this.m_txtGZDW.Size = new System.Drawing.Size(103, 26);
            this.m_txtGZDW.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label10.Location = new System.Drawing.Point(210, 83);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 10;
            this.label10.Text = "联系电话:";
            // 
            // m_txtLXDH
            // 
            this.m_txtLXDH.Location = new System.Drawing.Point(284, 79);
            this.m_txtLXDH.MaxLength = 17;
            this.m_txtLXDH.Name = "m_txtLXDH";
            this.m_txtLXDH.ReadOnly = true;
            this.m_txtLXDH.Size = new System.Drawing.Size(117, 26);
            this.m_txtLXDH.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label9.Location = new System.Drawing.Point(622, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.TabIndex = 10;
            this.label9.Text = "文化程度:";
            // 
            // m_txtWHCD
            // 
            this.m_txtWHCD.Location = new System.Drawing.Point(697, 46);
            this.m_txtWHCD.MaxLength = 17;
            this.m_txtWHCD.Name = "m_txtWHCD";
            this.m_txtWHCD.ReadOnly = true;
            this.m_txtWHCD.Size = new System.Drawing.Size(154, 26);
            this.m_txtWHCD.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label8.Location = new System.Drawing.Point(416, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "职      业:";
            // 
            // m_txtZY
            // 
            this.m_txtZY.Location = new System.Drawing.Point(490, 46);
            this.m_txtZY.MaxLength = 17;
            this.m_txtZY.Name = "m_txtZY";
            this.m_txtZY.ReadOnly = true;
            this.m_txtZY.Size = new System.Drawing.Size(117, 26);
            this.m_txtZY.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label7.Location = new System.Drawing.Point(15, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "性      别:";
            // 
            // m_txtXB
            // 
            this.m_txtXB.Location = new System.Drawing.Point(89, 46);
            this.m_txtXB.MaxLength = 17;
            this.m_txtXB.Name = "m_txtXB";
            this.m_txtXB.ReadOnly = true;
            this.m_txtXB.Size = new System.Drawing.Size(103, 26);
            this.m_txtXB.TabIndex = 4;
            // 
            // m_txtXM
            // 
            this.m_txtXM.Location = new System.Drawing.Point(89, 13);
            this.m_txtXM.MaxLength = 17;
            this.m_txtXM.Name = "m_txtXM";
            this.m_txtXM.ReadOnly = true;
            this.m_txtXM.Size = new System.Drawing.Size(103, 26);
            this.m_txtXM.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label11.Location = new System.Drawing.Point(623, 83);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.TabIndex = 10;
            this.label11.Text = "会诊日期:";
            // 
            // m_cboHZRQLB
            // 
            this.m_cboHZRQLB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboHZRQLB.FormattingEnabled = true;
            this.m_cboHZRQLB.Location = new System.Drawing.Point(697, 79);
            this.m_cboHZRQLB.Name = "m_cboHZRQLB";
            this.m_cboHZRQLB.Size = new System.Drawing.Size(155, 28);
            this.m_cboHZRQLB.TabIndex = 11;
            this.m_cboHZRQLB.TabStop = false;
            this.m_cboHZRQLB.SelectedIndexChanged += new System.EventHandler(this.m_cboHZRQLB_SelectedIndexChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.m_tsbAddNew.Font = new System.Drawing.Font("微软雅黑", 10.5F);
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
            this.m_tsbSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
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
            this.m_tsbDel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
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
            this.m_tsbPrint.Font = new System.Drawing.Font("微软雅黑", 10.5F);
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
            this.m_tsbClose.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsbClose.Name = "m_tsbClose";
            this.m_tsbClose.Size = new System.Drawing.Size(72, 24);
            this.m_tsbClose.Text = "关闭(Esc)";
            this.m_tsbClose.Click += new System.EventHandler(this.m_tsbClose_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(96, 34);
            this.tabControl1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabControl1.Location = new System.Drawing.Point(0, 147);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl1.SelectItemFontColor = System.Drawing.Color.Black;
            this.tabControl1.Size = new System.Drawing.Size(875, 438);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 4;
            this.tabControl1.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabControl1.UnSelectItemFontColor = System.Drawing.Color.White;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(867, 396);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "记录内容";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.CausesValidation = false;
            this.panel1.Controls.Add(this.btnHistory);
            this.panel1.Controls.Add(this.m_txtHZYJ);
            this.panel1.Controls.Add(this.m_txtHZYY);
            this.panel1.Controls.Add(this.m_dgvDoctorAndGroup);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.m_txtListDutyDoc);
            this.panel1.Controls.Add(this.m_dtpConsultationDate);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(861, 390);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnHistory
            // 
            this.btnHistory.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistory.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnHistory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
            this.btnHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHistory.Location = new System.Drawing.Point(743, 4);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(96, 34);
            this.btnHistory.TabIndex = 314;
            this.btnHistory.Text = "历史记录";
            this.btnHistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // m_txtHZYJ
            // 
            this.m_txtHZYJ.AccessibleDescription = "会诊意见";
            this.m_txtHZYJ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtHZYJ.Location = new System.Drawing.Point(21, 150);
            this.m_txtHZYJ.Name = "m_txtHZYJ";
            this.m_txtHZYJ.Size = new System.Drawing.Size(824, 92);
            this.m_txtHZYJ.TabIndex = 1;
            this.m_txtHZYJ.Text = "";
            // 
            // m_txtHZYY
            // 
            this.m_txtHZYY.AccessibleDescription = "会诊原因";
            this.m_txtHZYY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtHZYY.Location = new System.Drawing.Point(20, 43);
            this.m_txtHZYY.Name = "m_txtHZYY";
            this.m_txtHZYY.Size = new System.Drawing.Size(824, 75);
            this.m_txtHZYY.TabIndex = 0;
            this.m_txtHZYY.Text = "";
            // 
            // m_dgvDoctorAndGroup
            // 
            this.m_dgvDoctorAndGroup.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvDoctorAndGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvDoctorAndGroup.ColumnHeadersHeight = 30;
            this.m_dgvDoctorAndGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvDoctorAndGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.m_dgvDoctorAndGroup.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvDoctorAndGroup.EnableHeadersVisualStyles = false;
            this.m_dgvDoctorAndGroup.Location = new System.Drawing.Point(20, 274);
            this.m_dgvDoctorAndGroup.Name = "m_dgvDoctorAndGroup";
            this.m_dgvDoctorAndGroup.RowHeadersWidth = 25;
            this.m_dgvDoctorAndGroup.RowTemplate.Height = 23;
            this.m_dgvDoctorAndGroup.Size = new System.Drawing.Size(824, 76);
            this.m_dgvDoctorAndGroup.TabIndex = 313;
            this.m_dgvDoctorAndGroup.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvDoctorAndGroup_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "organname_vchr";
            this.Column1.HeaderText = "医疗机构";
            this.Column1.Name = "Column1";
            this.Column1.Width = 250;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "sign_vchr";
            this.Column2.HeaderText = "会诊医生";
            this.Column2.Name = "Column2";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label15.Location = new System.Drawing.Point(18, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 20);
            this.label15.TabIndex = 312;
            this.label15.Text = "会诊原因:";
            // 
            // m_txtListDutyDoc
            // 
            this.m_txtListDutyDoc.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode._2;
            this.m_txtListDutyDoc.Location = new System.Drawing.Point(431, 356);
            this.m_txtListDutyDoc.m_blnFocuseShow = true;
            this.m_txtListDutyDoc.m_blnIsReGetData = false;
            this.m_txtListDutyDoc.m_blnPagination = false;
            this.m_txtListDutyDoc.m_BlnSendTabSelectOK = true;
            this.m_txtListDutyDoc.m_dtbDataSourse = null;
            this.m_txtListDutyDoc.m_intDelayTime = 100;
            this.m_txtListDutyDoc.m_intPageRows = 10;
            this.m_txtListDutyDoc.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign._1;
            this.m_txtListDutyDoc.m_listViewSize = new System.Drawing.Point(260, 130);
            this.m_txtListDutyDoc.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListDutyDoc.m_strSaveField = "empid_chr";
            this.m_txtListDutyDoc.m_strShowField = "lastname_vchr";
            this.m_txtListDutyDoc.m_strSQL = null;
            this.m_txtListDutyDoc.Name = "m_txtListDutyDoc";
            this.m_txtListDutyDoc.Size = new System.Drawing.Size(125, 23);
            this.m_txtListDutyDoc.TabIndex = 4;
            this.m_txtListDutyDoc.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoc_GetListDataSource);
            // 
            // m_dtpConsultationDate
            // 
            this.m_dtpConsultationDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpConsultationDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpConsultationDate.Location = new System.Drawing.Point(647, 355);
            this.m_dtpConsultationDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat._2;
            this.m_dtpConsultationDate.Mask = "0000年90月90日 90时90分";
            this.m_dtpConsultationDate.Name = "m_dtpConsultationDate";
            this.m_dtpConsultationDate.Size = new System.Drawing.Size(192, 26);
            this.m_dtpConsultationDate.TabIndex = 5;
            this.m_dtpConsultationDate.ValidatingType = typeof(System.DateTime);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label13.Location = new System.Drawing.Point(364, 358);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 20);
            this.label13.TabIndex = 302;
            this.label13.Text = "责任医生:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label12.Location = new System.Drawing.Point(580, 357);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 306;
            this.label12.Text = "会诊日期:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label14.Location = new System.Drawing.Point(20, 251);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(180, 20);
            this.label14.TabIndex = 305;
            this.label14.Text = "会诊医生及其所在医疗机构:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label17.Location = new System.Drawing.Point(18, 125);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 20);
            this.label17.TabIndex = 305;
            this.label17.Text = "会诊意见:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(705, 251);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(135, 20);
            this.label16.TabIndex = 305;
            this.label16.Text = "（双击删除选中行）";
            // 
            // ctlConsultationRecord
            // 
            this.AccessibleDescription = "会诊记录";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlConsultationRecord";
            this.Size = new System.Drawing.Size(875, 585);
            this.Load += new System.EventHandler(this.ctlConsultationRecord_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDoctorAndGroup)).EndInit();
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
        internal System.Windows.Forms.ComboBox m_cboHZRQLB;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_tsbAddNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_tsbSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_tsbDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_tsbPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton m_tsbClose;
        private Base.Control.ctlTabControls tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label15;
        private jalmeDor.Ehr.Control.txtListView m_txtListDutyDoc;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpConsultationDate;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label14;
        internal System.Windows.Forms.DataGridView m_dgvDoctorAndGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RichTextBox m_txtHZYJ;
        private System.Windows.Forms.RichTextBox m_txtHZYY;
        private System.Windows.Forms.LinkLabel m_lblInhabitantName;
        private System.Windows.Forms.Label label303;
        internal System.Windows.Forms.TextBox m_txtCSRQ;
        private System.Windows.Forms.Button btnHistory;
    }
}
