namespace jalmeDor.Emr.ModuleConfig.Gui
{
    partial class ctlEmrModuleSetting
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
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_pgbEmp = new System.Windows.Forms.ProgressBar();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.m_tbpModule = new System.Windows.Forms.TabPage();
            this.pnlSubForm = new System.Windows.Forms.Panel();
            this.m_rdbExpand = new System.Windows.Forms.RadioButton();
            this.m_rdbSplit = new System.Windows.Forms.RadioButton();
            this.m_rdbNotForm = new System.Windows.Forms.RadioButton();
            this.m_rdbIsForm = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_lblParentName = new System.Windows.Forms.Label();
            this.m_txtForm = new System.Windows.Forms.TextBox();
            this.m_txtModuleDesc = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.m_txtModuleName = new System.Windows.Forms.TextBox();
            this.m_cmdImageINdex = new System.Windows.Forms.Button();
            this.m_mnuImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mni0_30 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mni31_60 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mni61_90 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mni91_120 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mni121_ = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cmdRun = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_rdbIsNotMenuItem = new System.Windows.Forms.RadioButton();
            this.m_rdbIsMenuItem = new System.Windows.Forms.RadioButton();
            this.pnlDisplayType = new System.Windows.Forms.Panel();
            this.m_rdbIsButton = new System.Windows.Forms.RadioButton();
            this.m_rdbIsTree = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.pnlForm = new System.Windows.Forms.Panel();
            this.m_lsvForm = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.m_txtFindForm = new System.Windows.Forms.TextBox();
            this.m_tbpPower = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtFind = new System.Windows.Forms.TextBox();
            this.m_spcPower = new System.Windows.Forms.SplitContainer();
            this.m_trvDept = new System.Windows.Forms.TreeView();
            this.m_lsvPower = new System.Windows.Forms.ListView();
            this.m_lstResult = new System.Windows.Forms.ListBox();
            this.m_gpbPower = new System.Windows.Forms.GroupBox();
            this.m_rdbPrivate = new System.Windows.Forms.RadioButton();
            this.m_rdbRole = new System.Windows.Forms.RadioButton();
            this.m_rdbDept = new System.Windows.Forms.RadioButton();
            this.m_rdbAll = new System.Windows.Forms.RadioButton();
            this.m_rdbNone = new System.Windows.Forms.RadioButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_trvModule = new System.Windows.Forms.TreeView();
            this.label11 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_cmdAddSub = new System.Windows.Forms.Button();
            this.m_cmdReflect = new System.Windows.Forms.Button();
            this.m_cmdDown = new System.Windows.Forms.Button();
            this.m_cmdUp = new System.Windows.Forms.Button();
            this.m_cmdAddRoot = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdDelete = new System.Windows.Forms.Button();
            this.tipMessage = new System.Windows.Forms.ToolTip(this.components);
            this.m_bgwEmps = new System.ComponentModel.BackgroundWorker();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.m_tbpModule.SuspendLayout();
            this.pnlSubForm.SuspendLayout();
            this.m_mnuImage.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlDisplayType.SuspendLayout();
            this.pnlForm.SuspendLayout();
            this.m_tbpPower.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spcPower)).BeginInit();
            this.m_spcPower.Panel1.SuspendLayout();
            this.m_spcPower.Panel2.SuspendLayout();
            this.m_spcPower.SuspendLayout();
            this.m_gpbPower.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 19;
            this.label1.Text = "模块名称:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("楷体_GB2312", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(750, 40);
            this.label10.TabIndex = 25;
            this.label10.Text = "电子病历模块管理";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_pgbEmp);
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.splitter1);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 49);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5);
            this.panel5.Size = new System.Drawing.Size(750, 399);
            this.panel5.TabIndex = 37;
            // 
            // m_pgbEmp
            // 
            this.m_pgbEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pgbEmp.ForeColor = System.Drawing.Color.Blue;
            this.m_pgbEmp.Location = new System.Drawing.Point(573, 6);
            this.m_pgbEmp.Name = "m_pgbEmp";
            this.m_pgbEmp.Size = new System.Drawing.Size(149, 18);
            this.m_pgbEmp.Step = 30;
            this.m_pgbEmp.TabIndex = 7;
            this.m_pgbEmp.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.tabControl1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(232, 5);
            this.panel8.Name = "panel8";
            this.panel8.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel8.Size = new System.Drawing.Size(513, 389);
            this.panel8.TabIndex = 34;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.m_tbpModule);
            this.tabControl1.Controls.Add(this.m_tbpPower);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(5, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(508, 389);
            this.tabControl1.TabIndex = 32;
            // 
            // m_tbpModule
            // 
            this.m_tbpModule.Controls.Add(this.pnlSubForm);
            this.m_tbpModule.Controls.Add(this.label3);
            this.m_tbpModule.Controls.Add(this.label6);
            this.m_tbpModule.Controls.Add(this.label8);
            this.m_tbpModule.Controls.Add(this.m_lblParentName);
            this.m_tbpModule.Controls.Add(this.m_txtForm);
            this.m_tbpModule.Controls.Add(this.m_txtModuleDesc);
            this.m_tbpModule.Controls.Add(this.label9);
            this.m_tbpModule.Controls.Add(this.m_txtModuleName);
            this.m_tbpModule.Controls.Add(this.m_cmdImageINdex);
            this.m_tbpModule.Controls.Add(this.label2);
            this.m_tbpModule.Controls.Add(this.label12);
            this.m_tbpModule.Controls.Add(this.label1);
            this.m_tbpModule.Controls.Add(this.label5);
            this.m_tbpModule.Controls.Add(this.m_cmdRun);
            this.m_tbpModule.Controls.Add(this.panel2);
            this.m_tbpModule.Controls.Add(this.pnlDisplayType);
            this.m_tbpModule.Controls.Add(this.label14);
            this.m_tbpModule.Controls.Add(this.pnlForm);
            this.m_tbpModule.Location = new System.Drawing.Point(4, 23);
            this.m_tbpModule.Name = "m_tbpModule";
            this.m_tbpModule.Size = new System.Drawing.Size(500, 362);
            this.m_tbpModule.TabIndex = 0;
            this.m_tbpModule.Text = "模块信息";
            this.m_tbpModule.UseVisualStyleBackColor = true;
            // 
            // pnlSubForm
            // 
            this.pnlSubForm.Controls.Add(this.m_rdbExpand);
            this.pnlSubForm.Controls.Add(this.m_rdbSplit);
            this.pnlSubForm.Controls.Add(this.m_rdbNotForm);
            this.pnlSubForm.Controls.Add(this.m_rdbIsForm);
            this.pnlSubForm.Location = new System.Drawing.Point(104, 262);
            this.pnlSubForm.Name = "pnlSubForm";
            this.pnlSubForm.Size = new System.Drawing.Size(373, 35);
            this.pnlSubForm.TabIndex = 5;
            // 
            // m_rdbExpand
            // 
            this.m_rdbExpand.Location = new System.Drawing.Point(282, 0);
            this.m_rdbExpand.Name = "m_rdbExpand";
            this.m_rdbExpand.Size = new System.Drawing.Size(75, 24);
            this.m_rdbExpand.TabIndex = 2;
            this.m_rdbExpand.Text = "病历树";
            this.m_rdbExpand.CheckedChanged += new System.EventHandler(this.m_rdbExpand_CheckedChanged);
            // 
            // m_rdbSplit
            // 
            this.m_rdbSplit.Location = new System.Drawing.Point(190, 0);
            this.m_rdbSplit.Name = "m_rdbSplit";
            this.m_rdbSplit.Size = new System.Drawing.Size(75, 24);
            this.m_rdbSplit.TabIndex = 1;
            this.m_rdbSplit.Text = "分割条";
            this.m_rdbSplit.CheckedChanged += new System.EventHandler(this.m_rdbSplit_CheckedChanged);
            // 
            // m_rdbNotForm
            // 
            this.m_rdbNotForm.Location = new System.Drawing.Point(96, 0);
            this.m_rdbNotForm.Name = "m_rdbNotForm";
            this.m_rdbNotForm.Size = new System.Drawing.Size(61, 24);
            this.m_rdbNotForm.TabIndex = 1;
            this.m_rdbNotForm.Text = "模块";
            this.m_rdbNotForm.CheckedChanged += new System.EventHandler(this.m_rdbNotForm_CheckedChanged);
            // 
            // m_rdbIsForm
            // 
            this.m_rdbIsForm.Checked = true;
            this.m_rdbIsForm.Location = new System.Drawing.Point(8, 0);
            this.m_rdbIsForm.Name = "m_rdbIsForm";
            this.m_rdbIsForm.Size = new System.Drawing.Size(59, 24);
            this.m_rdbIsForm.TabIndex = 0;
            this.m_rdbIsForm.TabStop = true;
            this.m_rdbIsForm.Text = "窗体";
            this.m_rdbIsForm.CheckedChanged += new System.EventHandler(this.m_rdoIsFrame_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 310);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 14);
            this.label3.TabIndex = 55;
            this.label3.Text = "是否在右键菜单显示:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 267);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 14);
            this.label6.TabIndex = 55;
            this.label6.Text = "是否窗体:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 23);
            this.label8.TabIndex = 26;
            this.label8.Text = "父 模 块:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblParentName
            // 
            this.m_lblParentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblParentName.Location = new System.Drawing.Point(104, 8);
            this.m_lblParentName.Name = "m_lblParentName";
            this.m_lblParentName.Size = new System.Drawing.Size(376, 23);
            this.m_lblParentName.TabIndex = 27;
            this.m_lblParentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtForm
            // 
            this.m_txtForm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtForm.Location = new System.Drawing.Point(104, 129);
            this.m_txtForm.Name = "m_txtForm";
            this.m_txtForm.ReadOnly = true;
            this.m_txtForm.Size = new System.Drawing.Size(376, 23);
            this.m_txtForm.TabIndex = 2;
            this.m_txtForm.Tag = "";
            this.m_txtForm.Enter += new System.EventHandler(this.m_txtForm_Enter);
            this.m_txtForm.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_txtForm_MouseUp);
            // 
            // m_txtModuleDesc
            // 
            this.m_txtModuleDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtModuleDesc.Location = new System.Drawing.Point(104, 93);
            this.m_txtModuleDesc.Name = "m_txtModuleDesc";
            this.m_txtModuleDesc.Size = new System.Drawing.Size(376, 23);
            this.m_txtModuleDesc.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(0, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(508, 2);
            this.label9.TabIndex = 35;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtModuleName
            // 
            this.m_txtModuleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtModuleName.Location = new System.Drawing.Point(104, 56);
            this.m_txtModuleName.Name = "m_txtModuleName";
            this.m_txtModuleName.Size = new System.Drawing.Size(376, 23);
            this.m_txtModuleName.TabIndex = 0;
            // 
            // m_cmdImageINdex
            // 
            this.m_cmdImageINdex.ContextMenuStrip = this.m_mnuImage;
            this.m_cmdImageINdex.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdImageINdex.Location = new System.Drawing.Point(104, 158);
            this.m_cmdImageINdex.Name = "m_cmdImageINdex";
            this.m_cmdImageINdex.Size = new System.Drawing.Size(90, 40);
            this.m_cmdImageINdex.TabIndex = 3;
            this.m_cmdImageINdex.Text = "-1";
            this.m_cmdImageINdex.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdImageINdex.UseVisualStyleBackColor = true;
            this.m_cmdImageINdex.Click += new System.EventHandler(this.m_cmdImageINdex_Click);
            // 
            // m_mnuImage
            // 
            this.m_mnuImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.m_mni0_30,
            this.m_mni31_60,
            this.m_mni61_90,
            this.m_mni91_120,
            this.m_mni121_});
            this.m_mnuImage.Name = "m_mnuImage";
            this.m_mnuImage.Size = new System.Drawing.Size(113, 136);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem1.Text = "无";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // m_mni0_30
            // 
            this.m_mni0_30.Name = "m_mni0_30";
            this.m_mni0_30.Size = new System.Drawing.Size(112, 22);
            this.m_mni0_30.Text = "0~30";
            // 
            // m_mni31_60
            // 
            this.m_mni31_60.Name = "m_mni31_60";
            this.m_mni31_60.Size = new System.Drawing.Size(112, 22);
            this.m_mni31_60.Text = "31~60";
            // 
            // m_mni61_90
            // 
            this.m_mni61_90.Name = "m_mni61_90";
            this.m_mni61_90.Size = new System.Drawing.Size(112, 22);
            this.m_mni61_90.Text = "61~90";
            // 
            // m_mni91_120
            // 
            this.m_mni91_120.Name = "m_mni91_120";
            this.m_mni91_120.Size = new System.Drawing.Size(112, 22);
            this.m_mni91_120.Text = "91~120";
            // 
            // m_mni121_
            // 
            this.m_mni121_.Name = "m_mni121_";
            this.m_mni121_.Size = new System.Drawing.Size(112, 22);
            this.m_mni121_.Text = "121...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 20;
            this.label2.Text = "关联表单:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 92);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 14);
            this.label12.TabIndex = 20;
            this.label12.Text = "描    述:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 173);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 23;
            this.label5.Text = "图片索引:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdRun
            // 
            this.m_cmdRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdRun.BackColor = System.Drawing.SystemColors.Control;
            this.m_cmdRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRun.ForeColor = System.Drawing.SystemColors.Control;
            this.m_cmdRun.Location = new System.Drawing.Point(408, 347);
            this.m_cmdRun.Name = "m_cmdRun";
            this.m_cmdRun.Size = new System.Drawing.Size(75, 23);
            this.m_cmdRun.TabIndex = 36;
            this.m_cmdRun.Text = "预览";
            this.m_cmdRun.UseVisualStyleBackColor = false;
            this.m_cmdRun.Click += new System.EventHandler(this.m_cmdRun_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_rdbIsNotMenuItem);
            this.panel2.Controls.Add(this.m_rdbIsMenuItem);
            this.panel2.Location = new System.Drawing.Point(171, 303);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(213, 38);
            this.panel2.TabIndex = 4;
            // 
            // m_rdbIsNotMenuItem
            // 
            this.m_rdbIsNotMenuItem.ForeColor = System.Drawing.Color.Black;
            this.m_rdbIsNotMenuItem.Location = new System.Drawing.Point(66, 3);
            this.m_rdbIsNotMenuItem.Name = "m_rdbIsNotMenuItem";
            this.m_rdbIsNotMenuItem.Size = new System.Drawing.Size(61, 24);
            this.m_rdbIsNotMenuItem.TabIndex = 1;
            this.m_rdbIsNotMenuItem.Text = "否";
            this.m_rdbIsNotMenuItem.CheckedChanged += new System.EventHandler(this.m_rdbIsNotMenuItem_CheckedChanged);
            // 
            // m_rdbIsMenuItem
            // 
            this.m_rdbIsMenuItem.Checked = true;
            this.m_rdbIsMenuItem.Location = new System.Drawing.Point(8, 3);
            this.m_rdbIsMenuItem.Name = "m_rdbIsMenuItem";
            this.m_rdbIsMenuItem.Size = new System.Drawing.Size(52, 24);
            this.m_rdbIsMenuItem.TabIndex = 0;
            this.m_rdbIsMenuItem.TabStop = true;
            this.m_rdbIsMenuItem.Text = "是";
            // 
            // pnlDisplayType
            // 
            this.pnlDisplayType.Controls.Add(this.m_rdbIsButton);
            this.pnlDisplayType.Controls.Add(this.m_rdbIsTree);
            this.pnlDisplayType.Enabled = false;
            this.pnlDisplayType.Location = new System.Drawing.Point(104, 214);
            this.pnlDisplayType.Name = "pnlDisplayType";
            this.pnlDisplayType.Size = new System.Drawing.Size(213, 38);
            this.pnlDisplayType.TabIndex = 4;
            // 
            // m_rdbIsButton
            // 
            this.m_rdbIsButton.ForeColor = System.Drawing.Color.Black;
            this.m_rdbIsButton.Location = new System.Drawing.Point(96, 3);
            this.m_rdbIsButton.Name = "m_rdbIsButton";
            this.m_rdbIsButton.Size = new System.Drawing.Size(61, 24);
            this.m_rdbIsButton.TabIndex = 1;
            this.m_rdbIsButton.Text = "按钮";
            // 
            // m_rdbIsTree
            // 
            this.m_rdbIsTree.Checked = true;
            this.m_rdbIsTree.Location = new System.Drawing.Point(8, 3);
            this.m_rdbIsTree.Name = "m_rdbIsTree";
            this.m_rdbIsTree.Size = new System.Drawing.Size(82, 24);
            this.m_rdbIsTree.TabIndex = 0;
            this.m_rdbIsTree.TabStop = true;
            this.m_rdbIsTree.Text = "树状";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 220);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 14);
            this.label14.TabIndex = 24;
            this.label14.Text = "显示类型:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlForm
            // 
            this.pnlForm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlForm.Controls.Add(this.m_lsvForm);
            this.pnlForm.Controls.Add(this.m_txtFindForm);
            this.pnlForm.Location = new System.Drawing.Point(104, 150);
            this.pnlForm.Name = "pnlForm";
            this.pnlForm.Size = new System.Drawing.Size(376, 200);
            this.pnlForm.TabIndex = 58;
            this.pnlForm.Visible = false;
            this.pnlForm.Leave += new System.EventHandler(this.m_lsvForm_Leave);
            // 
            // m_lsvForm
            // 
            this.m_lsvForm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.m_lsvForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvForm.FullRowSelect = true;
            this.m_lsvForm.GridLines = true;
            this.m_lsvForm.Location = new System.Drawing.Point(0, 23);
            this.m_lsvForm.MultiSelect = false;
            this.m_lsvForm.Name = "m_lsvForm";
            this.m_lsvForm.Size = new System.Drawing.Size(376, 177);
            this.m_lsvForm.TabIndex = 57;
            this.m_lsvForm.UseCompatibleStateImageBehavior = false;
            this.m_lsvForm.View = System.Windows.Forms.View.Details;
            this.m_lsvForm.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.DisplayIndex = 3;
            this.columnHeader5.Text = "";
            this.columnHeader5.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 0;
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 186;
            // 
            // columnHeader2
            // 
            this.columnHeader2.DisplayIndex = 1;
            this.columnHeader2.Text = "DLL";
            this.columnHeader2.Width = 66;
            // 
            // columnHeader3
            // 
            this.columnHeader3.DisplayIndex = 2;
            this.columnHeader3.Text = "类";
            this.columnHeader3.Width = 160;
            // 
            // m_txtFindForm
            // 
            this.m_txtFindForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txtFindForm.Location = new System.Drawing.Point(0, 0);
            this.m_txtFindForm.Name = "m_txtFindForm";
            this.m_txtFindForm.Size = new System.Drawing.Size(376, 23);
            this.m_txtFindForm.TabIndex = 2;
            this.m_txtFindForm.TextChanged += new System.EventHandler(this.m_txtFindForm_TextChanged);
            // 
            // m_tbpPower
            // 
            this.m_tbpPower.Controls.Add(this.panel1);
            this.m_tbpPower.Controls.Add(this.m_spcPower);
            this.m_tbpPower.Controls.Add(this.m_gpbPower);
            this.m_tbpPower.Location = new System.Drawing.Point(4, 23);
            this.m_tbpPower.Name = "m_tbpPower";
            this.m_tbpPower.Size = new System.Drawing.Size(500, 362);
            this.m_tbpPower.TabIndex = 1;
            this.m_tbpPower.Text = "权限设置";
            this.m_tbpPower.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.m_txtFind);
            this.panel1.Location = new System.Drawing.Point(327, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(159, 42);
            this.panel1.TabIndex = 1;
            // 
            // m_txtFind
            // 
            this.m_txtFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtFind.Location = new System.Drawing.Point(3, 8);
            this.m_txtFind.Name = "m_txtFind";
            this.m_txtFind.Size = new System.Drawing.Size(149, 23);
            this.m_txtFind.TabIndex = 0;
            this.m_txtFind.TextChanged += new System.EventHandler(this.m_txtFind_TextChanged);
            // 
            // m_spcPower
            // 
            this.m_spcPower.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_spcPower.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_spcPower.Location = new System.Drawing.Point(13, 62);
            this.m_spcPower.Name = "m_spcPower";
            this.m_spcPower.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_spcPower.Panel1
            // 
            this.m_spcPower.Panel1.Controls.Add(this.m_trvDept);
            this.m_spcPower.Panel1.Controls.Add(this.m_lsvPower);
            // 
            // m_spcPower.Panel2
            // 
            this.m_spcPower.Panel2.Controls.Add(this.m_lstResult);
            this.m_spcPower.Size = new System.Drawing.Size(473, 284);
            this.m_spcPower.SplitterDistance = 177;
            this.m_spcPower.TabIndex = 2;
            this.m_spcPower.Visible = false;
            // 
            // m_trvDept
            // 
            this.m_trvDept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvDept.Location = new System.Drawing.Point(0, 0);
            this.m_trvDept.Name = "m_trvDept";
            this.m_trvDept.Size = new System.Drawing.Size(473, 177);
            this.m_trvDept.TabIndex = 0;
            this.m_trvDept.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_trvDept_BeforeExpand);
            this.m_trvDept.DoubleClick += new System.EventHandler(this.m_trvDept_DoubleClick);
            // 
            // m_lsvPower
            // 
            this.m_lsvPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvPower.FullRowSelect = true;
            this.m_lsvPower.GridLines = true;
            this.m_lsvPower.Location = new System.Drawing.Point(0, 0);
            this.m_lsvPower.MultiSelect = false;
            this.m_lsvPower.Name = "m_lsvPower";
            this.m_lsvPower.Size = new System.Drawing.Size(473, 177);
            this.m_lsvPower.TabIndex = 0;
            this.m_lsvPower.UseCompatibleStateImageBehavior = false;
            this.m_lsvPower.View = System.Windows.Forms.View.Details;
            this.m_lsvPower.DoubleClick += new System.EventHandler(this.m_lsvPower_DoubleClick);
            // 
            // m_lstResult
            // 
            this.m_lstResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lstResult.FormattingEnabled = true;
            this.m_lstResult.ItemHeight = 14;
            this.m_lstResult.Location = new System.Drawing.Point(0, 0);
            this.m_lstResult.Name = "m_lstResult";
            this.m_lstResult.Size = new System.Drawing.Size(473, 103);
            this.m_lstResult.TabIndex = 0;
            this.m_lstResult.DoubleClick += new System.EventHandler(this.m_lstResult_DoubleClick);
            // 
            // m_gpbPower
            // 
            this.m_gpbPower.Controls.Add(this.m_rdbPrivate);
            this.m_gpbPower.Controls.Add(this.m_rdbRole);
            this.m_gpbPower.Controls.Add(this.m_rdbDept);
            this.m_gpbPower.Controls.Add(this.m_rdbAll);
            this.m_gpbPower.Controls.Add(this.m_rdbNone);
            this.m_gpbPower.Location = new System.Drawing.Point(13, 7);
            this.m_gpbPower.Name = "m_gpbPower";
            this.m_gpbPower.Size = new System.Drawing.Size(310, 49);
            this.m_gpbPower.TabIndex = 0;
            this.m_gpbPower.TabStop = false;
            this.m_gpbPower.Tag = "1";
            this.m_gpbPower.Text = "范围";
            // 
            // m_rdbPrivate
            // 
            this.m_rdbPrivate.AutoSize = true;
            this.m_rdbPrivate.Location = new System.Drawing.Point(256, 22);
            this.m_rdbPrivate.Name = "m_rdbPrivate";
            this.m_rdbPrivate.Size = new System.Drawing.Size(47, 16);
            this.m_rdbPrivate.TabIndex = 4;
            this.m_rdbPrivate.Text = "私用";
            this.m_rdbPrivate.UseVisualStyleBackColor = true;
            this.m_rdbPrivate.CheckedChanged += new System.EventHandler(this.m_rdbPrivate_CheckedChanged);
            // 
            // m_rdbRole
            // 
            this.m_rdbRole.AutoSize = true;
            this.m_rdbRole.Location = new System.Drawing.Point(197, 22);
            this.m_rdbRole.Name = "m_rdbRole";
            this.m_rdbRole.Size = new System.Drawing.Size(47, 16);
            this.m_rdbRole.TabIndex = 3;
            this.m_rdbRole.Text = "角色";
            this.m_rdbRole.UseVisualStyleBackColor = true;
            this.m_rdbRole.CheckedChanged += new System.EventHandler(this.m_rdbRole_CheckedChanged);
            // 
            // m_rdbDept
            // 
            this.m_rdbDept.AutoSize = true;
            this.m_rdbDept.Location = new System.Drawing.Point(138, 22);
            this.m_rdbDept.Name = "m_rdbDept";
            this.m_rdbDept.Size = new System.Drawing.Size(47, 16);
            this.m_rdbDept.TabIndex = 2;
            this.m_rdbDept.Text = "科室";
            this.m_rdbDept.UseVisualStyleBackColor = true;
            this.m_rdbDept.CheckedChanged += new System.EventHandler(this.m_rdbDept_CheckedChanged);
            // 
            // m_rdbAll
            // 
            this.m_rdbAll.AutoSize = true;
            this.m_rdbAll.Checked = true;
            this.m_rdbAll.Location = new System.Drawing.Point(79, 22);
            this.m_rdbAll.Name = "m_rdbAll";
            this.m_rdbAll.Size = new System.Drawing.Size(47, 16);
            this.m_rdbAll.TabIndex = 1;
            this.m_rdbAll.TabStop = true;
            this.m_rdbAll.Text = "全院";
            this.m_rdbAll.UseVisualStyleBackColor = true;
            this.m_rdbAll.CheckedChanged += new System.EventHandler(this.m_rdbAll_CheckedChanged);
            // 
            // m_rdbNone
            // 
            this.m_rdbNone.AutoSize = true;
            this.m_rdbNone.Location = new System.Drawing.Point(6, 22);
            this.m_rdbNone.Name = "m_rdbNone";
            this.m_rdbNone.Size = new System.Drawing.Size(59, 16);
            this.m_rdbNone.TabIndex = 0;
            this.m_rdbNone.Text = "未分配";
            this.m_rdbNone.UseVisualStyleBackColor = true;
            this.m_rdbNone.CheckedChanged += new System.EventHandler(this.m_rdbNone_CheckedChanged);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(225, 5);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(7, 389);
            this.splitter1.TabIndex = 35;
            this.splitter1.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.m_trvModule);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(5, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(220, 389);
            this.panel7.TabIndex = 33;
            // 
            // m_trvModule
            // 
            this.m_trvModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvModule.HideSelection = false;
            this.m_trvModule.Location = new System.Drawing.Point(0, 0);
            this.m_trvModule.Name = "m_trvModule";
            this.m_trvModule.Size = new System.Drawing.Size(220, 389);
            this.m_trvModule.TabIndex = 0;
            this.m_trvModule.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_trvModule_BeforeExpand);
            this.m_trvModule.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvModule_AfterSelect);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 23);
            this.label11.TabIndex = 27;
            this.label11.Text = "电子病历结构:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(750, 49);
            this.panel6.TabIndex = 38;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_cmdAddSub);
            this.panel3.Controls.Add(this.m_cmdReflect);
            this.panel3.Controls.Add(this.m_cmdDown);
            this.panel3.Controls.Add(this.m_cmdUp);
            this.panel3.Controls.Add(this.m_cmdAddRoot);
            this.panel3.Controls.Add(this.m_cmdSave);
            this.panel3.Controls.Add(this.m_cmdDelete);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 448);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(750, 52);
            this.panel3.TabIndex = 36;
            // 
            // m_cmdAddSub
            // 
            this.m_cmdAddSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdAddSub.Location = new System.Drawing.Point(384, 11);
            this.m_cmdAddSub.Name = "m_cmdAddSub";
            this.m_cmdAddSub.Size = new System.Drawing.Size(109, 31);
            this.m_cmdAddSub.TabIndex = 2;
            this.m_cmdAddSub.Text = "添加子模块(&C)";
            this.m_cmdAddSub.UseVisualStyleBackColor = true;
            this.m_cmdAddSub.Click += new System.EventHandler(this.m_cmdAddSub_Click);
            // 
            // m_cmdReflect
            // 
            this.m_cmdReflect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdReflect.Location = new System.Drawing.Point(176, 11);
            this.m_cmdReflect.Name = "m_cmdReflect";
            this.m_cmdReflect.Size = new System.Drawing.Size(61, 31);
            this.m_cmdReflect.TabIndex = 3;
            this.m_cmdReflect.Text = "刷新(&R)";
            this.m_cmdReflect.UseVisualStyleBackColor = true;
            this.m_cmdReflect.Click += new System.EventHandler(this.m_cmdReflect_Click);
            // 
            // m_cmdDown
            // 
            this.m_cmdDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdDown.Location = new System.Drawing.Point(92, 11);
            this.m_cmdDown.Name = "m_cmdDown";
            this.m_cmdDown.Size = new System.Drawing.Size(61, 31);
            this.m_cmdDown.TabIndex = 4;
            this.m_cmdDown.Text = "向下↓";
            this.m_cmdDown.UseVisualStyleBackColor = true;
            this.m_cmdDown.Click += new System.EventHandler(this.m_cmdDown_Click);
            // 
            // m_cmdUp
            // 
            this.m_cmdUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdUp.Location = new System.Drawing.Point(11, 11);
            this.m_cmdUp.Name = "m_cmdUp";
            this.m_cmdUp.Size = new System.Drawing.Size(61, 31);
            this.m_cmdUp.TabIndex = 5;
            this.m_cmdUp.Text = "向上↑";
            this.m_cmdUp.UseVisualStyleBackColor = true;
            this.m_cmdUp.Click += new System.EventHandler(this.m_cmdUp_Click);
            // 
            // m_cmdAddRoot
            // 
            this.m_cmdAddRoot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdAddRoot.Location = new System.Drawing.Point(512, 11);
            this.m_cmdAddRoot.Name = "m_cmdAddRoot";
            this.m_cmdAddRoot.Size = new System.Drawing.Size(65, 31);
            this.m_cmdAddRoot.TabIndex = 1;
            this.m_cmdAddRoot.Text = "添加(&A)";
            this.m_cmdAddRoot.UseVisualStyleBackColor = true;
            this.m_cmdAddRoot.Click += new System.EventHandler(this.m_cmdAddRoot_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSave.Location = new System.Drawing.Point(598, 11);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(65, 31);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdDelete.Location = new System.Drawing.Point(679, 11);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(65, 31);
            this.m_cmdDelete.TabIndex = 6;
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.UseVisualStyleBackColor = true;
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // tipMessage
            // 
            this.tipMessage.IsBalloon = true;
            this.tipMessage.StripAmpersands = true;
            this.tipMessage.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tipMessage.ToolTipTitle = "提示";
            // 
            // m_bgwEmps
            // 
            this.m_bgwEmps.WorkerReportsProgress = true;
            this.m_bgwEmps.WorkerSupportsCancellation = true;
            this.m_bgwEmps.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwEmps_DoWork);
            this.m_bgwEmps.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_bgwEmps_ProgressChanged);
            // 
            // ctlEmrModuleSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlEmrModuleSetting";
            this.Size = new System.Drawing.Size(750, 500);
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.m_tbpModule.ResumeLayout(false);
            this.m_tbpModule.PerformLayout();
            this.pnlSubForm.ResumeLayout(false);
            this.m_mnuImage.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlDisplayType.ResumeLayout(false);
            this.pnlForm.ResumeLayout(false);
            this.pnlForm.PerformLayout();
            this.m_tbpPower.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.m_spcPower.Panel1.ResumeLayout(false);
            this.m_spcPower.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_spcPower)).EndInit();
            this.m_spcPower.ResumeLayout(false);
            this.m_gpbPower.ResumeLayout(false);
            this.m_gpbPower.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage m_tbpModule;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label m_lblParentName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox m_txtModuleName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button m_cmdRun;
        private System.Windows.Forms.TabPage m_tbpPower;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TreeView m_trvModule;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button m_cmdDelete;
        private System.Windows.Forms.Button m_cmdAddSub;
        private System.Windows.Forms.Button m_cmdReflect;
        private System.Windows.Forms.Button m_cmdDown;
        private System.Windows.Forms.Button m_cmdUp;
        private System.Windows.Forms.Button m_cmdAddRoot;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.TextBox m_txtModuleDesc;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ToolTip tipMessage;
        private System.Windows.Forms.Panel pnlDisplayType;
        private System.Windows.Forms.RadioButton m_rdbIsButton;
        private System.Windows.Forms.RadioButton m_rdbIsTree;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button m_cmdImageINdex;
        private System.Windows.Forms.GroupBox m_gpbPower;
        private System.Windows.Forms.RadioButton m_rdbPrivate;
        private System.Windows.Forms.RadioButton m_rdbRole;
        private System.Windows.Forms.RadioButton m_rdbDept;
        private System.Windows.Forms.RadioButton m_rdbAll;
        private System.Windows.Forms.RadioButton m_rdbNone;
        private System.Windows.Forms.ListBox m_lstResult;
        private System.Windows.Forms.ListView m_lsvPower;
        private System.Windows.Forms.TextBox m_txtFind;
        private System.Windows.Forms.SplitContainer m_spcPower;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView m_trvDept;
        private System.Windows.Forms.ProgressBar m_pgbEmp;
        private System.ComponentModel.BackgroundWorker m_bgwEmps;
        private System.Windows.Forms.ContextMenuStrip m_mnuImage;
        private System.Windows.Forms.TextBox m_txtForm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlSubForm;
        private System.Windows.Forms.RadioButton m_rdbNotForm;
        private System.Windows.Forms.RadioButton m_rdbIsForm;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListView m_lsvForm;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ToolStripMenuItem m_mni0_30;
        private System.Windows.Forms.ToolStripMenuItem m_mni31_60;
        private System.Windows.Forms.ToolStripMenuItem m_mni61_90;
        private System.Windows.Forms.ToolStripMenuItem m_mni91_120;
        private System.Windows.Forms.ToolStripMenuItem m_mni121_;
        private System.Windows.Forms.RadioButton m_rdbSplit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Panel pnlForm;
        private System.Windows.Forms.TextBox m_txtFindForm;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton m_rdbIsNotMenuItem;
        private System.Windows.Forms.RadioButton m_rdbIsMenuItem;
        private System.Windows.Forms.RadioButton m_rdbExpand;
    }
}
