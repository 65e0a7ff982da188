namespace jalmeDor.Base.Dict.Gui {
    partial class frmAliasOrder {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAliasOrder));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdFind = new System.Windows.Forms.Button();
            this.cmdShowAll = new System.Windows.Forms.Button();
            this.txtMKey = new System.Windows.Forms.TextBox();
            this.cmbMKey = new System.Windows.Forms.ComboBox();
            this.dtgOrderList = new System.Windows.Forms.DataGridView();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.dtgAliasList = new System.Windows.Forms.DataGridView();
            this.grbAlias = new System.Windows.Forms.GroupBox();
            this.gpAliasManage = new System.Windows.Forms.GroupBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmbAKey = new System.Windows.Forms.ComboBox();
            this.txtAKey = new System.Windows.Forms.TextBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.txtWbCode = new System.Windows.Forms.TextBox();
            this.txtPyCode = new System.Windows.Forms.TextBox();
            this.txtAliasName = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblWbCode = new System.Windows.Forms.Label();
            this.lblPyCode = new System.Windows.Forms.Label();
            this.lblAliasName = new System.Windows.Forms.Label();
            this.lblAliasCode = new System.Windows.Forms.Label();
            this.ColumnOrderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOPyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOWbCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOCommName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtUserCode = new System.Windows.Forms.TextBox();
            this.ColumnAliasId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAliasCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAliasName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnWbCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgOrderList)).BeginInit();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAliasList)).BeginInit();
            this.grbAlias.SuspendLayout();
            this.gpAliasManage.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdFind);
            this.groupBox1.Controls.Add(this.cmdShowAll);
            this.groupBox1.Controls.Add(this.txtMKey);
            this.groupBox1.Controls.Add(this.cmbMKey);
            this.groupBox1.Controls.Add(this.dtgOrderList);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 673);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "诊疗项目检索";
            // 
            // cmdFind
            // 
            this.cmdFind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdFind.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdFind.Location = new System.Drawing.Point(275, 23);
            this.cmdFind.Name = "cmdFind";
            this.cmdFind.Size = new System.Drawing.Size(65, 27);
            this.cmdFind.TabIndex = 16;
            this.cmdFind.Text = "查找(&F)";
            this.cmdFind.Click += new System.EventHandler(this.cmdFind_Click);
            // 
            // cmdShowAll
            // 
            this.cmdShowAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdShowAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdShowAll.Location = new System.Drawing.Point(6, 23);
            this.cmdShowAll.Name = "cmdShowAll";
            this.cmdShowAll.Size = new System.Drawing.Size(65, 27);
            this.cmdShowAll.TabIndex = 17;
            this.cmdShowAll.Text = "全部(&A)";
            this.cmdShowAll.Click += new System.EventHandler(this.cmdShowAll_Click);
            // 
            // txtMKey
            // 
            this.txtMKey.Location = new System.Drawing.Point(169, 26);
            this.txtMKey.Name = "txtMKey";
            this.txtMKey.Size = new System.Drawing.Size(100, 23);
            this.txtMKey.TabIndex = 15;
            this.txtMKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMKey_KeyPress);
            // 
            // cmbMKey
            // 
            this.cmbMKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMKey.FormattingEnabled = true;
            this.cmbMKey.Items.AddRange(new object[] {
            "项目编码",
            "项目名称",
            "拼音码",
            "五笔码",
            "常用名称"});
            this.cmbMKey.Location = new System.Drawing.Point(76, 26);
            this.cmbMKey.Name = "cmbMKey";
            this.cmbMKey.Size = new System.Drawing.Size(87, 22);
            this.cmbMKey.TabIndex = 14;
            // 
            // dtgOrderList
            // 
            this.dtgOrderList.AllowUserToAddRows = false;
            this.dtgOrderList.AllowUserToDeleteRows = false;
            this.dtgOrderList.AllowUserToResizeRows = false;
            this.dtgOrderList.BackgroundColor = System.Drawing.Color.White;
            this.dtgOrderList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgOrderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgOrderList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnOrderId,
            this.ColumnOrderCode,
            this.ColumnOrderName,
            this.ColumnOPyCode,
            this.ColumnOWbCode,
            this.ColumnOCommName});
            this.dtgOrderList.Location = new System.Drawing.Point(0, 64);
            this.dtgOrderList.MultiSelect = false;
            this.dtgOrderList.Name = "dtgOrderList";
            this.dtgOrderList.RowHeadersWidth = 22;
            this.dtgOrderList.RowTemplate.Height = 23;
            this.dtgOrderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgOrderList.Size = new System.Drawing.Size(346, 620);
            this.dtgOrderList.TabIndex = 13;
            this.dtgOrderList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgMedicineList_CellMouseClick);
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.dtgAliasList);
            this.pnlRight.Controls.Add(this.grbAlias);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(348, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(673, 673);
            this.pnlRight.TabIndex = 4;
            // 
            // dtgAliasList
            // 
            this.dtgAliasList.AllowUserToAddRows = false;
            this.dtgAliasList.AllowUserToDeleteRows = false;
            this.dtgAliasList.BackgroundColor = System.Drawing.Color.White;
            this.dtgAliasList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgAliasList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAliasList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnAliasId,
            this.ColumnAliasCode,
            this.ColumnAliasName,
            this.ColumnPyCode,
            this.ColumnWbCode,
            this.ColumnStatus});
            this.dtgAliasList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgAliasList.Location = new System.Drawing.Point(0, 222);
            this.dtgAliasList.MultiSelect = false;
            this.dtgAliasList.Name = "dtgAliasList";
            this.dtgAliasList.ReadOnly = true;
            this.dtgAliasList.RowHeadersWidth = 22;
            this.dtgAliasList.RowTemplate.Height = 23;
            this.dtgAliasList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgAliasList.Size = new System.Drawing.Size(673, 451);
            this.dtgAliasList.TabIndex = 23;
            this.dtgAliasList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgAliasList_CellMouseClick);
            // 
            // grbAlias
            // 
            this.grbAlias.Controls.Add(this.gpAliasManage);
            this.grbAlias.Controls.Add(this.cmbStatus);
            this.grbAlias.Controls.Add(this.txtWbCode);
            this.grbAlias.Controls.Add(this.txtPyCode);
            this.grbAlias.Controls.Add(this.txtAliasName);
            this.grbAlias.Controls.Add(this.lblStatus);
            this.grbAlias.Controls.Add(this.lblWbCode);
            this.grbAlias.Controls.Add(this.lblPyCode);
            this.grbAlias.Controls.Add(this.lblAliasName);
            this.grbAlias.Controls.Add(this.txtUserCode);
            this.grbAlias.Controls.Add(this.lblAliasCode);
            this.grbAlias.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbAlias.Font = new System.Drawing.Font("宋体", 10.5F);
            this.grbAlias.Location = new System.Drawing.Point(0, 0);
            this.grbAlias.Name = "grbAlias";
            this.grbAlias.Size = new System.Drawing.Size(673, 222);
            this.grbAlias.TabIndex = 1;
            this.grbAlias.TabStop = false;
            this.grbAlias.Text = "诊疗项目别名信息(当前项目：)";
            // 
            // gpAliasManage
            // 
            this.gpAliasManage.Controls.Add(this.cmdCancel);
            this.gpAliasManage.Controls.Add(this.cmdExit);
            this.gpAliasManage.Controls.Add(this.cmdQuery);
            this.gpAliasManage.Controls.Add(this.cmdNew);
            this.gpAliasManage.Controls.Add(this.cmdSave);
            this.gpAliasManage.Controls.Add(this.cmdDelete);
            this.gpAliasManage.Controls.Add(this.cmbAKey);
            this.gpAliasManage.Controls.Add(this.txtAKey);
            this.gpAliasManage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpAliasManage.Location = new System.Drawing.Point(3, 147);
            this.gpAliasManage.Name = "gpAliasManage";
            this.gpAliasManage.Size = new System.Drawing.Size(667, 72);
            this.gpAliasManage.TabIndex = 46;
            this.gpAliasManage.TabStop = false;
            this.gpAliasManage.Text = "诊疗项目别名维护";
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdCancel.Enabled = false;
            this.cmdCancel.Location = new System.Drawing.Point(167, 26);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(70, 33);
            this.cmdCancel.TabIndex = 14;
            this.cmdCancel.Text = "放弃(&C)";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdExit.Location = new System.Drawing.Point(586, 26);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(70, 33);
            this.cmdExit.TabIndex = 18;
            this.cmdExit.Text = "退出(X)";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdQuery
            // 
            this.cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdQuery.Location = new System.Drawing.Point(506, 26);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(70, 33);
            this.cmdQuery.TabIndex = 17;
            this.cmdQuery.Text = "查询(&Q)";
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdNew.Location = new System.Drawing.Point(9, 26);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(70, 33);
            this.cmdNew.TabIndex = 15;
            this.cmdNew.Text = "新增(&N)";
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdSave.Location = new System.Drawing.Point(88, 26);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(70, 33);
            this.cmdSave.TabIndex = 13;
            this.cmdSave.Text = "保存(&S)";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdDelete.Location = new System.Drawing.Point(246, 26);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(70, 33);
            this.cmdDelete.TabIndex = 16;
            this.cmdDelete.Text = "删除(&D)";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmbAKey
            // 
            this.cmbAKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAKey.FormattingEnabled = true;
            this.cmbAKey.Items.AddRange(new object[] {
            "编码",
            "别名",
            "拼音码",
            "五笔码"});
            this.cmbAKey.Location = new System.Drawing.Point(327, 32);
            this.cmbAKey.Name = "cmbAKey";
            this.cmbAKey.Size = new System.Drawing.Size(71, 22);
            this.cmbAKey.TabIndex = 20;
            // 
            // txtAKey
            // 
            this.txtAKey.Location = new System.Drawing.Point(404, 32);
            this.txtAKey.MaxLength = 50;
            this.txtAKey.Name = "txtAKey";
            this.txtAKey.Size = new System.Drawing.Size(92, 23);
            this.txtAKey.TabIndex = 21;
            this.txtAKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAKey_KeyPress);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "启用",
            "停用"});
            this.cmbStatus.Location = new System.Drawing.Point(531, 80);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(120, 22);
            this.cmbStatus.TabIndex = 12;
            this.cmbStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStatus_KeyDown);
            // 
            // txtWbCode
            // 
            this.txtWbCode.Location = new System.Drawing.Point(317, 80);
            this.txtWbCode.MaxLength = 50;
            this.txtWbCode.Name = "txtWbCode";
            this.txtWbCode.Size = new System.Drawing.Size(120, 23);
            this.txtWbCode.TabIndex = 8;
            this.txtWbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTab);
            this.txtWbCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_mthNumEngable);
            // 
            // txtPyCode
            // 
            this.txtPyCode.Location = new System.Drawing.Point(92, 80);
            this.txtPyCode.MaxLength = 50;
            this.txtPyCode.Name = "txtPyCode";
            this.txtPyCode.Size = new System.Drawing.Size(120, 23);
            this.txtPyCode.TabIndex = 7;
            this.txtPyCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTab);
            this.txtPyCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_mthNumEngable);
            // 
            // txtAliasName
            // 
            this.txtAliasName.Location = new System.Drawing.Point(317, 34);
            this.txtAliasName.MaxLength = 100;
            this.txtAliasName.Name = "txtAliasName";
            this.txtAliasName.Size = new System.Drawing.Size(334, 23);
            this.txtAliasName.TabIndex = 6;
            this.txtAliasName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAliasName_KeyDown);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(455, 85);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(77, 14);
            this.lblStatus.TabIndex = 8;
            this.lblStatus.Text = "项目状态：";
            // 
            // lblWbCode
            // 
            this.lblWbCode.AutoSize = true;
            this.lblWbCode.Location = new System.Drawing.Point(245, 85);
            this.lblWbCode.Name = "lblWbCode";
            this.lblWbCode.Size = new System.Drawing.Size(77, 14);
            this.lblWbCode.TabIndex = 4;
            this.lblWbCode.Text = "五 笔 码：";
            // 
            // lblPyCode
            // 
            this.lblPyCode.AutoSize = true;
            this.lblPyCode.Location = new System.Drawing.Point(21, 85);
            this.lblPyCode.Name = "lblPyCode";
            this.lblPyCode.Size = new System.Drawing.Size(77, 14);
            this.lblPyCode.TabIndex = 3;
            this.lblPyCode.Text = "拼 音 码：";
            // 
            // lblAliasName
            // 
            this.lblAliasName.AutoSize = true;
            this.lblAliasName.Location = new System.Drawing.Point(217, 39);
            this.lblAliasName.Name = "lblAliasName";
            this.lblAliasName.Size = new System.Drawing.Size(105, 14);
            this.lblAliasName.TabIndex = 2;
            this.lblAliasName.Text = "诊疗项目别名：";
            // 
            // lblAliasCode
            // 
            this.lblAliasCode.AutoSize = true;
            this.lblAliasCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblAliasCode.Location = new System.Drawing.Point(21, 39);
            this.lblAliasCode.Name = "lblAliasCode";
            this.lblAliasCode.Size = new System.Drawing.Size(77, 14);
            this.lblAliasCode.TabIndex = 0;
            this.lblAliasCode.Text = "别名编码：";
            // 
            // ColumnOrderId
            // 
            this.ColumnOrderId.HeaderText = "诊疗项目ID";
            this.ColumnOrderId.Name = "ColumnOrderId";
            this.ColumnOrderId.ReadOnly = true;
            this.ColumnOrderId.Visible = false;
            this.ColumnOrderId.Width = 80;
            // 
            // ColumnOrderCode
            // 
            this.ColumnOrderCode.FillWeight = 80F;
            this.ColumnOrderCode.HeaderText = "项目编码";
            this.ColumnOrderCode.Name = "ColumnOrderCode";
            this.ColumnOrderCode.ReadOnly = true;
            this.ColumnOrderCode.Width = 90;
            // 
            // ColumnOrderName
            // 
            this.ColumnOrderName.HeaderText = "项目名称";
            this.ColumnOrderName.Name = "ColumnOrderName";
            this.ColumnOrderName.ReadOnly = true;
            this.ColumnOrderName.Width = 110;
            // 
            // ColumnOPyCode
            // 
            this.ColumnOPyCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnOPyCode.HeaderText = "拼音码";
            this.ColumnOPyCode.Name = "ColumnOPyCode";
            this.ColumnOPyCode.ReadOnly = true;
            this.ColumnOPyCode.Visible = false;
            this.ColumnOPyCode.Width = 74;
            // 
            // ColumnOWbCode
            // 
            this.ColumnOWbCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnOWbCode.HeaderText = "五笔码";
            this.ColumnOWbCode.Name = "ColumnOWbCode";
            this.ColumnOWbCode.ReadOnly = true;
            this.ColumnOWbCode.Visible = false;
            this.ColumnOWbCode.Width = 74;
            // 
            // ColumnOCommName
            // 
            this.ColumnOCommName.HeaderText = "常用名称";
            this.ColumnOCommName.Name = "ColumnOCommName";
            this.ColumnOCommName.ReadOnly = true;
            this.ColumnOCommName.Width = 110;
            // 
            // txtUserCode
            // 
            this.txtUserCode.Location = new System.Drawing.Point(92, 34);
            this.txtUserCode.MaxLength = 50;
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(120, 23);
            this.txtUserCode.TabIndex = 5;
            this.txtUserCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTab);
            this.txtUserCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_mthNumEngable);
            // 
            // ColumnAliasId
            // 
            this.ColumnAliasId.HeaderText = "项目ID";
            this.ColumnAliasId.Name = "ColumnAliasId";
            this.ColumnAliasId.ReadOnly = true;
            this.ColumnAliasId.Visible = false;
            this.ColumnAliasId.Width = 55;
            // 
            // ColumnAliasCode
            // 
            this.ColumnAliasCode.HeaderText = "别名编码";
            this.ColumnAliasCode.Name = "ColumnAliasCode";
            this.ColumnAliasCode.ReadOnly = true;
            this.ColumnAliasCode.Width = 108;
            // 
            // ColumnAliasName
            // 
            this.ColumnAliasName.HeaderText = "项目别名";
            this.ColumnAliasName.Name = "ColumnAliasName";
            this.ColumnAliasName.ReadOnly = true;
            this.ColumnAliasName.Width = 250;
            // 
            // ColumnPyCode
            // 
            this.ColumnPyCode.HeaderText = "拼音码";
            this.ColumnPyCode.Name = "ColumnPyCode";
            this.ColumnPyCode.ReadOnly = true;
            this.ColumnPyCode.Width = 110;
            // 
            // ColumnWbCode
            // 
            this.ColumnWbCode.HeaderText = "五笔码";
            this.ColumnWbCode.Name = "ColumnWbCode";
            this.ColumnWbCode.ReadOnly = true;
            this.ColumnWbCode.Width = 110;
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.HeaderText = "状态";
            this.ColumnStatus.Name = "ColumnStatus";
            this.ColumnStatus.ReadOnly = true;
            this.ColumnStatus.Width = 60;
            // 
            // frmAliasOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 673);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmAliasOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检验、检查、治疗等诊疗项目别名管理";
            this.Load += new System.EventHandler(this.frmMedicineAlias_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgOrderList)).EndInit();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgAliasList)).EndInit();
            this.grbAlias.ResumeLayout(false);
            this.grbAlias.PerformLayout();
            this.gpAliasManage.ResumeLayout(false);
            this.gpAliasManage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Button cmdFind;
        internal System.Windows.Forms.Button cmdShowAll;
        internal System.Windows.Forms.TextBox txtMKey;
        internal System.Windows.Forms.ComboBox cmbMKey;
        internal System.Windows.Forms.DataGridView dtgOrderList;
        internal System.Windows.Forms.DataGridView dtgAliasList;
        internal System.Windows.Forms.GroupBox grbAlias;
        internal System.Windows.Forms.GroupBox gpAliasManage;
        internal System.Windows.Forms.Button cmdCancel;
        internal System.Windows.Forms.Button cmdExit;
        internal System.Windows.Forms.Button cmdQuery;
        internal System.Windows.Forms.Button cmdNew;
        internal System.Windows.Forms.Button cmdSave;
        internal System.Windows.Forms.Button cmdDelete;
        internal System.Windows.Forms.ComboBox cmbAKey;
        internal System.Windows.Forms.TextBox txtAKey;
        internal System.Windows.Forms.ComboBox cmbStatus;
        internal System.Windows.Forms.TextBox txtWbCode;
        internal System.Windows.Forms.TextBox txtPyCode;
        internal System.Windows.Forms.TextBox txtAliasName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Label lblWbCode;
        private System.Windows.Forms.Label lblPyCode;
        private System.Windows.Forms.Label lblAliasName;
        private System.Windows.Forms.Label lblAliasCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrderCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOPyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOWbCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOCommName;
        internal System.Windows.Forms.TextBox txtUserCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAliasId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAliasCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAliasName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWbCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatus;
    }
}
