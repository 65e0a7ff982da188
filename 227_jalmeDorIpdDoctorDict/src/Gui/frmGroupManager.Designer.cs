namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    partial class frmGroupManager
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.m_lstDataList = new System.Windows.Forms.ListView();
            this.c_NO = new System.Windows.Forms.ColumnHeader();
            this.c_Name = new System.Windows.Forms.ColumnHeader();
            this.m_txtOrderName = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_dtvGroupDetail = new jalmeDor.Base.Dict.Gui.MyDataGridView();
            this.dtv_RecipeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_ExecuteType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dtv_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_method = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_Dosage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_UseType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_Freq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_Get = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_OUTGETMEDDAYS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_ATTACHTIMES_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_ISNEEDFEEL = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dtv_RATETYPE_INT = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dtv_Stop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_NOQTYFLAG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_ExecTimes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.m_listDept = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.panel8 = new System.Windows.Forms.Panel();
            this.m_rdoSHARETYPE_INT3 = new System.Windows.Forms.RadioButton();
            this.m_rdoSHARETYPE_INT2 = new System.Windows.Forms.RadioButton();
            this.m_rdoSHARETYPE_INT1 = new System.Windows.Forms.RadioButton();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_txtOrderCate = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtDES_VCHR = new System.Windows.Forms.TextBox();
            this.m_txtWBCODE_CHR = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.m_txtUSERCODE_VCHR = new System.Windows.Forms.TextBox();
            this.m_txtPYCODE_CHR = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtNAME_CHR = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.m_cmdGroupSave2 = new System.Windows.Forms.Button();
            this.m_cmdGroupDtailDel = new System.Windows.Forms.Button();
            this.m_cmdGroupFresh = new System.Windows.Forms.Button();
            this.m_cmdGroupCancel = new System.Windows.Forms.Button();
            this.m_cmdGroupSave = new System.Windows.Forms.Button();
            this.m_cmdGroupDel = new System.Windows.Forms.Button();
            this.m_cmdGroupAdd = new System.Windows.Forms.Button();
            this.splitter1 = new jalmeDor.Base.Control.CollapsibleSplitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_dgvGroupList = new System.Windows.Forms.DataGridView();
            this.m_dtvCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dtvName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dtvShareType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dtvGroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dtvCreator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtv_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.seachClass = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.m_txtGroupName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_cmdFind = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtvGroupDetail)).BeginInit();
            this.m_cmsMenu.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel12.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGroupList)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(281, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(747, 733);
            this.panel1.TabIndex = 5;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.m_lstDataList);
            this.panel6.Controls.Add(this.m_txtOrderName);
            this.panel6.Controls.Add(this.m_dtvGroupDetail);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 201);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(747, 532);
            this.panel6.TabIndex = 2;
            // 
            // m_lstDataList
            // 
            this.m_lstDataList.BackColor = System.Drawing.Color.White;
            this.m_lstDataList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.c_NO,
            this.c_Name});
            this.m_lstDataList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lstDataList.FullRowSelect = true;
            this.m_lstDataList.Location = new System.Drawing.Point(0, 355);
            this.m_lstDataList.MultiSelect = false;
            this.m_lstDataList.Name = "m_lstDataList";
            this.m_lstDataList.Size = new System.Drawing.Size(747, 177);
            this.m_lstDataList.TabIndex = 157;
            this.m_lstDataList.UseCompatibleStateImageBehavior = false;
            this.m_lstDataList.View = System.Windows.Forms.View.Details;
            this.m_lstDataList.Visible = false;
            this.m_lstDataList.DoubleClick += new System.EventHandler(this.m_lstDataList_DoubleClick);
            this.m_lstDataList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lstDataList_KeyDown);
            this.m_lstDataList.Leave += new System.EventHandler(this.m_lstDataList_Leave);
            // 
            // c_NO
            // 
            this.c_NO.Text = "项目代码";
            this.c_NO.Width = 112;
            // 
            // c_Name
            // 
            this.c_Name.Text = "项目名称";
            this.c_Name.Width = 228;
            // 
            // m_txtOrderName
            // 
            this.m_txtOrderName.blEmptyDefaultString = true;
            this.m_txtOrderName.DisplayMember = "";
            this.m_txtOrderName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtOrderName.IsEnterShow = true;
            this.m_txtOrderName.Location = new System.Drawing.Point(115, 80);
            this.m_txtOrderName.m_objTag = listViewItem1;
            this.m_txtOrderName.MaxLength = 25;
            this.m_txtOrderName.Name = "m_txtOrderName";
            this.m_txtOrderName.SelectedValue = "";
            this.m_txtOrderName.Size = new System.Drawing.Size(99, 23);
            this.m_txtOrderName.TabIndex = 46;
            this.m_txtOrderName.Tag = listViewItem1;
            this.m_txtOrderName.Visible = false;
            this.m_txtOrderName.Leave += new System.EventHandler(this.m_txtOrderName_Leave);
            // 
            // m_dtvGroupDetail
            // 
            this.m_dtvGroupDetail.AllowUserToAddRows = false;
            this.m_dtvGroupDetail.BackgroundColor = System.Drawing.Color.White;
            this.m_dtvGroupDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dtvGroupDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtv_RecipeNo,
            this.dtv_ExecuteType,
            this.dtv_Name,
            this.dtv_method,
            this.dtv_Dosage,
            this.dtv_UseType,
            this.dtv_Freq,
            this.dtv_Get,
            this.dtv_OUTGETMEDDAYS,
            this.dtv_ATTACHTIMES_INT,
            this.dtv_ISNEEDFEEL,
            this.dtv_RATETYPE_INT,
            this.dtv_Stop,
            this.dtv_NOQTYFLAG,
            this.dtv_ExecTimes,
            this.dtv_Remark});
            this.m_dtvGroupDetail.ContextMenuStrip = this.m_cmsMenu;
            this.m_dtvGroupDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dtvGroupDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dtvGroupDetail.Location = new System.Drawing.Point(0, 0);
            this.m_dtvGroupDetail.MultiSelect = false;
            this.m_dtvGroupDetail.Name = "m_dtvGroupDetail";
            this.m_dtvGroupDetail.RowHeadersVisible = false;
            this.m_dtvGroupDetail.RowHeadersWidth = 20;
            this.m_dtvGroupDetail.RowTemplate.Height = 28;
            this.m_dtvGroupDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dtvGroupDetail.Size = new System.Drawing.Size(747, 532);
            this.m_dtvGroupDetail.TabIndex = 45;
            this.m_dtvGroupDetail.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dtvGroupDetail_CellBeginEdit);
            this.m_dtvGroupDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dtvGroupDetail_CellEndEdit);
            // 
            // dtv_RecipeNo
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtv_RecipeNo.DefaultCellStyle = dataGridViewCellStyle1;
            this.dtv_RecipeNo.HeaderText = "方";
            this.dtv_RecipeNo.Name = "dtv_RecipeNo";
            this.dtv_RecipeNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtv_RecipeNo.Width = 30;
            // 
            // dtv_ExecuteType
            // 
            this.dtv_ExecuteType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dtv_ExecuteType.HeaderText = "类型";
            this.dtv_ExecuteType.Items.AddRange(new object[] {
            "长期",
            "临时",
            "带药"});
            this.dtv_ExecuteType.Name = "dtv_ExecuteType";
            this.dtv_ExecuteType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtv_ExecuteType.Width = 60;
            // 
            // dtv_Name
            // 
            this.dtv_Name.HeaderText = "项目名称";
            this.dtv_Name.Name = "dtv_Name";
            this.dtv_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtv_Name.Width = 120;
            // 
            // dtv_method
            // 
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dtv_method.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtv_method.HeaderText = "方法";
            this.dtv_method.Name = "dtv_method";
            this.dtv_method.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtv_method.Width = 60;
            // 
            // dtv_Dosage
            // 
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dtv_Dosage.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtv_Dosage.HeaderText = "用量";
            this.dtv_Dosage.Name = "dtv_Dosage";
            this.dtv_Dosage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtv_Dosage.Width = 60;
            // 
            // dtv_UseType
            // 
            this.dtv_UseType.HeaderText = "用法";
            this.dtv_UseType.Name = "dtv_UseType";
            this.dtv_UseType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtv_UseType.Width = 60;
            // 
            // dtv_Freq
            // 
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dtv_Freq.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtv_Freq.HeaderText = "频率";
            this.dtv_Freq.Name = "dtv_Freq";
            this.dtv_Freq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtv_Freq.Width = 60;
            // 
            // dtv_Get
            // 
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dtv_Get.DefaultCellStyle = dataGridViewCellStyle5;
            this.dtv_Get.HeaderText = "数量";
            this.dtv_Get.Name = "dtv_Get";
            this.dtv_Get.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtv_Get.Width = 60;
            // 
            // dtv_OUTGETMEDDAYS
            // 
            this.dtv_OUTGETMEDDAYS.HeaderText = "天数";
            this.dtv_OUTGETMEDDAYS.Name = "dtv_OUTGETMEDDAYS";
            this.dtv_OUTGETMEDDAYS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtv_OUTGETMEDDAYS.Width = 60;
            // 
            // dtv_ATTACHTIMES_INT
            // 
            this.dtv_ATTACHTIMES_INT.HeaderText = "补";
            this.dtv_ATTACHTIMES_INT.Name = "dtv_ATTACHTIMES_INT";
            this.dtv_ATTACHTIMES_INT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtv_ATTACHTIMES_INT.Width = 30;
            // 
            // dtv_ISNEEDFEEL
            // 
            this.dtv_ISNEEDFEEL.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dtv_ISNEEDFEEL.HeaderText = "皮";
            this.dtv_ISNEEDFEEL.Items.AddRange(new object[] {
            "是",
            "否"});
            this.dtv_ISNEEDFEEL.Name = "dtv_ISNEEDFEEL";
            this.dtv_ISNEEDFEEL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtv_ISNEEDFEEL.Width = 40;
            // 
            // dtv_RATETYPE_INT
            // 
            this.dtv_RATETYPE_INT.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dtv_RATETYPE_INT.HeaderText = "自备药";
            this.dtv_RATETYPE_INT.Items.AddRange(new object[] {
            "是",
            "否"});
            this.dtv_RATETYPE_INT.Name = "dtv_RATETYPE_INT";
            this.dtv_RATETYPE_INT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtv_RATETYPE_INT.Width = 60;
            // 
            // dtv_Stop
            // 
            this.dtv_Stop.HeaderText = "停用";
            this.dtv_Stop.Name = "dtv_Stop";
            this.dtv_Stop.ReadOnly = true;
            this.dtv_Stop.Width = 42;
            // 
            // dtv_NOQTYFLAG
            // 
            this.dtv_NOQTYFLAG.HeaderText = "缺药";
            this.dtv_NOQTYFLAG.Name = "dtv_NOQTYFLAG";
            this.dtv_NOQTYFLAG.ReadOnly = true;
            this.dtv_NOQTYFLAG.Width = 42;
            // 
            // dtv_ExecTimes
            // 
            this.dtv_ExecTimes.HeaderText = "执行时间";
            this.dtv_ExecTimes.MaxInputLength = 300;
            this.dtv_ExecTimes.Name = "dtv_ExecTimes";
            this.dtv_ExecTimes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dtv_Remark
            // 
            this.dtv_Remark.HeaderText = "说明";
            this.dtv_Remark.MaxInputLength = 200;
            this.dtv_Remark.Name = "dtv_Remark";
            this.dtv_Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_cmsMenu
            // 
            this.m_cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmInsert});
            this.m_cmsMenu.Name = "m_cmsMenu";
            this.m_cmsMenu.Size = new System.Drawing.Size(95, 26);
            // 
            // m_tsmInsert
            // 
            this.m_tsmInsert.Name = "m_tsmInsert";
            this.m_tsmInsert.Size = new System.Drawing.Size(94, 22);
            this.m_tsmInsert.Text = "插入";
            this.m_tsmInsert.Click += new System.EventHandler(this.m_tsmInsert_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel3);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(747, 201);
            this.panel7.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Location = new System.Drawing.Point(0, 47);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(747, 155);
            this.panel3.TabIndex = 67;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel13);
            this.groupBox1.Controls.Add(this.panel12);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(747, 156);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.m_listDept);
            this.panel13.Controls.Add(this.panel8);
            this.panel13.Controls.Add(this.m_txtArea);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel13.Location = new System.Drawing.Point(492, 19);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(252, 134);
            this.panel13.TabIndex = 76;
            // 
            // m_listDept
            // 
            this.m_listDept.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9});
            this.m_listDept.GridLines = true;
            this.m_listDept.Location = new System.Drawing.Point(86, 31);
            this.m_listDept.Name = "m_listDept";
            this.m_listDept.Size = new System.Drawing.Size(148, 99);
            this.m_listDept.TabIndex = 74;
            this.m_listDept.UseCompatibleStateImageBehavior = false;
            this.m_listDept.View = System.Windows.Forms.View.Details;
            this.m_listDept.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_listDept_MouseClick);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "科室名称";
            this.columnHeader9.Width = 111;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel8.Controls.Add(this.m_rdoSHARETYPE_INT3);
            this.panel8.Controls.Add(this.m_rdoSHARETYPE_INT2);
            this.panel8.Controls.Add(this.m_rdoSHARETYPE_INT1);
            this.panel8.Location = new System.Drawing.Point(3, 4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(77, 128);
            this.panel8.TabIndex = 59;
            // 
            // m_rdoSHARETYPE_INT3
            // 
            this.m_rdoSHARETYPE_INT3.AutoSize = true;
            this.m_rdoSHARETYPE_INT3.Location = new System.Drawing.Point(7, 84);
            this.m_rdoSHARETYPE_INT3.Name = "m_rdoSHARETYPE_INT3";
            this.m_rdoSHARETYPE_INT3.Size = new System.Drawing.Size(53, 18);
            this.m_rdoSHARETYPE_INT3.TabIndex = 2;
            this.m_rdoSHARETYPE_INT3.TabStop = true;
            this.m_rdoSHARETYPE_INT3.Text = "科室";
            this.m_rdoSHARETYPE_INT3.UseVisualStyleBackColor = true;
            this.m_rdoSHARETYPE_INT3.CheckedChanged += new System.EventHandler(this.m_rdoSHARETYPE_INT3_CheckedChanged);
            // 
            // m_rdoSHARETYPE_INT2
            // 
            this.m_rdoSHARETYPE_INT2.AutoSize = true;
            this.m_rdoSHARETYPE_INT2.Location = new System.Drawing.Point(6, 49);
            this.m_rdoSHARETYPE_INT2.Name = "m_rdoSHARETYPE_INT2";
            this.m_rdoSHARETYPE_INT2.Size = new System.Drawing.Size(53, 18);
            this.m_rdoSHARETYPE_INT2.TabIndex = 1;
            this.m_rdoSHARETYPE_INT2.TabStop = true;
            this.m_rdoSHARETYPE_INT2.Text = "公用";
            this.m_rdoSHARETYPE_INT2.UseVisualStyleBackColor = true;
            // 
            // m_rdoSHARETYPE_INT1
            // 
            this.m_rdoSHARETYPE_INT1.AutoSize = true;
            this.m_rdoSHARETYPE_INT1.Checked = true;
            this.m_rdoSHARETYPE_INT1.Location = new System.Drawing.Point(6, 14);
            this.m_rdoSHARETYPE_INT1.Name = "m_rdoSHARETYPE_INT1";
            this.m_rdoSHARETYPE_INT1.Size = new System.Drawing.Size(53, 18);
            this.m_rdoSHARETYPE_INT1.TabIndex = 0;
            this.m_rdoSHARETYPE_INT1.TabStop = true;
            this.m_rdoSHARETYPE_INT1.Text = "私用";
            this.m_rdoSHARETYPE_INT1.UseVisualStyleBackColor = true;
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(86, 3);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(148, 23);
            this.m_txtArea.TabIndex = 61;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.groupBox3);
            this.panel12.Controls.Add(this.label5);
            this.panel12.Controls.Add(this.label7);
            this.panel12.Controls.Add(this.m_txtDES_VCHR);
            this.panel12.Controls.Add(this.m_txtWBCODE_CHR);
            this.panel12.Controls.Add(this.label4);
            this.panel12.Controls.Add(this.label12);
            this.panel12.Controls.Add(this.m_txtUSERCODE_VCHR);
            this.panel12.Controls.Add(this.m_txtPYCODE_CHR);
            this.panel12.Controls.Add(this.label1);
            this.panel12.Controls.Add(this.m_txtNAME_CHR);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(3, 19);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(741, 134);
            this.panel12.TabIndex = 75;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_txtOrderCate);
            this.groupBox3.Location = new System.Drawing.Point(4, 80);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(88, 50);
            this.groupBox3.TabIndex = 60;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "医嘱类型";
            // 
            // m_txtOrderCate
            // 
            this.m_txtOrderCate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtOrderCate.Location = new System.Drawing.Point(10, 18);
            this.m_txtOrderCate.MaxLength = 20;
            this.m_txtOrderCate.Name = "m_txtOrderCate";
            this.m_txtOrderCate.Size = new System.Drawing.Size(67, 23);
            this.m_txtOrderCate.TabIndex = 59;
            this.m_txtOrderCate.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtOrderCate_m_evtFindItem);
            this.m_txtOrderCate.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtOrderCate_m_evtSelectItem);
            this.m_txtOrderCate.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtOrderCate_m_evtInitListView);
            this.m_txtOrderCate.DoubleClick += new System.EventHandler(this.m_txtOrderCate_DoubleClick);
            this.m_txtOrderCate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtOrderCate_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label5.Location = new System.Drawing.Point(5, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 54;
            this.label5.Text = "组套名称";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label7.Location = new System.Drawing.Point(346, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 14);
            this.label7.TabIndex = 52;
            this.label7.Text = "五笔码";
            // 
            // m_txtDES_VCHR
            // 
            this.m_txtDES_VCHR.Location = new System.Drawing.Point(100, 60);
            this.m_txtDES_VCHR.MaxLength = 50;
            this.m_txtDES_VCHR.Multiline = true;
            this.m_txtDES_VCHR.Name = "m_txtDES_VCHR";
            this.m_txtDES_VCHR.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtDES_VCHR.Size = new System.Drawing.Size(377, 70);
            this.m_txtDES_VCHR.TabIndex = 57;
            this.m_txtDES_VCHR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtDES_VCHR_KeyDown);
            // 
            // m_txtWBCODE_CHR
            // 
            this.m_txtWBCODE_CHR.Enabled = false;
            this.m_txtWBCODE_CHR.Location = new System.Drawing.Point(399, 31);
            this.m_txtWBCODE_CHR.MaxLength = 15;
            this.m_txtWBCODE_CHR.Name = "m_txtWBCODE_CHR";
            this.m_txtWBCODE_CHR.Size = new System.Drawing.Size(78, 23);
            this.m_txtWBCODE_CHR.TabIndex = 50;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label4.Location = new System.Drawing.Point(11, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 14);
            this.label4.TabIndex = 58;
            this.label4.Text = "备 注";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label12.Location = new System.Drawing.Point(208, 35);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 14);
            this.label12.TabIndex = 53;
            this.label12.Text = "拼音码";
            // 
            // m_txtUSERCODE_VCHR
            // 
            this.m_txtUSERCODE_VCHR.Location = new System.Drawing.Point(100, 30);
            this.m_txtUSERCODE_VCHR.MaxLength = 15;
            this.m_txtUSERCODE_VCHR.Name = "m_txtUSERCODE_VCHR";
            this.m_txtUSERCODE_VCHR.Size = new System.Drawing.Size(102, 23);
            this.m_txtUSERCODE_VCHR.TabIndex = 55;
            this.m_txtUSERCODE_VCHR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtUSERCODE_VCHR_KeyDown);
            // 
            // m_txtPYCODE_CHR
            // 
            this.m_txtPYCODE_CHR.Enabled = false;
            this.m_txtPYCODE_CHR.Location = new System.Drawing.Point(265, 31);
            this.m_txtPYCODE_CHR.MaxLength = 15;
            this.m_txtPYCODE_CHR.Name = "m_txtPYCODE_CHR";
            this.m_txtPYCODE_CHR.Size = new System.Drawing.Size(78, 23);
            this.m_txtPYCODE_CHR.TabIndex = 51;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label1.Location = new System.Drawing.Point(9, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 56;
            this.label1.Text = "助记码";
            // 
            // m_txtNAME_CHR
            // 
            this.m_txtNAME_CHR.Location = new System.Drawing.Point(100, 1);
            this.m_txtNAME_CHR.MaxLength = 100;
            this.m_txtNAME_CHR.Name = "m_txtNAME_CHR";
            this.m_txtNAME_CHR.Size = new System.Drawing.Size(377, 23);
            this.m_txtNAME_CHR.TabIndex = 49;
            this.m_txtNAME_CHR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtNAME_CHR_KeyDown);
            this.m_txtNAME_CHR.Leave += new System.EventHandler(this.m_txtNAME_CHR_Leave);
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.m_cmdGroupSave2);
            this.panel9.Controls.Add(this.m_cmdGroupDtailDel);
            this.panel9.Controls.Add(this.m_cmdGroupFresh);
            this.panel9.Controls.Add(this.m_cmdGroupCancel);
            this.panel9.Controls.Add(this.m_cmdGroupSave);
            this.panel9.Controls.Add(this.m_cmdGroupDel);
            this.panel9.Controls.Add(this.m_cmdGroupAdd);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(747, 47);
            this.panel9.TabIndex = 64;
            // 
            // m_cmdGroupSave2
            // 
            this.m_cmdGroupSave2.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdGroupSave2.Location = new System.Drawing.Point(546, 5);
            this.m_cmdGroupSave2.Name = "m_cmdGroupSave2";
            this.m_cmdGroupSave2.Size = new System.Drawing.Size(95, 35);
            this.m_cmdGroupSave2.TabIndex = 71;
            this.m_cmdGroupSave2.Text = "全部另存 F8";
            this.m_cmdGroupSave2.UseVisualStyleBackColor = false;
            this.m_cmdGroupSave2.Click += new System.EventHandler(this.m_cmdGroupSave2_Click);
            // 
            // m_cmdGroupDtailDel
            // 
            this.m_cmdGroupDtailDel.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdGroupDtailDel.Location = new System.Drawing.Point(326, 5);
            this.m_cmdGroupDtailDel.Name = "m_cmdGroupDtailDel";
            this.m_cmdGroupDtailDel.Size = new System.Drawing.Size(128, 35);
            this.m_cmdGroupDtailDel.TabIndex = 70;
            this.m_cmdGroupDtailDel.Text = "单条关联删除 F6";
            this.m_cmdGroupDtailDel.UseVisualStyleBackColor = false;
            this.m_cmdGroupDtailDel.Click += new System.EventHandler(this.m_cmdGroupDtailDel_Click);
            // 
            // m_cmdGroupFresh
            // 
            this.m_cmdGroupFresh.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdGroupFresh.Location = new System.Drawing.Point(460, 5);
            this.m_cmdGroupFresh.Name = "m_cmdGroupFresh";
            this.m_cmdGroupFresh.Size = new System.Drawing.Size(81, 35);
            this.m_cmdGroupFresh.TabIndex = 69;
            this.m_cmdGroupFresh.Text = "刷 新 F7";
            this.m_cmdGroupFresh.UseVisualStyleBackColor = false;
            this.m_cmdGroupFresh.Click += new System.EventHandler(this.m_cmdGroupFresh_Click);
            // 
            // m_cmdGroupCancel
            // 
            this.m_cmdGroupCancel.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdGroupCancel.Location = new System.Drawing.Point(645, 5);
            this.m_cmdGroupCancel.Name = "m_cmdGroupCancel";
            this.m_cmdGroupCancel.Size = new System.Drawing.Size(87, 35);
            this.m_cmdGroupCancel.TabIndex = 68;
            this.m_cmdGroupCancel.Text = "退 出 Esc";
            this.m_cmdGroupCancel.UseVisualStyleBackColor = false;
            this.m_cmdGroupCancel.Click += new System.EventHandler(this.m_cmdGroupCancel_Click);
            // 
            // m_cmdGroupSave
            // 
            this.m_cmdGroupSave.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdGroupSave.Location = new System.Drawing.Point(113, 5);
            this.m_cmdGroupSave.Name = "m_cmdGroupSave";
            this.m_cmdGroupSave.Size = new System.Drawing.Size(100, 35);
            this.m_cmdGroupSave.TabIndex = 67;
            this.m_cmdGroupSave.Text = "全部保存 F4";
            this.m_cmdGroupSave.UseVisualStyleBackColor = false;
            this.m_cmdGroupSave.Click += new System.EventHandler(this.m_cmdGroupSave_Click);
            // 
            // m_cmdGroupDel
            // 
            this.m_cmdGroupDel.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdGroupDel.Location = new System.Drawing.Point(216, 5);
            this.m_cmdGroupDel.Name = "m_cmdGroupDel";
            this.m_cmdGroupDel.Size = new System.Drawing.Size(104, 35);
            this.m_cmdGroupDel.TabIndex = 66;
            this.m_cmdGroupDel.Text = "删除组套 F5";
            this.m_cmdGroupDel.UseVisualStyleBackColor = false;
            this.m_cmdGroupDel.Click += new System.EventHandler(this.m_cmdGroupDel_Click);
            // 
            // m_cmdGroupAdd
            // 
            this.m_cmdGroupAdd.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdGroupAdd.Location = new System.Drawing.Point(8, 5);
            this.m_cmdGroupAdd.Name = "m_cmdGroupAdd";
            this.m_cmdGroupAdd.Size = new System.Drawing.Size(99, 35);
            this.m_cmdGroupAdd.TabIndex = 65;
            this.m_cmdGroupAdd.Text = "新建组套 F3";
            this.m_cmdGroupAdd.UseVisualStyleBackColor = false;
            this.m_cmdGroupAdd.Click += new System.EventHandler(this.m_cmdGroupAdd_Click);
            // 
            // splitter1
            // 
            this.splitter1.AnimationDelay = 20;
            this.splitter1.AnimationStep = 20;
            this.splitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.splitter1.ControlToHide = this.panel2;
            this.splitter1.ExpandParentForm = false;
            this.splitter1.Location = new System.Drawing.Point(273, 0);
            this.splitter1.MinExtra = 10;
            this.splitter1.MinSize = 0;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(8, 733);
            this.splitter1.TabIndex = 13;
            this.splitter1.TabStop = false;
            this.splitter1.UseAnimations = false;
            this.splitter1.VisualStyle = jalmeDor.Base.Control.VisualStyles.XP;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(273, 733);
            this.panel2.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.m_dgvGroupList);
            this.panel5.Controls.Add(this.groupBox2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(269, 729);
            this.panel5.TabIndex = 1;
            // 
            // m_dgvGroupList
            // 
            this.m_dgvGroupList.AllowUserToAddRows = false;
            this.m_dgvGroupList.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvGroupList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGroupList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dtvCode,
            this.m_dtvName,
            this.m_dtvShareType,
            this.m_dtvGroupID,
            this.m_dtvCreator,
            this.dtv_NO});
            this.m_dgvGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGroupList.Location = new System.Drawing.Point(0, 81);
            this.m_dgvGroupList.MultiSelect = false;
            this.m_dgvGroupList.Name = "m_dgvGroupList";
            this.m_dgvGroupList.ReadOnly = true;
            this.m_dgvGroupList.RowHeadersVisible = false;
            this.m_dgvGroupList.RowTemplate.Height = 23;
            this.m_dgvGroupList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGroupList.Size = new System.Drawing.Size(265, 644);
            this.m_dgvGroupList.TabIndex = 3;
            this.m_dgvGroupList.CurrentCellChanged += new System.EventHandler(this.m_dgvGroupList_CurrentCellChanged);
            // 
            // m_dtvCode
            // 
            this.m_dtvCode.HeaderText = "用户编码";
            this.m_dtvCode.Name = "m_dtvCode";
            this.m_dtvCode.ReadOnly = true;
            this.m_dtvCode.Width = 60;
            // 
            // m_dtvName
            // 
            this.m_dtvName.HeaderText = "组套名称";
            this.m_dtvName.Name = "m_dtvName";
            this.m_dtvName.ReadOnly = true;
            this.m_dtvName.Width = 140;
            // 
            // m_dtvShareType
            // 
            this.m_dtvShareType.HeaderText = "共享类型";
            this.m_dtvShareType.Name = "m_dtvShareType";
            this.m_dtvShareType.ReadOnly = true;
            this.m_dtvShareType.Width = 60;
            // 
            // m_dtvGroupID
            // 
            this.m_dtvGroupID.HeaderText = "组套流水号";
            this.m_dtvGroupID.Name = "m_dtvGroupID";
            this.m_dtvGroupID.ReadOnly = true;
            this.m_dtvGroupID.Visible = false;
            // 
            // m_dtvCreator
            // 
            this.m_dtvCreator.HeaderText = "创建者";
            this.m_dtvCreator.Name = "m_dtvCreator";
            this.m_dtvCreator.ReadOnly = true;
            this.m_dtvCreator.Width = 80;
            // 
            // dtv_NO
            // 
            this.dtv_NO.HeaderText = "序";
            this.dtv_NO.Name = "dtv_NO";
            this.dtv_NO.ReadOnly = true;
            this.dtv_NO.Visible = false;
            this.dtv_NO.Width = 30;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.seachClass);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.m_txtGroupName);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.m_cmdFind);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(265, 81);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 14);
            this.label8.TabIndex = 72;
            this.label8.Text = "查 询";
            // 
            // seachClass
            // 
            this.seachClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seachClass.FormattingEnabled = true;
            this.seachClass.Items.AddRange(new object[] {
            "拼音码",
            "五笔码",
            "项目名称",
            "用户编码",
            "任意码"});
            this.seachClass.Location = new System.Drawing.Point(63, 14);
            this.seachClass.Name = "seachClass";
            this.seachClass.Size = new System.Drawing.Size(123, 22);
            this.seachClass.TabIndex = 71;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(11, 121);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(21, 23);
            this.button1.TabIndex = 70;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // m_txtGroupName
            // 
            this.m_txtGroupName.Location = new System.Drawing.Point(63, 46);
            this.m_txtGroupName.MaxLength = 18;
            this.m_txtGroupName.Name = "m_txtGroupName";
            this.m_txtGroupName.Size = new System.Drawing.Size(123, 23);
            this.m_txtGroupName.TabIndex = 1;
            this.m_txtGroupName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtGroupName_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label3.Location = new System.Drawing.Point(8, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 65;
            this.label3.Text = "名 称";
            // 
            // m_cmdFind
            // 
            this.m_cmdFind.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdFind.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdFind.Location = new System.Drawing.Point(190, 46);
            this.m_cmdFind.Name = "m_cmdFind";
            this.m_cmdFind.Size = new System.Drawing.Size(71, 28);
            this.m_cmdFind.TabIndex = 63;
            this.m_cmdFind.Text = "查找(F2)";
            this.m_cmdFind.UseVisualStyleBackColor = false;
            this.m_cmdFind.Click += new System.EventHandler(this.m_cmdFind_Click);
            // 
            // frmGroupManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 733);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmGroupManager";
            this.Text = "诊疗项目组套维护";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGroupManager_FormClosing);
            this.Load += new System.EventHandler(this.frmOrderGroupManager_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGroupManager_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtvGroupDetail)).EndInit();
            this.m_cmsMenu.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGroupList)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private jalmeDor.Base.Control.CollapsibleSplitter splitter1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel9;
        public System.Windows.Forms.Button m_cmdGroupAdd;
        public System.Windows.Forms.Button m_cmdGroupCancel;
        public System.Windows.Forms.Button m_cmdGroupSave;
        public System.Windows.Forms.Button m_cmdGroupDel;
        internal System.Windows.Forms.TextBox m_txtGroupName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button m_cmdFind;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Button m_cmdGroupFresh;
        internal System.Windows.Forms.DataGridView m_dgvGroupList;
        public jalmeDor.Base.Dict.Gui.MyDataGridView m_dtvGroupDetail;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.ComboBox seachClass;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel13;
        internal System.Windows.Forms.ListView m_listDept;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Panel panel8;
        internal System.Windows.Forms.RadioButton m_rdoSHARETYPE_INT3;
        internal System.Windows.Forms.RadioButton m_rdoSHARETYPE_INT2;
        internal System.Windows.Forms.RadioButton m_rdoSHARETYPE_INT1;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox m_txtDES_VCHR;
        internal System.Windows.Forms.TextBox m_txtWBCODE_CHR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label12;
        internal System.Windows.Forms.TextBox m_txtUSERCODE_VCHR;
        internal System.Windows.Forms.TextBox m_txtPYCODE_CHR;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox m_txtNAME_CHR;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtOrderName;
        public System.Windows.Forms.Button m_cmdGroupDtailDel;
        internal System.Windows.Forms.ListView m_lstDataList;
        private System.Windows.Forms.ColumnHeader c_NO;
        private System.Windows.Forms.ColumnHeader c_Name;
        public System.Windows.Forms.Button m_cmdGroupSave2;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dtvCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dtvName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dtvShareType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dtvGroupID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dtvCreator;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_RecipeNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn dtv_ExecuteType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_method;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_Dosage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_UseType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_Freq;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_Get;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_OUTGETMEDDAYS;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_ATTACHTIMES_INT;
        private System.Windows.Forms.DataGridViewComboBoxColumn dtv_ISNEEDFEEL;
        private System.Windows.Forms.DataGridViewComboBoxColumn dtv_RATETYPE_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_Stop;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_NOQTYFLAG;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_ExecTimes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtv_Remark;
        private System.Windows.Forms.ContextMenuStrip m_cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem m_tsmInsert;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtOrderCate;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
