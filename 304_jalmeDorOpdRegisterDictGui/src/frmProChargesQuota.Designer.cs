namespace jalmeDor.Opd.Register.Dict.Gui
{
    partial class frmProChargesQuota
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvPcqList = new System.Windows.Forms.DataGridView();
            this.tabCtlPcq = new System.Windows.Forms.TabControl();
            this.TABMANAGE = new System.Windows.Forms.TabPage();
            this.lblY = new System.Windows.Forms.Label();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.cmbFlag = new System.Windows.Forms.ComboBox();
            this.txtMoney = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblFlag = new System.Windows.Forms.Label();
            this.lblMoney = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.TABTECHNICAL = new System.Windows.Forms.TabPage();
            this.m_dgvTechnical = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.TABQUERY = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdShowAll = new System.Windows.Forms.Button();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmbStatusQ = new System.Windows.Forms.ComboBox();
            this.cmbFalgQ = new System.Windows.Forms.ComboBox();
            this.cmbEqualQ = new System.Windows.Forms.ComboBox();
            this.txtMoneyQ = new System.Windows.Forms.TextBox();
            this.txtNameQ = new System.Windows.Forms.TextBox();
            this.txtCodeQ = new System.Windows.Forms.TextBox();
            this.chkStatusQ = new System.Windows.Forms.CheckBox();
            this.chkFlagQ = new System.Windows.Forms.CheckBox();
            this.chkMoneyQ = new System.Windows.Forms.CheckBox();
            this.chkNameQ = new System.Windows.Forms.CheckBox();
            this.chkCodeQ = new System.Windows.Forms.CheckBox();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTech_ZC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTech_YE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPcqList)).BeginInit();
            this.tabCtlPcq.SuspendLayout();
            this.TABMANAGE.SuspendLayout();
            this.TABTECHNICAL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvTechnical)).BeginInit();
            this.panel1.SuspendLayout();
            this.TABQUERY.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPcqList
            // 
            this.dgvPcqList.AllowUserToAddRows = false;
            this.dgvPcqList.AllowUserToDeleteRows = false;
            this.dgvPcqList.AllowUserToResizeRows = false;
            this.dgvPcqList.BackgroundColor = System.Drawing.Color.White;
            this.dgvPcqList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvPcqList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvPcqList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPcqList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colName,
            this.colMoney,
            this.colFlag,
            this.colStatus});
            this.dgvPcqList.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvPcqList.Location = new System.Drawing.Point(0, 0);
            this.dgvPcqList.MultiSelect = false;
            this.dgvPcqList.Name = "dgvPcqList";
            this.dgvPcqList.ReadOnly = true;
            this.dgvPcqList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvPcqList.RowHeadersVisible = false;
            this.dgvPcqList.RowHeadersWidth = 22;
            this.dgvPcqList.RowTemplate.Height = 23;
            this.dgvPcqList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPcqList.Size = new System.Drawing.Size(383, 423);
            this.dgvPcqList.TabIndex = 0;
            this.dgvPcqList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPcqList_CellMouseClick);
            this.dgvPcqList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPcqList_CellMouseDoubleClick);
            this.dgvPcqList.SelectionChanged += new System.EventHandler(this.dgvPcqList_SelectionChanged);
            this.dgvPcqList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPcqList_KeyDown);
            // 
            // tabCtlPcq
            // 
            this.tabCtlPcq.Controls.Add(this.TABMANAGE);
            this.tabCtlPcq.Controls.Add(this.TABTECHNICAL);
            this.tabCtlPcq.Controls.Add(this.TABQUERY);
            this.tabCtlPcq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlPcq.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabCtlPcq.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.tabCtlPcq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabCtlPcq.ItemSize = new System.Drawing.Size(100, 40);
            this.tabCtlPcq.Location = new System.Drawing.Point(383, 0);
            this.tabCtlPcq.Name = "tabCtlPcq";
            this.tabCtlPcq.SelectedIndex = 0;
            this.tabCtlPcq.Size = new System.Drawing.Size(359, 423);
            this.tabCtlPcq.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCtlPcq.TabIndex = 1;
            this.tabCtlPcq.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabCtlPcq_DrawItem);
            this.tabCtlPcq.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabCtlPcq_MouseDown);
            // 
            // TABMANAGE
            // 
            this.TABMANAGE.Controls.Add(this.lblY);
            this.TABMANAGE.Controls.Add(this.cmdSave);
            this.TABMANAGE.Controls.Add(this.cmdCancel);
            this.TABMANAGE.Controls.Add(this.cmdNew);
            this.TABMANAGE.Controls.Add(this.cmdDelete);
            this.TABMANAGE.Controls.Add(this.cmbStatus);
            this.TABMANAGE.Controls.Add(this.cmbFlag);
            this.TABMANAGE.Controls.Add(this.txtMoney);
            this.TABMANAGE.Controls.Add(this.txtName);
            this.TABMANAGE.Controls.Add(this.txtCode);
            this.TABMANAGE.Controls.Add(this.lblStatus);
            this.TABMANAGE.Controls.Add(this.lblFlag);
            this.TABMANAGE.Controls.Add(this.lblMoney);
            this.TABMANAGE.Controls.Add(this.lblName);
            this.TABMANAGE.Controls.Add(this.lblCode);
            this.TABMANAGE.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TABMANAGE.Location = new System.Drawing.Point(4, 44);
            this.TABMANAGE.Name = "TABMANAGE";
            this.TABMANAGE.Padding = new System.Windows.Forms.Padding(3);
            this.TABMANAGE.Size = new System.Drawing.Size(351, 375);
            this.TABMANAGE.TabIndex = 0;
            this.TABMANAGE.Text = "限额维护";
            this.TABMANAGE.UseVisualStyleBackColor = true;
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.Location = new System.Drawing.Point(211, 209);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(77, 14);
            this.lblY.TabIndex = 35;
            this.lblY.Text = "(单位：元)";
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdSave.FlatAppearance.BorderSize = 0;
            this.cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSave.Location = new System.Drawing.Point(61, 314);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(84, 35);
            this.cmdSave.TabIndex = 27;
            this.cmdSave.Text = "保存(&S)";
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            this.cmdSave.Paint += new System.Windows.Forms.PaintEventHandler(this.cmdSave_Paint);
            this.cmdSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSave_KeyDown);
            this.cmdSave.MouseEnter += new System.EventHandler(this.cmdSave_MouseEnter);
            this.cmdSave.MouseLeave += new System.EventHandler(this.cmdSave_MouseLeave);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdCancel.FlatAppearance.BorderSize = 0;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancel.Location = new System.Drawing.Point(188, 314);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(84, 35);
            this.cmdCancel.TabIndex = 34;
            this.cmdCancel.Text = "取消(&C)";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            this.cmdCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.cmdCancel_Paint);
            this.cmdCancel.MouseEnter += new System.EventHandler(this.cmdCancel_MouseEnter);
            this.cmdCancel.MouseLeave += new System.EventHandler(this.cmdCancel_MouseLeave);
            // 
            // cmdNew
            // 
            this.cmdNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdNew.FlatAppearance.BorderSize = 0;
            this.cmdNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNew.Location = new System.Drawing.Point(61, 263);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(84, 35);
            this.cmdNew.TabIndex = 32;
            this.cmdNew.Text = "新增(&N)";
            this.cmdNew.UseVisualStyleBackColor = false;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            this.cmdNew.Paint += new System.Windows.Forms.PaintEventHandler(this.cmdNew_Paint);
            this.cmdNew.MouseEnter += new System.EventHandler(this.cmdNew_MouseEnter);
            this.cmdNew.MouseLeave += new System.EventHandler(this.cmdNew_MouseLeave);
            // 
            // cmdDelete
            // 
            this.cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdDelete.FlatAppearance.BorderSize = 0;
            this.cmdDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelete.Location = new System.Drawing.Point(188, 263);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(84, 35);
            this.cmdDelete.TabIndex = 33;
            this.cmdDelete.Text = "删除(&D)";
            this.cmdDelete.UseVisualStyleBackColor = false;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            this.cmdDelete.Paint += new System.Windows.Forms.PaintEventHandler(this.cmdDelete_Paint);
            this.cmdDelete.MouseEnter += new System.EventHandler(this.cmdDelete_MouseEnter);
            this.cmdDelete.MouseLeave += new System.EventHandler(this.cmdDelete_MouseLeave);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "停用",
            "启用"});
            this.cmbStatus.Location = new System.Drawing.Point(138, 170);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(150, 24);
            this.cmbStatus.TabIndex = 26;
            this.cmbStatus.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbStatus_DrawItem);
            this.cmbStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // cmbFlag
            // 
            this.cmbFlag.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlag.FormattingEnabled = true;
            this.cmbFlag.Items.AddRange(new object[] {
            "区公费",
            "费别"});
            this.cmbFlag.Location = new System.Drawing.Point(138, 130);
            this.cmbFlag.Name = "cmbFlag";
            this.cmbFlag.Size = new System.Drawing.Size(150, 24);
            this.cmbFlag.TabIndex = 25;
            this.cmbFlag.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbFlag_DrawItem);
            this.cmbFlag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // txtMoney
            // 
            this.txtMoney.Location = new System.Drawing.Point(138, 204);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(67, 23);
            this.txtMoney.TabIndex = 24;
            this.txtMoney.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.txtMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(138, 90);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 23);
            this.txtName.TabIndex = 23;
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(138, 50);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(150, 23);
            this.txtCode.TabIndex = 22;
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(58, 175);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(77, 14);
            this.lblStatus.TabIndex = 21;
            this.lblStatus.Text = "限额状态：";
            // 
            // lblFlag
            // 
            this.lblFlag.AutoSize = true;
            this.lblFlag.Location = new System.Drawing.Point(58, 135);
            this.lblFlag.Name = "lblFlag";
            this.lblFlag.Size = new System.Drawing.Size(77, 14);
            this.lblFlag.TabIndex = 20;
            this.lblFlag.Text = "限额类型：";
            // 
            // lblMoney
            // 
            this.lblMoney.AutoSize = true;
            this.lblMoney.Location = new System.Drawing.Point(58, 209);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(77, 14);
            this.lblMoney.TabIndex = 19;
            this.lblMoney.Text = "金额上限：";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(58, 95);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(77, 14);
            this.lblName.TabIndex = 18;
            this.lblName.Text = "区域名称：";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(58, 55);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(77, 14);
            this.lblCode.TabIndex = 17;
            this.lblCode.Text = "项目编号：";
            // 
            // TABTECHNICAL
            // 
            this.TABTECHNICAL.Controls.Add(this.m_dgvTechnical);
            this.TABTECHNICAL.Controls.Add(this.panel1);
            this.TABTECHNICAL.Font = new System.Drawing.Font("宋体", 10.5F);
            this.TABTECHNICAL.Location = new System.Drawing.Point(4, 44);
            this.TABTECHNICAL.Name = "TABTECHNICAL";
            this.TABTECHNICAL.Size = new System.Drawing.Size(351, 375);
            this.TABTECHNICAL.TabIndex = 2;
            this.TABTECHNICAL.Text = "职称限额设定";
            this.TABTECHNICAL.UseVisualStyleBackColor = true;
            // 
            // m_dgvTechnical
            // 
            this.m_dgvTechnical.AllowUserToAddRows = false;
            this.m_dgvTechnical.AllowUserToDeleteRows = false;
            this.m_dgvTechnical.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvTechnical.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvTechnical.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvTechnical.ColumnHeadersHeight = 25;
            this.m_dgvTechnical.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTech_ZC,
            this.colTech_YE});
            this.m_dgvTechnical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvTechnical.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvTechnical.Location = new System.Drawing.Point(0, 0);
            this.m_dgvTechnical.MultiSelect = false;
            this.m_dgvTechnical.Name = "m_dgvTechnical";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvTechnical.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvTechnical.RowHeadersVisible = false;
            this.m_dgvTechnical.RowTemplate.Height = 23;
            this.m_dgvTechnical.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dgvTechnical.Size = new System.Drawing.Size(351, 328);
            this.m_dgvTechnical.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 328);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(351, 47);
            this.panel1.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnSave.Location = new System.Drawing.Point(241, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 33);
            this.btnSave.TabIndex = 28;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // TABQUERY
            // 
            this.TABQUERY.Controls.Add(this.label1);
            this.TABQUERY.Controls.Add(this.cmdShowAll);
            this.TABQUERY.Controls.Add(this.cmdQuery);
            this.TABQUERY.Controls.Add(this.cmbStatusQ);
            this.TABQUERY.Controls.Add(this.cmbFalgQ);
            this.TABQUERY.Controls.Add(this.cmbEqualQ);
            this.TABQUERY.Controls.Add(this.txtMoneyQ);
            this.TABQUERY.Controls.Add(this.txtNameQ);
            this.TABQUERY.Controls.Add(this.txtCodeQ);
            this.TABQUERY.Controls.Add(this.chkStatusQ);
            this.TABQUERY.Controls.Add(this.chkFlagQ);
            this.TABQUERY.Controls.Add(this.chkMoneyQ);
            this.TABQUERY.Controls.Add(this.chkNameQ);
            this.TABQUERY.Controls.Add(this.chkCodeQ);
            this.TABQUERY.Font = new System.Drawing.Font("宋体", 10.5F);
            this.TABQUERY.Location = new System.Drawing.Point(4, 44);
            this.TABQUERY.Name = "TABQUERY";
            this.TABQUERY.Padding = new System.Windows.Forms.Padding(3);
            this.TABQUERY.Size = new System.Drawing.Size(351, 375);
            this.TABQUERY.TabIndex = 1;
            this.TABQUERY.Text = "限额检索";
            this.TABQUERY.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(262, 135);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 62;
            this.label1.Text = "元";
            // 
            // cmdShowAll
            // 
            this.cmdShowAll.BackColor = System.Drawing.Color.White;
            this.cmdShowAll.FlatAppearance.BorderSize = 0;
            this.cmdShowAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdShowAll.Location = new System.Drawing.Point(61, 263);
            this.cmdShowAll.Name = "cmdShowAll";
            this.cmdShowAll.Size = new System.Drawing.Size(84, 35);
            this.cmdShowAll.TabIndex = 46;
            this.cmdShowAll.Text = "全部(&A)";
            this.cmdShowAll.UseVisualStyleBackColor = false;
            this.cmdShowAll.Click += new System.EventHandler(this.cmdShowAll_Click);
            this.cmdShowAll.Paint += new System.Windows.Forms.PaintEventHandler(this.cmdShowAll_Paint);
            this.cmdShowAll.MouseEnter += new System.EventHandler(this.cmdShowAll_MouseEnter);
            this.cmdShowAll.MouseLeave += new System.EventHandler(this.cmdShowAll_MouseLeave);
            // 
            // cmdQuery
            // 
            this.cmdQuery.BackColor = System.Drawing.Color.White;
            this.cmdQuery.FlatAppearance.BorderSize = 0;
            this.cmdQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdQuery.Location = new System.Drawing.Point(188, 263);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(84, 35);
            this.cmdQuery.TabIndex = 61;
            this.cmdQuery.Text = "检索(&Q)";
            this.cmdQuery.UseVisualStyleBackColor = false;
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            this.cmdQuery.Paint += new System.Windows.Forms.PaintEventHandler(this.cmdQuery_Paint);
            this.cmdQuery.MouseEnter += new System.EventHandler(this.cmdQuery_MouseEnter);
            this.cmdQuery.MouseLeave += new System.EventHandler(this.cmdQuery_MouseLeave);
            // 
            // cmbStatusQ
            // 
            this.cmbStatusQ.BackColor = System.Drawing.Color.White;
            this.cmbStatusQ.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStatusQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatusQ.Enabled = false;
            this.cmbStatusQ.FormattingEnabled = true;
            this.cmbStatusQ.Items.AddRange(new object[] {
            "停用",
            "启用"});
            this.cmbStatusQ.Location = new System.Drawing.Point(138, 210);
            this.cmbStatusQ.Name = "cmbStatusQ";
            this.cmbStatusQ.Size = new System.Drawing.Size(150, 24);
            this.cmbStatusQ.TabIndex = 60;
            this.cmbStatusQ.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbStatusQ_DrawItem);
            this.cmbStatusQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // cmbFalgQ
            // 
            this.cmbFalgQ.BackColor = System.Drawing.Color.White;
            this.cmbFalgQ.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFalgQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFalgQ.Enabled = false;
            this.cmbFalgQ.FormattingEnabled = true;
            this.cmbFalgQ.Items.AddRange(new object[] {
            "区公费",
            "费别"});
            this.cmbFalgQ.Location = new System.Drawing.Point(138, 170);
            this.cmbFalgQ.Name = "cmbFalgQ";
            this.cmbFalgQ.Size = new System.Drawing.Size(150, 24);
            this.cmbFalgQ.TabIndex = 58;
            this.cmbFalgQ.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbFalgQ_DrawItem);
            this.cmbFalgQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // cmbEqualQ
            // 
            this.cmbEqualQ.BackColor = System.Drawing.Color.White;
            this.cmbEqualQ.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEqualQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEqualQ.Enabled = false;
            this.cmbEqualQ.FormattingEnabled = true;
            this.cmbEqualQ.Items.AddRange(new object[] {
            "<",
            "<=",
            "=",
            ">",
            ">="});
            this.cmbEqualQ.Location = new System.Drawing.Point(138, 130);
            this.cmbEqualQ.Name = "cmbEqualQ";
            this.cmbEqualQ.Size = new System.Drawing.Size(45, 24);
            this.cmbEqualQ.TabIndex = 55;
            this.cmbEqualQ.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbEqualQ_DrawItem);
            this.cmbEqualQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // txtMoneyQ
            // 
            this.txtMoneyQ.BackColor = System.Drawing.Color.White;
            this.txtMoneyQ.Location = new System.Drawing.Point(188, 130);
            this.txtMoneyQ.Name = "txtMoneyQ";
            this.txtMoneyQ.ReadOnly = true;
            this.txtMoneyQ.Size = new System.Drawing.Size(68, 23);
            this.txtMoneyQ.TabIndex = 56;
            this.txtMoneyQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.txtMoneyQ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // txtNameQ
            // 
            this.txtNameQ.BackColor = System.Drawing.Color.White;
            this.txtNameQ.Location = new System.Drawing.Point(138, 90);
            this.txtNameQ.Name = "txtNameQ";
            this.txtNameQ.ReadOnly = true;
            this.txtNameQ.Size = new System.Drawing.Size(150, 23);
            this.txtNameQ.TabIndex = 53;
            this.txtNameQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // txtCodeQ
            // 
            this.txtCodeQ.BackColor = System.Drawing.Color.White;
            this.txtCodeQ.Location = new System.Drawing.Point(138, 50);
            this.txtCodeQ.Name = "txtCodeQ";
            this.txtCodeQ.ReadOnly = true;
            this.txtCodeQ.Size = new System.Drawing.Size(150, 23);
            this.txtCodeQ.TabIndex = 51;
            this.txtCodeQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            this.txtCodeQ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // chkStatusQ
            // 
            this.chkStatusQ.AutoSize = true;
            this.chkStatusQ.Location = new System.Drawing.Point(41, 213);
            this.chkStatusQ.Name = "chkStatusQ";
            this.chkStatusQ.Size = new System.Drawing.Size(96, 18);
            this.chkStatusQ.TabIndex = 59;
            this.chkStatusQ.Text = "限额状态：";
            this.chkStatusQ.UseVisualStyleBackColor = true;
            this.chkStatusQ.Click += new System.EventHandler(this.chkStatusQ_Click);
            this.chkStatusQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkBox_KeyDown);
            // 
            // chkFlagQ
            // 
            this.chkFlagQ.AutoSize = true;
            this.chkFlagQ.Location = new System.Drawing.Point(41, 173);
            this.chkFlagQ.Name = "chkFlagQ";
            this.chkFlagQ.Size = new System.Drawing.Size(96, 18);
            this.chkFlagQ.TabIndex = 57;
            this.chkFlagQ.Text = "限额类型：";
            this.chkFlagQ.UseVisualStyleBackColor = true;
            this.chkFlagQ.Click += new System.EventHandler(this.chkFlagQ_Click);
            this.chkFlagQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkBox_KeyDown);
            // 
            // chkMoneyQ
            // 
            this.chkMoneyQ.AutoSize = true;
            this.chkMoneyQ.Location = new System.Drawing.Point(41, 133);
            this.chkMoneyQ.Name = "chkMoneyQ";
            this.chkMoneyQ.Size = new System.Drawing.Size(96, 18);
            this.chkMoneyQ.TabIndex = 54;
            this.chkMoneyQ.Text = "金额上限：";
            this.chkMoneyQ.UseVisualStyleBackColor = true;
            this.chkMoneyQ.Click += new System.EventHandler(this.chkMoneyQ_Click);
            this.chkMoneyQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkBox_KeyDown);
            // 
            // chkNameQ
            // 
            this.chkNameQ.AutoSize = true;
            this.chkNameQ.Location = new System.Drawing.Point(41, 93);
            this.chkNameQ.Name = "chkNameQ";
            this.chkNameQ.Size = new System.Drawing.Size(96, 18);
            this.chkNameQ.TabIndex = 52;
            this.chkNameQ.Text = "区域名称：";
            this.chkNameQ.UseVisualStyleBackColor = true;
            this.chkNameQ.Click += new System.EventHandler(this.chkNameQ_Click);
            this.chkNameQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkBox_KeyDown);
            // 
            // chkCodeQ
            // 
            this.chkCodeQ.AutoSize = true;
            this.chkCodeQ.Location = new System.Drawing.Point(41, 53);
            this.chkCodeQ.Name = "chkCodeQ";
            this.chkCodeQ.Size = new System.Drawing.Size(96, 18);
            this.chkCodeQ.TabIndex = 50;
            this.chkCodeQ.Text = "项目编号：";
            this.chkCodeQ.UseVisualStyleBackColor = true;
            this.chkCodeQ.Click += new System.EventHandler(this.chkCodeQ_Click);
            this.chkCodeQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkBox_KeyDown);
            // 
            // colCode
            // 
            this.colCode.HeaderText = "编号";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCode.Width = 66;
            // 
            // colName
            // 
            this.colName.HeaderText = "区名";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMoney
            // 
            this.colMoney.HeaderText = "限额";
            this.colMoney.Name = "colMoney";
            this.colMoney.ReadOnly = true;
            this.colMoney.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMoney.Width = 66;
            // 
            // colFlag
            // 
            this.colFlag.HeaderText = "类型";
            this.colFlag.Name = "colFlag";
            this.colFlag.ReadOnly = true;
            this.colFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFlag.Width = 74;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStatus.Width = 74;
            // 
            // colTech_ZC
            // 
            this.colTech_ZC.HeaderText = "职称";
            this.colTech_ZC.Name = "colTech_ZC";
            this.colTech_ZC.ReadOnly = true;
            this.colTech_ZC.Width = 170;
            // 
            // colTech_YE
            // 
            this.colTech_YE.HeaderText = "限额(单位：元)";
            this.colTech_YE.Name = "colTech_YE";
            this.colTech_YE.Width = 170;
            // 
            // frmProChargesQuota
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 423);
            this.Controls.Add(this.tabCtlPcq);
            this.Controls.Add(this.dgvPcqList);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "frmProChargesQuota";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "限额维护";
            this.Load += new System.EventHandler(this.frmPcq_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPcqList)).EndInit();
            this.tabCtlPcq.ResumeLayout(false);
            this.TABMANAGE.ResumeLayout(false);
            this.TABMANAGE.PerformLayout();
            this.TABTECHNICAL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvTechnical)).EndInit();
            this.panel1.ResumeLayout(false);
            this.TABQUERY.ResumeLayout(false);
            this.TABQUERY.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// 数据网格
        /// </summary>
        internal System.Windows.Forms.DataGridView dgvPcqList;
        /// <summary>
        /// 限额状态组合框
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbStatus;
        /// <summary>
        /// 限额类型组合框
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbFlag;
        /// <summary>
        /// 限额文本框
        /// </summary>
        internal System.Windows.Forms.TextBox txtMoney;
        /// <summary>
        /// 区域名称文本框
        /// </summary>
        internal System.Windows.Forms.TextBox txtName;
        /// <summary>
        /// 项目编号文本框
        /// </summary>
        internal System.Windows.Forms.TextBox txtCode;
        /// <summary>
        /// 限额状态标签
        /// </summary>
        private System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// 限额类型标签
        /// </summary>
        private System.Windows.Forms.Label lblFlag;
        /// <summary>
        /// 区域名称标签
        /// </summary>
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// 项目代码标签
        /// </summary>
        private System.Windows.Forms.Label lblCode;
        /// <summary>
        /// 限额检索复选框
        /// </summary>
        internal System.Windows.Forms.CheckBox chkMoneyQ;
        /// <summary>
        /// 区域名称检索复选框
        /// </summary>
        internal System.Windows.Forms.CheckBox chkNameQ;
        /// <summary>
        /// 项目检索复选框
        /// </summary>
        internal System.Windows.Forms.CheckBox chkCodeQ;
        /// <summary>
        /// 检索判定符组合框
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbEqualQ;
        /// <summary>
        /// 限额检索文本框
        /// </summary>
        internal System.Windows.Forms.TextBox txtMoneyQ;
        /// <summary>
        /// 名称检索文本框
        /// </summary>
        internal System.Windows.Forms.TextBox txtNameQ;
        /// <summary>
        /// 项目代码检索文本框
        /// </summary>
        internal System.Windows.Forms.TextBox txtCodeQ;
        /// <summary>
        /// 状态检索复选框
        /// </summary>
        internal System.Windows.Forms.CheckBox chkStatusQ;
        /// <summary>
        /// 类型检索复选框
        /// </summary>
        internal System.Windows.Forms.CheckBox chkFlagQ;
        /// <summary>
        /// 状态检索组合框
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbStatusQ;
        /// <summary>
        /// 类型检索组合框
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbFalgQ;
        /// <summary>
        /// 保存按钮
        /// </summary>
        internal System.Windows.Forms.Button cmdSave;
        /// <summary>
        /// 取消按钮
        /// </summary>
        internal System.Windows.Forms.Button cmdCancel;
        /// <summary>
        /// 新增按钮
        /// </summary>
        internal System.Windows.Forms.Button cmdNew;
        /// <summary>
        /// 删除按钮
        /// </summary>
        internal System.Windows.Forms.Button cmdDelete;
        /// <summary>
        /// 全部按钮
        /// </summary>
        internal System.Windows.Forms.Button cmdShowAll;
        /// <summary>
        /// 检索按钮
        /// </summary>
        internal System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblMoney;
        internal System.Windows.Forms.Label lblY;
        internal System.Windows.Forms.TabControl tabCtlPcq;
        internal System.Windows.Forms.TabPage TABMANAGE;
        internal System.Windows.Forms.TabPage TABQUERY;
        internal System.Windows.Forms.TabPage TABTECHNICAL;
        internal System.Windows.Forms.DataGridView m_dgvTechnical;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTech_ZC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTech_YE;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Button btnSave;
    }
}
