using System.Windows.Forms;
namespace jalmeDor.Med.Base.Gui
{
    partial class frmAlias
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlias));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdFind = new System.Windows.Forms.Button();
            this.cmdShowAll = new System.Windows.Forms.Button();
            this.txtMKey = new System.Windows.Forms.TextBox();
            this.cmbMKey = new System.Windows.Forms.ComboBox();
            this.dtgMedicineList = new System.Windows.Forms.DataGridView();
            this.ColumnMedicineId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMedicineCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMedicineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMPyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMWbCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMCommName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMEngName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.dtgAliasList = new System.Windows.Forms.DataGridView();
            this.ColumnAliasId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAliasCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAliasName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnWbCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUserCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOpCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAliFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productorid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.medspec_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifstop_int = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRINTNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRINTFLAG_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbAlias = new System.Windows.Forms.GroupBox();
            this.m_txtPrintName = new System.Windows.Forms.TextBox();
            this.m_cbkPrintFlag = new System.Windows.Forms.CheckBox();
            this.m_txtFlagName = new System.Windows.Forms.TextBox();
            this.lblNameFlag = new System.Windows.Forms.Label();
            this.m_txtSpec = new System.Windows.Forms.TextBox();
            this.m_txtProductor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblProductor = new System.Windows.Forms.Label();
            this.gpAliasManage = new System.Windows.Forms.GroupBox();
            this.m_lblNotice = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmbAKey = new System.Windows.Forms.ComboBox();
            this.txtAKey = new System.Windows.Forms.TextBox();
            this.cmbFlag = new System.Windows.Forms.ComboBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.txtOpCode = new System.Windows.Forms.TextBox();
            this.txtUserCode = new System.Windows.Forms.TextBox();
            this.txtWbCode = new System.Windows.Forms.TextBox();
            this.txtPyCode = new System.Windows.Forms.TextBox();
            this.txtAliasName = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblFlag = new System.Windows.Forms.Label();
            this.lblOpCode = new System.Windows.Forms.Label();
            this.lblUserCode = new System.Windows.Forms.Label();
            this.lblWbCode = new System.Windows.Forms.Label();
            this.lblPyCode = new System.Windows.Forms.Label();
            this.lblAliasName = new System.Windows.Forms.Label();
            this.txtAliasCode = new System.Windows.Forms.TextBox();
            this.lblAliasCode = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMedicineList)).BeginInit();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAliasList)).BeginInit();
            this.grbAlias.SuspendLayout();
            this.gpAliasManage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 673);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "药品检索";
            // 
            // cmdFind
            // 
            this.cmdFind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdFind.Location = new System.Drawing.Point(275, 10);
            this.cmdFind.Name = "cmdFind";
            this.cmdFind.Size = new System.Drawing.Size(65, 27);
            this.cmdFind.TabIndex = 16;
            this.cmdFind.Text = "查找(&F)";
            this.cmdFind.UseVisualStyleBackColor = false;
            this.cmdFind.Click += new System.EventHandler(this.cmdFind_Click);
            // 
            // cmdShowAll
            // 
            this.cmdShowAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdShowAll.Location = new System.Drawing.Point(6, 10);
            this.cmdShowAll.Name = "cmdShowAll";
            this.cmdShowAll.Size = new System.Drawing.Size(65, 27);
            this.cmdShowAll.TabIndex = 17;
            this.cmdShowAll.Text = "全部(&A)";
            this.cmdShowAll.UseVisualStyleBackColor = false;
            this.cmdShowAll.Click += new System.EventHandler(this.cmdShowAll_Click);
            // 
            // txtMKey
            // 
            this.txtMKey.Location = new System.Drawing.Point(169, 13);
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
            "药品编码",
            "药品名称",
            "拼音码",
            "五笔码",
            "常用名称",
            "英文名称"});
            this.cmbMKey.Location = new System.Drawing.Point(76, 13);
            this.cmbMKey.Name = "cmbMKey";
            this.cmbMKey.Size = new System.Drawing.Size(87, 22);
            this.cmbMKey.TabIndex = 14;
            // 
            // dtgMedicineList
            // 
            this.dtgMedicineList.AllowUserToAddRows = false;
            this.dtgMedicineList.AllowUserToDeleteRows = false;
            this.dtgMedicineList.AllowUserToResizeRows = false;
            this.dtgMedicineList.BackgroundColor = System.Drawing.Color.White;
            this.dtgMedicineList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgMedicineList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMedicineId,
            this.ColumnMedicineCode,
            this.ColumnMedicineName,
            this.ColumnMPyCode,
            this.ColumnMWbCode,
            this.ColumnMCommName,
            this.ColumnMEngName});
            this.dtgMedicineList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgMedicineList.Location = new System.Drawing.Point(0, 0);
            this.dtgMedicineList.MultiSelect = false;
            this.dtgMedicineList.Name = "dtgMedicineList";
            this.dtgMedicineList.RowHeadersWidth = 22;
            this.dtgMedicineList.RowTemplate.Height = 23;
            this.dtgMedicineList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgMedicineList.Size = new System.Drawing.Size(342, 602);
            this.dtgMedicineList.TabIndex = 13;
            this.dtgMedicineList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgMedicineList_CellMouseClick);
            // 
            // ColumnMedicineId
            // 
            this.ColumnMedicineId.HeaderText = "药品ID";
            this.ColumnMedicineId.Name = "ColumnMedicineId";
            this.ColumnMedicineId.ReadOnly = true;
            this.ColumnMedicineId.Visible = false;
            this.ColumnMedicineId.Width = 80;
            // 
            // ColumnMedicineCode
            // 
            this.ColumnMedicineCode.FillWeight = 80F;
            this.ColumnMedicineCode.HeaderText = "药品编码";
            this.ColumnMedicineCode.Name = "ColumnMedicineCode";
            this.ColumnMedicineCode.ReadOnly = true;
            this.ColumnMedicineCode.Width = 90;
            // 
            // ColumnMedicineName
            // 
            this.ColumnMedicineName.HeaderText = "药品名称";
            this.ColumnMedicineName.Name = "ColumnMedicineName";
            this.ColumnMedicineName.ReadOnly = true;
            this.ColumnMedicineName.Width = 110;
            // 
            // ColumnMPyCode
            // 
            this.ColumnMPyCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnMPyCode.HeaderText = "拼音码";
            this.ColumnMPyCode.Name = "ColumnMPyCode";
            this.ColumnMPyCode.ReadOnly = true;
            this.ColumnMPyCode.Visible = false;
            // 
            // ColumnMWbCode
            // 
            this.ColumnMWbCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnMWbCode.HeaderText = "五笔码";
            this.ColumnMWbCode.Name = "ColumnMWbCode";
            this.ColumnMWbCode.ReadOnly = true;
            this.ColumnMWbCode.Visible = false;
            // 
            // ColumnMCommName
            // 
            this.ColumnMCommName.HeaderText = "常用名称";
            this.ColumnMCommName.Name = "ColumnMCommName";
            this.ColumnMCommName.ReadOnly = true;
            this.ColumnMCommName.Width = 110;
            // 
            // ColumnMEngName
            // 
            this.ColumnMEngName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnMEngName.HeaderText = "英文名称";
            this.ColumnMEngName.Name = "ColumnMEngName";
            this.ColumnMEngName.ReadOnly = true;
            this.ColumnMEngName.Visible = false;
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
            this.dtgAliasList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAliasList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnAliasId,
            this.ColumnAliasCode,
            this.ColumnAliasName,
            this.ColumnPyCode,
            this.ColumnWbCode,
            this.ColumnUserCode,
            this.ColumnOpCode,
            this.ColumnFlag,
            this.ColumnStatus,
            this.ColumnAliFlag,
            this.productorid_chr,
            this.medspec_vchr,
            this.ifstop_int,
            this.PRINTNAME_VCHR,
            this.PRINTFLAG_INT});
            this.dtgAliasList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgAliasList.Location = new System.Drawing.Point(0, 248);
            this.dtgAliasList.MultiSelect = false;
            this.dtgAliasList.Name = "dtgAliasList";
            this.dtgAliasList.ReadOnly = true;
            this.dtgAliasList.RowHeadersWidth = 22;
            this.dtgAliasList.RowTemplate.Height = 23;
            this.dtgAliasList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgAliasList.Size = new System.Drawing.Size(673, 425);
            this.dtgAliasList.TabIndex = 23;
            this.dtgAliasList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgAliasList_CellMouseClick);
            this.dtgAliasList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dtgAliasList_RowsAdded);
            this.dtgAliasList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dtgAliasList_RowsRemoved);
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
            this.ColumnAliasCode.Width = 88;
            // 
            // ColumnAliasName
            // 
            this.ColumnAliasName.HeaderText = "药品别名";
            this.ColumnAliasName.Name = "ColumnAliasName";
            this.ColumnAliasName.ReadOnly = true;
            this.ColumnAliasName.Width = 88;
            // 
            // ColumnPyCode
            // 
            this.ColumnPyCode.HeaderText = "拼音码";
            this.ColumnPyCode.Name = "ColumnPyCode";
            this.ColumnPyCode.ReadOnly = true;
            // 
            // ColumnWbCode
            // 
            this.ColumnWbCode.HeaderText = "五笔码";
            this.ColumnWbCode.Name = "ColumnWbCode";
            this.ColumnWbCode.ReadOnly = true;
            // 
            // ColumnUserCode
            // 
            this.ColumnUserCode.HeaderText = "自定义码";
            this.ColumnUserCode.Name = "ColumnUserCode";
            this.ColumnUserCode.ReadOnly = true;
            // 
            // ColumnOpCode
            // 
            this.ColumnOpCode.HeaderText = "门诊收费码";
            this.ColumnOpCode.Name = "ColumnOpCode";
            this.ColumnOpCode.ReadOnly = true;
            this.ColumnOpCode.Width = 110;
            // 
            // ColumnFlag
            // 
            this.ColumnFlag.HeaderText = "项目类型";
            this.ColumnFlag.Name = "ColumnFlag";
            this.ColumnFlag.ReadOnly = true;
            this.ColumnFlag.Width = 90;
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.HeaderText = "状态";
            this.ColumnStatus.Name = "ColumnStatus";
            this.ColumnStatus.ReadOnly = true;
            this.ColumnStatus.Width = 60;
            // 
            // ColumnAliFlag
            // 
            this.ColumnAliFlag.HeaderText = "ColumnAliFlag";
            this.ColumnAliFlag.Name = "ColumnAliFlag";
            this.ColumnAliFlag.ReadOnly = true;
            this.ColumnAliFlag.Visible = false;
            // 
            // productorid_chr
            // 
            this.productorid_chr.HeaderText = "生产厂家";
            this.productorid_chr.Name = "productorid_chr";
            this.productorid_chr.ReadOnly = true;
            this.productorid_chr.Visible = false;
            // 
            // medspec_vchr
            // 
            this.medspec_vchr.DataPropertyName = "medspec_vchr";
            this.medspec_vchr.HeaderText = "规格";
            this.medspec_vchr.Name = "medspec_vchr";
            this.medspec_vchr.ReadOnly = true;
            this.medspec_vchr.Visible = false;
            // 
            // ifstop_int
            // 
            this.ifstop_int.DataPropertyName = "ifstop_int";
            this.ifstop_int.HeaderText = "ifstop_int";
            this.ifstop_int.Name = "ifstop_int";
            this.ifstop_int.ReadOnly = true;
            this.ifstop_int.Visible = false;
            // 
            // PRINTNAME_VCHR
            // 
            this.PRINTNAME_VCHR.DataPropertyName = "PRINTNAME_VCHR";
            this.PRINTNAME_VCHR.HeaderText = "打印名称";
            this.PRINTNAME_VCHR.Name = "PRINTNAME_VCHR";
            this.PRINTNAME_VCHR.ReadOnly = true;
            // 
            // PRINTFLAG_INT
            // 
            this.PRINTFLAG_INT.DataPropertyName = "PRINTFLAG_INT";
            this.PRINTFLAG_INT.HeaderText = "PRINTFLAG_INT";
            this.PRINTFLAG_INT.Name = "PRINTFLAG_INT";
            this.PRINTFLAG_INT.ReadOnly = true;
            this.PRINTFLAG_INT.Visible = false;
            // 
            // grbAlias
            // 
            this.grbAlias.Controls.Add(this.m_txtPrintName);
            this.grbAlias.Controls.Add(this.m_cbkPrintFlag);
            this.grbAlias.Controls.Add(this.m_txtFlagName);
            this.grbAlias.Controls.Add(this.lblNameFlag);
            this.grbAlias.Controls.Add(this.m_txtSpec);
            this.grbAlias.Controls.Add(this.m_txtProductor);
            this.grbAlias.Controls.Add(this.label2);
            this.grbAlias.Controls.Add(this.label1);
            this.grbAlias.Controls.Add(this.lblProductor);
            this.grbAlias.Controls.Add(this.gpAliasManage);
            this.grbAlias.Controls.Add(this.cmbFlag);
            this.grbAlias.Controls.Add(this.cmbStatus);
            this.grbAlias.Controls.Add(this.txtOpCode);
            this.grbAlias.Controls.Add(this.txtUserCode);
            this.grbAlias.Controls.Add(this.txtWbCode);
            this.grbAlias.Controls.Add(this.txtPyCode);
            this.grbAlias.Controls.Add(this.txtAliasName);
            this.grbAlias.Controls.Add(this.lblStatus);
            this.grbAlias.Controls.Add(this.lblFlag);
            this.grbAlias.Controls.Add(this.lblOpCode);
            this.grbAlias.Controls.Add(this.lblUserCode);
            this.grbAlias.Controls.Add(this.lblWbCode);
            this.grbAlias.Controls.Add(this.lblPyCode);
            this.grbAlias.Controls.Add(this.lblAliasName);
            this.grbAlias.Controls.Add(this.txtAliasCode);
            this.grbAlias.Controls.Add(this.lblAliasCode);
            this.grbAlias.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbAlias.Font = new System.Drawing.Font("宋体", 10.5F);
            this.grbAlias.Location = new System.Drawing.Point(0, 0);
            this.grbAlias.Name = "grbAlias";
            this.grbAlias.Size = new System.Drawing.Size(673, 248);
            this.grbAlias.TabIndex = 1;
            this.grbAlias.TabStop = false;
            this.grbAlias.Text = "药品别名信息(当前药品：)";
            // 
            // m_txtPrintName
            // 
            this.m_txtPrintName.Location = new System.Drawing.Point(317, 148);
            this.m_txtPrintName.MaxLength = 100;
            this.m_txtPrintName.Name = "m_txtPrintName";
            this.m_txtPrintName.Size = new System.Drawing.Size(334, 23);
            this.m_txtPrintName.TabIndex = 1;
            this.m_txtPrintName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAliasName_KeyDown);
            this.m_txtPrintName.Leave += new System.EventHandler(this.txtAliasName_Leave);
            // 
            // m_cbkPrintFlag
            // 
            this.m_cbkPrintFlag.AutoSize = true;
            this.m_cbkPrintFlag.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.m_cbkPrintFlag.Location = new System.Drawing.Point(62, 148);
            this.m_cbkPrintFlag.Name = "m_cbkPrintFlag";
            this.m_cbkPrintFlag.Size = new System.Drawing.Size(180, 18);
            this.m_cbkPrintFlag.TabIndex = 48;
            this.m_cbkPrintFlag.Text = "特定表单默认打印标识：";
            this.m_cbkPrintFlag.UseVisualStyleBackColor = true;
            this.m_cbkPrintFlag.CheckedChanged += new System.EventHandler(this.m_cbkPrintFlag_CheckedChanged);
            // 
            // m_txtFlagName
            // 
            this.m_txtFlagName.Location = new System.Drawing.Point(531, 115);
            this.m_txtFlagName.Name = "m_txtFlagName";
            this.m_txtFlagName.ReadOnly = true;
            this.m_txtFlagName.Size = new System.Drawing.Size(120, 23);
            this.m_txtFlagName.TabIndex = 10;
            this.m_txtFlagName.TextChanged += new System.EventHandler(this.m_txtFlagName_TextChanged);
            // 
            // lblNameFlag
            // 
            this.lblNameFlag.AutoSize = true;
            this.lblNameFlag.Location = new System.Drawing.Point(455, 119);
            this.lblNameFlag.Name = "lblNameFlag";
            this.lblNameFlag.Size = new System.Drawing.Size(77, 14);
            this.lblNameFlag.TabIndex = 47;
            this.lblNameFlag.Text = "名称标志：";
            // 
            // m_txtSpec
            // 
            this.m_txtSpec.Location = new System.Drawing.Point(317, 115);
            this.m_txtSpec.Name = "m_txtSpec";
            this.m_txtSpec.ReadOnly = true;
            this.m_txtSpec.Size = new System.Drawing.Size(120, 23);
            this.m_txtSpec.TabIndex = 9;
            // 
            // m_txtProductor
            // 
            this.m_txtProductor.Location = new System.Drawing.Point(107, 116);
            this.m_txtProductor.Name = "m_txtProductor";
            this.m_txtProductor.ReadOnly = true;
            this.m_txtProductor.Size = new System.Drawing.Size(120, 23);
            this.m_txtProductor.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(245, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 47;
            this.label2.Text = "打印名称：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(245, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 47;
            this.label1.Text = "规    格：";
            // 
            // lblProductor
            // 
            this.lblProductor.AutoSize = true;
            this.lblProductor.Location = new System.Drawing.Point(36, 121);
            this.lblProductor.Name = "lblProductor";
            this.lblProductor.Size = new System.Drawing.Size(77, 14);
            this.lblProductor.TabIndex = 47;
            this.lblProductor.Text = "生产厂家：";
            // 
            // gpAliasManage
            // 
            this.gpAliasManage.Controls.Add(this.m_lblNotice);
            this.gpAliasManage.Controls.Add(this.cmdCancel);
            this.gpAliasManage.Controls.Add(this.cmdExit);
            this.gpAliasManage.Controls.Add(this.cmdQuery);
            this.gpAliasManage.Controls.Add(this.cmdNew);
            this.gpAliasManage.Controls.Add(this.cmdSave);
            this.gpAliasManage.Controls.Add(this.cmdDelete);
            this.gpAliasManage.Controls.Add(this.cmbAKey);
            this.gpAliasManage.Controls.Add(this.txtAKey);
            this.gpAliasManage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpAliasManage.Location = new System.Drawing.Point(3, 173);
            this.gpAliasManage.Name = "gpAliasManage";
            this.gpAliasManage.Size = new System.Drawing.Size(667, 72);
            this.gpAliasManage.TabIndex = 46;
            this.gpAliasManage.TabStop = false;
            this.gpAliasManage.Text = "药品别名维护";
            // 
            // m_lblNotice
            // 
            this.m_lblNotice.AutoSize = true;
            this.m_lblNotice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_lblNotice.ForeColor = System.Drawing.Color.Red;
            this.m_lblNotice.Location = new System.Drawing.Point(97, 0);
            this.m_lblNotice.Name = "m_lblNotice";
            this.m_lblNotice.Size = new System.Drawing.Size(210, 14);
            this.m_lblNotice.TabIndex = 49;
            this.m_lblNotice.Text = "（提示:该药品处于停用状态）";
            this.m_lblNotice.Visible = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdCancel.Enabled = false;
            this.cmdCancel.Location = new System.Drawing.Point(175, 26);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(70, 33);
            this.cmdCancel.TabIndex = 14;
            this.cmdCancel.Text = "放弃(&C)";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdExit.Location = new System.Drawing.Point(578, 26);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(70, 33);
            this.cmdExit.TabIndex = 18;
            this.cmdExit.Text = "退出(X)";
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdQuery
            // 
            this.cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdQuery.Location = new System.Drawing.Point(502, 26);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(70, 33);
            this.cmdQuery.TabIndex = 17;
            this.cmdQuery.Text = "查询(&Q)";
            this.cmdQuery.UseVisualStyleBackColor = false;
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdNew.Location = new System.Drawing.Point(23, 26);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(70, 33);
            this.cmdNew.TabIndex = 15;
            this.cmdNew.Text = "新增(&N)";
            this.cmdNew.UseVisualStyleBackColor = false;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdSave.Location = new System.Drawing.Point(99, 26);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(70, 33);
            this.cmdSave.TabIndex = 13;
            this.cmdSave.Text = "保存(&S)";
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdDelete.Location = new System.Drawing.Point(251, 26);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(70, 33);
            this.cmdDelete.TabIndex = 16;
            this.cmdDelete.Text = "删除(&D)";
            this.cmdDelete.UseVisualStyleBackColor = false;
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
            "五笔码",
            "自定义码",
            "门诊收费码"});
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
            // cmbFlag
            // 
            this.cmbFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlag.FormattingEnabled = true;
            this.cmbFlag.Items.AddRange(new object[] {
            "收费项目",
            "诊疗项目"});
            this.cmbFlag.Location = new System.Drawing.Point(317, 86);
            this.cmbFlag.Name = "cmbFlag";
            this.cmbFlag.Size = new System.Drawing.Size(120, 22);
            this.cmbFlag.TabIndex = 6;
            this.cmbFlag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTab);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "启用",
            "停用"});
            this.cmbStatus.Location = new System.Drawing.Point(531, 86);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(120, 22);
            this.cmbStatus.TabIndex = 7;
            this.cmbStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStatus_KeyDown);
            // 
            // txtOpCode
            // 
            this.txtOpCode.Location = new System.Drawing.Point(107, 86);
            this.txtOpCode.MaxLength = 50;
            this.txtOpCode.Name = "txtOpCode";
            this.txtOpCode.Size = new System.Drawing.Size(120, 23);
            this.txtOpCode.TabIndex = 5;
            this.txtOpCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTab);
            this.txtOpCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_mthNumEngable);
            // 
            // txtUserCode
            // 
            this.txtUserCode.Location = new System.Drawing.Point(531, 56);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(120, 23);
            this.txtUserCode.TabIndex = 4;
            this.txtUserCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTab);
            this.txtUserCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_mthNumEngable);
            // 
            // txtWbCode
            // 
            this.txtWbCode.Location = new System.Drawing.Point(317, 56);
            this.txtWbCode.MaxLength = 50;
            this.txtWbCode.Name = "txtWbCode";
            this.txtWbCode.Size = new System.Drawing.Size(120, 23);
            this.txtWbCode.TabIndex = 3;
            this.txtWbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTab);
            this.txtWbCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_mthNumEngable);
            // 
            // txtPyCode
            // 
            this.txtPyCode.Location = new System.Drawing.Point(107, 56);
            this.txtPyCode.MaxLength = 50;
            this.txtPyCode.Name = "txtPyCode";
            this.txtPyCode.Size = new System.Drawing.Size(120, 23);
            this.txtPyCode.TabIndex = 2;
            this.txtPyCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTab);
            this.txtPyCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_mthNumEngable);
            // 
            // txtAliasName
            // 
            this.txtAliasName.Location = new System.Drawing.Point(317, 26);
            this.txtAliasName.MaxLength = 100;
            this.txtAliasName.Name = "txtAliasName";
            this.txtAliasName.Size = new System.Drawing.Size(334, 23);
            this.txtAliasName.TabIndex = 1;
            this.txtAliasName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAliasName_KeyDown);
            this.txtAliasName.Leave += new System.EventHandler(this.txtAliasName_Leave);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(455, 90);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(77, 14);
            this.lblStatus.TabIndex = 8;
            this.lblStatus.Text = "项目状态：";
            // 
            // lblFlag
            // 
            this.lblFlag.AutoSize = true;
            this.lblFlag.Location = new System.Drawing.Point(245, 90);
            this.lblFlag.Name = "lblFlag";
            this.lblFlag.Size = new System.Drawing.Size(77, 14);
            this.lblFlag.TabIndex = 7;
            this.lblFlag.Text = "项目类型：";
            // 
            // lblOpCode
            // 
            this.lblOpCode.AutoSize = true;
            this.lblOpCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblOpCode.Location = new System.Drawing.Point(22, 89);
            this.lblOpCode.Name = "lblOpCode";
            this.lblOpCode.Size = new System.Drawing.Size(91, 14);
            this.lblOpCode.TabIndex = 6;
            this.lblOpCode.Text = "门诊收费码：";
            // 
            // lblUserCode
            // 
            this.lblUserCode.AutoSize = true;
            this.lblUserCode.Location = new System.Drawing.Point(455, 60);
            this.lblUserCode.Name = "lblUserCode";
            this.lblUserCode.Size = new System.Drawing.Size(77, 14);
            this.lblUserCode.TabIndex = 5;
            this.lblUserCode.Text = "自定义码：";
            // 
            // lblWbCode
            // 
            this.lblWbCode.AutoSize = true;
            this.lblWbCode.Location = new System.Drawing.Point(245, 60);
            this.lblWbCode.Name = "lblWbCode";
            this.lblWbCode.Size = new System.Drawing.Size(77, 14);
            this.lblWbCode.TabIndex = 4;
            this.lblWbCode.Text = "五 笔 码：";
            // 
            // lblPyCode
            // 
            this.lblPyCode.AutoSize = true;
            this.lblPyCode.Location = new System.Drawing.Point(36, 58);
            this.lblPyCode.Name = "lblPyCode";
            this.lblPyCode.Size = new System.Drawing.Size(77, 14);
            this.lblPyCode.TabIndex = 3;
            this.lblPyCode.Text = "拼 音 码：";
            // 
            // lblAliasName
            // 
            this.lblAliasName.AutoSize = true;
            this.lblAliasName.Location = new System.Drawing.Point(245, 31);
            this.lblAliasName.Name = "lblAliasName";
            this.lblAliasName.Size = new System.Drawing.Size(77, 14);
            this.lblAliasName.TabIndex = 2;
            this.lblAliasName.Text = "药品别名：";
            // 
            // txtAliasCode
            // 
            this.txtAliasCode.Location = new System.Drawing.Point(107, 26);
            this.txtAliasCode.MaxLength = 50;
            this.txtAliasCode.Name = "txtAliasCode";
            this.txtAliasCode.Size = new System.Drawing.Size(120, 23);
            this.txtAliasCode.TabIndex = 0;
            this.txtAliasCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTab);
            this.txtAliasCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_mthNumEngable);
            // 
            // lblAliasCode
            // 
            this.lblAliasCode.AutoSize = true;
            this.lblAliasCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblAliasCode.Location = new System.Drawing.Point(36, 31);
            this.lblAliasCode.Name = "lblAliasCode";
            this.lblAliasCode.Size = new System.Drawing.Size(77, 14);
            this.lblAliasCode.TabIndex = 0;
            this.lblAliasCode.Text = "别名编码：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbMKey);
            this.panel1.Controls.Add(this.cmdFind);
            this.panel1.Controls.Add(this.txtMKey);
            this.panel1.Controls.Add(this.cmdShowAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(342, 49);
            this.panel1.TabIndex = 18;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dtgMedicineList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 68);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(342, 602);
            this.panel2.TabIndex = 19;
            // 
            // frmAlias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 673);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmAlias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "药品别名管理";
            this.Load += new System.EventHandler(this.frmMedicineAlias_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgMedicineList)).EndInit();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgAliasList)).EndInit();
            this.grbAlias.ResumeLayout(false);
            this.grbAlias.PerformLayout();
            this.gpAliasManage.ResumeLayout(false);
            this.gpAliasManage.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
