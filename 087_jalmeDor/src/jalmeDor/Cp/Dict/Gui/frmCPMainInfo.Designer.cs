namespace jalmeDor.Cp.Dict.Gui
{
    partial class frmCPMainInfo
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_palRight = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmsCpList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新增ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除路径ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.停用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.启用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_palLeft = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ControlPanel = new jalmeDor.Cp.Dict.Gui.Controls.ctlGroupBoxForCPMainInfo();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new jalmeDor.Cp.Dict.Gui.Controls.ctlGroupBoxForCPMainInfo();
            this.txtCpSuit = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCpName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCpCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlGroupBoxForCPMainInfo1 = new jalmeDor.Cp.Dict.Gui.Controls.ctlGroupBoxForCPMainInfo();
            this.TVSeach = new System.Windows.Forms.TreeView();
            this.ctlGroupBoxForCPMainInfo2 = new jalmeDor.Cp.Dict.Gui.Controls.ctlGroupBoxForCPMainInfo();
            this.dgvSeach = new jalmeDor.Cp.Dict.Gui.Controls.ctlCPDataGridView();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCpId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNodeCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSuit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsStop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new jalmeDor.Cp.Dict.Gui.Controls.ctlGroupBoxForCPMainInfo();
            this.btnQuery = new jalmeDor.Cp.Dict.Gui.Controls.ctlImageYButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.seachClass = new System.Windows.Forms.ComboBox();
            this.m_palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.cmsCpList.SuspendLayout();
            this.m_palLeft.SuspendLayout();
            this.ControlPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ctlGroupBoxForCPMainInfo1.SuspendLayout();
            this.ctlGroupBoxForCPMainInfo2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeach)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_palRight
            // 
            this.m_palRight.BackColor = System.Drawing.Color.Transparent;
            this.m_palRight.Controls.Add(this.ControlPanel);
            this.m_palRight.Controls.Add(this.groupBox1);
            this.m_palRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_palRight.Location = new System.Drawing.Point(240, 0);
            this.m_palRight.Name = "m_palRight";
            this.m_palRight.Size = new System.Drawing.Size(921, 734);
            this.m_palRight.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::Cp.Dict.Gui.Properties.Resources.收缩;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(151, 83);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(11, 357);
            this.pictureBox1.TabIndex = 77;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // cmsCpList
            // 
            this.cmsCpList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新增ToolStripMenuItem,
            this.修改ToolStripMenuItem,
            this.删除路径ToolStripMenuItem,
            this.停用ToolStripMenuItem,
            this.启用ToolStripMenuItem});
            this.cmsCpList.Name = "cmsCpList";
            this.cmsCpList.Size = new System.Drawing.Size(125, 114);
            // 
            // 新增ToolStripMenuItem
            // 
            this.新增ToolStripMenuItem.Name = "新增ToolStripMenuItem";
            this.新增ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.新增ToolStripMenuItem.Text = "新增路径";
            this.新增ToolStripMenuItem.Click += new System.EventHandler(this.新增ToolStripMenuItem_Click);
            // 
            // 修改ToolStripMenuItem
            // 
            this.修改ToolStripMenuItem.Name = "修改ToolStripMenuItem";
            this.修改ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.修改ToolStripMenuItem.Text = "修改路径";
            this.修改ToolStripMenuItem.Click += new System.EventHandler(this.修改ToolStripMenuItem_Click);
            // 
            // 删除路径ToolStripMenuItem
            // 
            this.删除路径ToolStripMenuItem.Name = "删除路径ToolStripMenuItem";
            this.删除路径ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除路径ToolStripMenuItem.Text = "删除路径";
            this.删除路径ToolStripMenuItem.Visible = false;
            this.删除路径ToolStripMenuItem.Click += new System.EventHandler(this.删除路径ToolStripMenuItem_Click);
            // 
            // 停用ToolStripMenuItem
            // 
            this.停用ToolStripMenuItem.Name = "停用ToolStripMenuItem";
            this.停用ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.停用ToolStripMenuItem.Text = "停用";
            this.停用ToolStripMenuItem.Click += new System.EventHandler(this.停用ToolStripMenuItem_Click);
            // 
            // 启用ToolStripMenuItem
            // 
            this.启用ToolStripMenuItem.Name = "启用ToolStripMenuItem";
            this.启用ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.启用ToolStripMenuItem.Text = "启用";
            this.启用ToolStripMenuItem.Click += new System.EventHandler(this.启用ToolStripMenuItem_Click);
            // 
            // m_palLeft
            // 
            this.m_palLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_palLeft.Controls.Add(this.ctlGroupBoxForCPMainInfo1);
            this.m_palLeft.Controls.Add(this.pictureBox1);
            this.m_palLeft.Controls.Add(this.ctlGroupBoxForCPMainInfo2);
            this.m_palLeft.Controls.Add(this.panel1);
            this.m_palLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_palLeft.Location = new System.Drawing.Point(0, 0);
            this.m_palLeft.Name = "m_palLeft";
            this.m_palLeft.Size = new System.Drawing.Size(240, 734);
            this.m_palLeft.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ControlPanel
            // 
            this.ControlPanel.BackColor = System.Drawing.Color.Transparent;
            this.ControlPanel.ChildrenY = 10;
            this.ControlPanel.Controls.Add(this.flowLayoutPanel1);
            this.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlPanel.DrawBotShadow = true;
            this.ControlPanel.DrawLeftShadow = true;
            this.ControlPanel.DrawRightShadow = true;
            this.ControlPanel.DrawTopShadow = false;
            this.ControlPanel.Location = new System.Drawing.Point(0, 60);
            this.ControlPanel.MarginB = 0;
            this.ControlPanel.MarginL = 10;
            this.ControlPanel.MarginR = 0;
            this.ControlPanel.MarginT = 0;
            this.ControlPanel.Name = "ControlPanel";
            this.ControlPanel.PageCount = 1;
            this.ControlPanel.Paint_BackColor = System.Drawing.Color.White;
            this.ControlPanel.SelectIndex = 0;
            this.ControlPanel.ShadowWidth = 10;
            this.ControlPanel.Size = new System.Drawing.Size(921, 674);
            this.ControlPanel.TabIndex = 8;
            this.ControlPanel.Text_Dis = "详细信息";
            this.ControlPanel.VisibleBtn = true;
            this.ControlPanel.VisibleLbl = true;
            this.ControlPanel.SelectIndexChanged += new jalmeDor.Cp.Dict.Gui.Controls.ctlGroupBoxForCPMainInfo.SelectIndexChangedHandler(this.ControlPanel_SelectIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(24, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(886, 657);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.SizeChanged += new System.EventHandler(this.flowLayoutPanel1_SizeChanged);
            this.flowLayoutPanel1.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanel1_ControlRemoved);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.ChildrenY = 28;
            this.groupBox1.Controls.Add(this.txtCpSuit);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCpName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtCpCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.DrawBotShadow = false;
            this.groupBox1.DrawLeftShadow = true;
            this.groupBox1.DrawRightShadow = true;
            this.groupBox1.DrawTopShadow = true;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.MarginB = 0;
            this.groupBox1.MarginL = 10;
            this.groupBox1.MarginR = 0;
            this.groupBox1.MarginT = 0;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.PageCount = 1;
            this.groupBox1.Paint_BackColor = System.Drawing.Color.White;
            this.groupBox1.SelectIndex = 0;
            this.groupBox1.ShadowWidth = 10;
            this.groupBox1.Size = new System.Drawing.Size(921, 60);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.Text_Dis = "基本信息";
            this.groupBox1.VisibleBtn = false;
            this.groupBox1.VisibleLbl = true;
            // 
            // txtCpSuit
            // 
            this.txtCpSuit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCpSuit.Location = new System.Drawing.Point(589, 27);
            this.txtCpSuit.Name = "txtCpSuit";
            this.txtCpSuit.Size = new System.Drawing.Size(236, 21);
            this.txtCpSuit.TabIndex = 80;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(521, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 79;
            this.label4.Text = "适用对象：";
            // 
            // txtCpName
            // 
            this.txtCpName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCpName.Location = new System.Drawing.Point(408, 27);
            this.txtCpName.Name = "txtCpName";
            this.txtCpName.Size = new System.Drawing.Size(100, 21);
            this.txtCpName.TabIndex = 78;
            this.txtCpName.TextChanged += new System.EventHandler(this.txtCpName_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(340, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 77;
            this.label3.Text = "路径名称：";
            // 
            // txtCpCode
            // 
            this.txtCpCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCpCode.Location = new System.Drawing.Point(249, 27);
            this.txtCpCode.Name = "txtCpCode";
            this.txtCpCode.Size = new System.Drawing.Size(82, 21);
            this.txtCpCode.TabIndex = 76;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(182, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 75;
            this.label2.Text = "路径编码：";
            // 
            // ctlGroupBoxForCPMainInfo1
            // 
            this.ctlGroupBoxForCPMainInfo1.BackColor = System.Drawing.Color.Transparent;
            this.ctlGroupBoxForCPMainInfo1.ChildrenY = 10;
            this.ctlGroupBoxForCPMainInfo1.Controls.Add(this.TVSeach);
            this.ctlGroupBoxForCPMainInfo1.DrawBotShadow = true;
            this.ctlGroupBoxForCPMainInfo1.DrawLeftShadow = true;
            this.ctlGroupBoxForCPMainInfo1.DrawRightShadow = true;
            this.ctlGroupBoxForCPMainInfo1.DrawTopShadow = false;
            this.ctlGroupBoxForCPMainInfo1.Location = new System.Drawing.Point(0, 77);
            this.ctlGroupBoxForCPMainInfo1.MarginB = 0;
            this.ctlGroupBoxForCPMainInfo1.MarginL = 0;
            this.ctlGroupBoxForCPMainInfo1.MarginR = 0;
            this.ctlGroupBoxForCPMainInfo1.MarginT = 0;
            this.ctlGroupBoxForCPMainInfo1.Name = "ctlGroupBoxForCPMainInfo1";
            this.ctlGroupBoxForCPMainInfo1.PageCount = 1;
            this.ctlGroupBoxForCPMainInfo1.Paint_BackColor = System.Drawing.Color.White;
            this.ctlGroupBoxForCPMainInfo1.SelectIndex = 0;
            this.ctlGroupBoxForCPMainInfo1.ShadowWidth = 10;
            this.ctlGroupBoxForCPMainInfo1.Size = new System.Drawing.Size(240, 374);
            this.ctlGroupBoxForCPMainInfo1.TabIndex = 77;
            this.ctlGroupBoxForCPMainInfo1.Text_Dis = "Text_Dis属性显示";
            this.ctlGroupBoxForCPMainInfo1.VisibleBtn = false;
            this.ctlGroupBoxForCPMainInfo1.VisibleLbl = false;
            // 
            // TVSeach
            // 
            this.TVSeach.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TVSeach.BackColor = System.Drawing.Color.White;
            this.TVSeach.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TVSeach.ContextMenuStrip = this.cmsCpList;
            this.TVSeach.Location = new System.Drawing.Point(15, 5);
            this.TVSeach.Name = "TVSeach";
            this.TVSeach.Size = new System.Drawing.Size(208, 351);
            this.TVSeach.TabIndex = 75;
            this.TVSeach.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSeach_AfterSelect);
            this.TVSeach.Click += new System.EventHandler(this.TVSeach_Click);
            // 
            // ctlGroupBoxForCPMainInfo2
            // 
            this.ctlGroupBoxForCPMainInfo2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ctlGroupBoxForCPMainInfo2.BackColor = System.Drawing.Color.Transparent;
            this.ctlGroupBoxForCPMainInfo2.ChildrenY = 10;
            this.ctlGroupBoxForCPMainInfo2.Controls.Add(this.dgvSeach);
            this.ctlGroupBoxForCPMainInfo2.DrawBotShadow = true;
            this.ctlGroupBoxForCPMainInfo2.DrawLeftShadow = true;
            this.ctlGroupBoxForCPMainInfo2.DrawRightShadow = true;
            this.ctlGroupBoxForCPMainInfo2.DrawTopShadow = true;
            this.ctlGroupBoxForCPMainInfo2.Location = new System.Drawing.Point(0, 450);
            this.ctlGroupBoxForCPMainInfo2.MarginB = 0;
            this.ctlGroupBoxForCPMainInfo2.MarginL = 0;
            this.ctlGroupBoxForCPMainInfo2.MarginR = 0;
            this.ctlGroupBoxForCPMainInfo2.MarginT = 0;
            this.ctlGroupBoxForCPMainInfo2.Name = "ctlGroupBoxForCPMainInfo2";
            this.ctlGroupBoxForCPMainInfo2.PageCount = 1;
            this.ctlGroupBoxForCPMainInfo2.Paint_BackColor = System.Drawing.Color.White;
            this.ctlGroupBoxForCPMainInfo2.SelectIndex = 0;
            this.ctlGroupBoxForCPMainInfo2.ShadowWidth = 10;
            this.ctlGroupBoxForCPMainInfo2.Size = new System.Drawing.Size(240, 272);
            this.ctlGroupBoxForCPMainInfo2.TabIndex = 4;
            this.ctlGroupBoxForCPMainInfo2.Text_Dis = "Text_Dis属性显示";
            this.ctlGroupBoxForCPMainInfo2.VisibleBtn = false;
            this.ctlGroupBoxForCPMainInfo2.VisibleLbl = false;
            // 
            // dgvSeach
            // 
            this.dgvSeach.AllowUserToAddRows = false;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dgvSeach.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSeach.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSeach.BackgroundColor = System.Drawing.Color.White;
            this.dgvSeach.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSeach.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvSeach.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSeach.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSeach.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSeach.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colName,
            this.colCpId,
            this.colNodeCount,
            this.colSuit,
            this.colIsStop});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSeach.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSeach.GridColor = System.Drawing.Color.White;
            this.dgvSeach.Location = new System.Drawing.Point(11, 10);
            this.dgvSeach.MultiSelect = false;
            this.dgvSeach.Name = "dgvSeach";
            this.dgvSeach.ReadOnly = true;
            this.dgvSeach.RowHeadersVisible = false;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvSeach.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSeach.RowTemplate.Height = 23;
            this.dgvSeach.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSeach.Size = new System.Drawing.Size(219, 251);
            this.dgvSeach.TabIndex = 3;
            this.dgvSeach.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSeach_CellClick);
            // 
            // colCode
            // 
            this.colCode.HeaderText = "编码";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.Width = 70;
            // 
            // colName
            // 
            this.colName.HeaderText = "路径名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 120;
            // 
            // colCpId
            // 
            this.colCpId.HeaderText = "路径ID";
            this.colCpId.Name = "colCpId";
            this.colCpId.ReadOnly = true;
            this.colCpId.Visible = false;
            // 
            // colNodeCount
            // 
            this.colNodeCount.HeaderText = "节点数";
            this.colNodeCount.Name = "colNodeCount";
            this.colNodeCount.ReadOnly = true;
            this.colNodeCount.Visible = false;
            // 
            // colSuit
            // 
            this.colSuit.HeaderText = "适用对象";
            this.colSuit.Name = "colSuit";
            this.colSuit.ReadOnly = true;
            this.colSuit.Visible = false;
            // 
            // colIsStop
            // 
            this.colIsStop.HeaderText = "是否停用";
            this.colIsStop.Name = "colIsStop";
            this.colIsStop.ReadOnly = true;
            this.colIsStop.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.ChildrenY = 10;
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtQuery);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.seachClass);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.DrawBotShadow = false;
            this.panel1.DrawLeftShadow = true;
            this.panel1.DrawRightShadow = true;
            this.panel1.DrawTopShadow = true;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.MarginB = 0;
            this.panel1.MarginL = 0;
            this.panel1.MarginR = 0;
            this.panel1.MarginT = 0;
            this.panel1.Name = "panel1";
            this.panel1.PageCount = 1;
            this.panel1.Paint_BackColor = System.Drawing.Color.White;
            this.panel1.SelectIndex = 0;
            this.panel1.ShadowWidth = 10;
            this.panel1.Size = new System.Drawing.Size(240, 77);
            this.panel1.TabIndex = 76;
            this.panel1.Text_Dis = "Text_Dis属性显示";
            this.panel1.VisibleBtn = false;
            this.panel1.VisibleLbl = false;
            // 
            // btnQuery
            // 
            this.btnQuery.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnQuery.BorderWidth = 2;
            this.btnQuery.ButtonBackColor = System.Drawing.Color.White;
            this.btnQuery.ButtonCornerRadius = 3;
            this.btnQuery.DrawImage = global::Cp.Dict.Gui.Properties.Resources.检索;
            this.btnQuery.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnQuery.IsDrawBorder = true;
            this.btnQuery.IsMouseDown = false;
            this.btnQuery.IsMouseIn = false;
            this.btnQuery.Location = new System.Drawing.Point(165, 16);
            this.btnQuery.MouseClickColor = System.Drawing.Color.Orange;
            this.btnQuery.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(47, 49);
            this.btnQuery.TabIndex = 3;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "查询串";
            // 
            // txtQuery
            // 
            this.txtQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuery.Location = new System.Drawing.Point(62, 41);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(100, 21);
            this.txtQuery.TabIndex = 2;
            this.txtQuery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuery_KeyPress);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(31, 21);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(29, 12);
            this.label37.TabIndex = 74;
            this.label37.Text = "查询";
            // 
            // seachClass
            // 
            this.seachClass.FormattingEnabled = true;
            this.seachClass.Items.AddRange(new object[] {
            "拼音码",
            "五笔码",
            "项目名称",
            "用户编码"});
            this.seachClass.Location = new System.Drawing.Point(62, 16);
            this.seachClass.Name = "seachClass";
            this.seachClass.Size = new System.Drawing.Size(100, 20);
            this.seachClass.TabIndex = 73;
            // 
            // frmCPMainInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(241)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(1161, 734);
            this.Controls.Add(this.m_palRight);
            this.Controls.Add(this.m_palLeft);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmCPMainInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "临床路径字典维护";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCPMainInfo_FormClosed);
            this.Load += new System.EventHandler(this.frmCPMainInfo_Load);
            this.m_palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.cmsCpList.ResumeLayout(false);
            this.m_palLeft.ResumeLayout(false);
            this.ControlPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ctlGroupBoxForCPMainInfo1.ResumeLayout(false);
            this.ctlGroupBoxForCPMainInfo2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeach)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.Panel m_palLeft;
        internal System.Windows.Forms.Panel m_palRight;
        internal jalmeDor.Cp.Dict.Gui.Controls.ctlCPDataGridView dgvSeach;
        internal System.Windows.Forms.TextBox txtQuery;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label37;
        public System.Windows.Forms.ComboBox seachClass;
        private jalmeDor.Cp.Dict.Gui.Controls.ctlGroupBoxForCPMainInfo groupBox1;
        internal System.Windows.Forms.TextBox txtCpSuit;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtCpName;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtCpCode;
        internal System.Windows.Forms.Label label2;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip cmsCpList;
        private System.Windows.Forms.ToolStripMenuItem 新增ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除路径ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 停用ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 启用ToolStripMenuItem;
        internal System.Windows.Forms.TreeView TVSeach;
        private System.Windows.Forms.PictureBox pictureBox1;
        private jalmeDor.Cp.Dict.Gui.Controls.ctlGroupBoxForCPMainInfo panel1;
        private jalmeDor.Cp.Dict.Gui.Controls.ctlImageYButton btnQuery;
        private jalmeDor.Cp.Dict.Gui.Controls.ctlGroupBoxForCPMainInfo ctlGroupBoxForCPMainInfo1;
        private jalmeDor.Cp.Dict.Gui.Controls.ctlGroupBoxForCPMainInfo ctlGroupBoxForCPMainInfo2;
        public jalmeDor.Cp.Dict.Gui.Controls.ctlGroupBoxForCPMainInfo ControlPanel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCpId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNodeCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSuit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsStop;
    }
}
