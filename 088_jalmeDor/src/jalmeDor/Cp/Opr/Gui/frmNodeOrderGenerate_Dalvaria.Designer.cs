// 临床路径节点医嘱生成 (Dalvaria) 的界面布局: 医嘱、检验、检查三页取自 087 frmCpEditOrder_Dalvaria 的同名控件 (护理/诊疗页与抗生素/重要医嘱勾选不在此界面);
// 病人信息栏、申请单信息与病人医嘱页见 frmNodeOrderGenerate_Dalvaria.cs 的 m_mthInitOrderComponent.
namespace jalmeDor.Cp.Opr.Gui
{
    partial class frmNodeOrderGenerate_Dalvaria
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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtFreq = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.m_txtUser = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.m_txtUnits = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.m_txtDosage = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.m_txtOrderClass = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.m_txtOrderName = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.btnEmpty = new System.Windows.Forms.Button();
            this.m_cmdSubOrder = new System.Windows.Forms.Button();
            this.dgvOrder = new System.Windows.Forms.DataGridView();
            this.colOrderCL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDosage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUseType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFreqCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSplit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInterValUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderDH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChildOrderDH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsChildOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClassSave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShul = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cboTimeUnit = new System.Windows.Forms.ComboBox();
            this.m_txtNum = new System.Windows.Forms.TextBox();
            this.m_cboReapt_Indictator = new System.Windows.Forms.ComboBox();
            this.m_txtda = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnLisUnSelect = new System.Windows.Forms.Button();
            this.btnLisSelect = new System.Windows.Forms.Button();
            this.tlvLisExcDept = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.tlvLisSamp = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.lsvLisDicItem = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.label11 = new System.Windows.Forms.Label();
            this.m_lsvLab_Test_Items = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.chkEmergency = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.m_txtLisSamp = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.m_dtmSampDate = new System.Windows.Forms.DateTimePicker();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.m_txtItemFilter = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnLisExit = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lsvLisCp = new System.Windows.Forms.ListView();
            this.colLisXh = new System.Windows.Forms.ColumnHeader();
            this.colLisDicCode = new System.Windows.Forms.ColumnHeader();
            this.colLisDicName = new System.Windows.Forms.ColumnHeader();
            this.colLisSamp = new System.Windows.Forms.ColumnHeader();
            this.colLisIsGroup = new System.Windows.Forms.ColumnHeader();
            this.colLisGroupName = new System.Windows.Forms.ColumnHeader();
            this.colLisEmergency = new System.Windows.Forms.ColumnHeader();
            this.colLisImportant = new System.Windows.Forms.ColumnHeader();
            this.colLisSampDec = new System.Windows.Forms.ColumnHeader();
            this.colLisSampDate = new System.Windows.Forms.ColumnHeader();
            this.colLisTypeCode = new System.Windows.Forms.ColumnHeader();
            this.colLisType = new System.Windows.Forms.ColumnHeader();
            this.colLisExcDeptCode = new System.Windows.Forms.ColumnHeader();
            this.colLisExcDept = new System.Windows.Forms.ColumnHeader();
            this.btnLisDel = new System.Windows.Forms.Button();
            this.btnLisNew = new System.Windows.Forms.Button();
            this.btnLisSave = new System.Windows.Forms.Button();
            this.tlvLisGroup = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.tlvLisType = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tlvCheckDept = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.btnCheckExit = new System.Windows.Forms.Button();
            this.btnCheckDel = new System.Windows.Forms.Button();
            this.btnCheckNew = new System.Windows.Forms.Button();
            this.btnCheckSave = new System.Windows.Forms.Button();
            this.lsvCheckCp = new System.Windows.Forms.ListView();
            this.colCheckXh = new System.Windows.Forms.ColumnHeader();
            this.colCheckCode = new System.Windows.Forms.ColumnHeader();
            this.colCheckName = new System.Windows.Forms.ColumnHeader();
            this.colCheckType = new System.Windows.Forms.ColumnHeader();
            this.colCheckTypeSub = new System.Windows.Forms.ColumnHeader();
            this.colCheckImportant = new System.Windows.Forms.ColumnHeader();
            this.lsvCheckDicItem = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.tlvCheckTypeSub = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.tlvCheckType = new jalmeDor.Cp.Gui.Control.txtListView(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(848, 576);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(840, 551);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "医嘱";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_txtFreq);
            this.groupBox1.Controls.Add(this.m_txtUser);
            this.groupBox1.Controls.Add(this.m_txtUnits);
            this.groupBox1.Controls.Add(this.m_txtDosage);
            this.groupBox1.Controls.Add(this.m_txtOrderName);
            this.groupBox1.Controls.Add(this.btnEmpty);
            this.groupBox1.Controls.Add(this.m_cmdSubOrder);
            this.groupBox1.Controls.Add(this.dgvOrder);
            this.groupBox1.Controls.Add(this.m_cmdSave);
            this.groupBox1.Controls.Add(this.m_txtOrderClass);
            this.groupBox1.Controls.Add(this.m_cboTimeUnit);
            this.groupBox1.Controls.Add(this.m_txtNum);
            this.groupBox1.Controls.Add(this.m_cboReapt_Indictator);
            this.groupBox1.Controls.Add(this.m_txtda);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(3, 153);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(834, 395);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "医嘱信息";
            // 
            // m_txtFreq
            // 
            this.m_txtFreq.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.m_txtFreq.Location = new System.Drawing.Point(240, 52);
            this.m_txtFreq.m_blnDefSelect = true;
            this.m_txtFreq.m_blnEmpty = true;
            this.m_txtFreq.m_blnEnterShowList = true;
            this.m_txtFreq.m_blnFirstFind = true;
            this.m_txtFreq.m_blnFocuseShow = true;
            this.m_txtFreq.m_blnPagination = false;
            this.m_txtFreq.m_blnSelectItem = true;
            this.m_txtFreq.m_dtbDataSourse = null;
            this.m_txtFreq.m_intNowPage = 0;
            this.m_txtFreq.m_intPageRows = 10;
            this.m_txtFreq.m_intTotalPage = 1;
            this.m_txtFreq.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtFreq.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.m_txtFreq.m_listViewSize = new System.Drawing.Point(110, 130);
            this.m_txtFreq.m_objListViewColumnsArr = null;
            this.m_txtFreq.m_strSaveField = "FREQ_DESC";
            this.m_txtFreq.m_strShowField = "FREQ_DESC";
            this.m_txtFreq.m_strSQL = "SELECT * FROM perform_freq_dict t1 order by t1.serial_no";
            this.m_txtFreq.m_strSQLPage = null;
            this.m_txtFreq.Name = "m_txtFreq";
            this.m_txtFreq.Size = new System.Drawing.Size(50, 21);
            this.m_txtFreq.TabIndex = 8;
            this.m_txtFreq.TextChanged += new System.EventHandler(this.m_txtFreq_TextChanged);
            this.m_txtFreq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtFreq_KeyDown_1);
            // 
            // m_txtUser
            // 
            this.m_txtUser.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.m_txtUser.Location = new System.Drawing.Point(153, 52);
            this.m_txtUser.m_blnDefSelect = true;
            this.m_txtUser.m_blnEmpty = true;
            this.m_txtUser.m_blnEnterShowList = true;
            this.m_txtUser.m_blnFirstFind = true;
            this.m_txtUser.m_blnFocuseShow = true;
            this.m_txtUser.m_blnPagination = false;
            this.m_txtUser.m_blnSelectItem = true;
            this.m_txtUser.m_dtbDataSourse = null;
            this.m_txtUser.m_intNowPage = 0;
            this.m_txtUser.m_intPageRows = 10;
            this.m_txtUser.m_intTotalPage = 1;
            this.m_txtUser.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtUser.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.m_txtUser.m_listViewSize = new System.Drawing.Point(190, 130);
            this.m_txtUser.m_objListViewColumnsArr = null;
            this.m_txtUser.m_strSaveField = "ADMINISTRATION_NAME";
            this.m_txtUser.m_strShowField = "ADMINISTRATION_NAME";
            this.m_txtUser.m_strSQL = "SELECT   * FROM administration_dict t1 ORDER BY t1.serial_no";
            this.m_txtUser.m_strSQLPage = null;
            this.m_txtUser.Name = "m_txtUser";
            this.m_txtUser.Size = new System.Drawing.Size(50, 21);
            this.m_txtUser.TabIndex = 7;
            this.m_txtUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtUser_KeyDown);
            // 
            // m_txtUnits
            // 
            this.m_txtUnits.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.m_txtUnits.Location = new System.Drawing.Point(49, 52);
            this.m_txtUnits.m_blnDefSelect = true;
            this.m_txtUnits.m_blnEmpty = false;
            this.m_txtUnits.m_blnEnterShowList = true;
            this.m_txtUnits.m_blnFirstFind = true;
            this.m_txtUnits.m_blnFocuseShow = true;
            this.m_txtUnits.m_blnPagination = false;
            this.m_txtUnits.m_blnSelectItem = true;
            this.m_txtUnits.m_dtbDataSourse = null;
            this.m_txtUnits.m_intNowPage = 0;
            this.m_txtUnits.m_intPageRows = 10;
            this.m_txtUnits.m_intTotalPage = 1;
            this.m_txtUnits.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtUnits.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.m_txtUnits.m_listViewSize = new System.Drawing.Point(135, 130);
            this.m_txtUnits.m_objListViewColumnsArr = null;
            this.m_txtUnits.m_strSaveField = "dosage_units";
            this.m_txtUnits.m_strShowField = "dosage_units";
            this.m_txtUnits.m_strSQL = "select t1.dosage_units,t1.input_code from dosage_units_dict t1 order by t1.serial_" +
                "no";
            this.m_txtUnits.m_strSQLPage = null;
            this.m_txtUnits.Name = "m_txtUnits";
            this.m_txtUnits.Size = new System.Drawing.Size(50, 21);
            this.m_txtUnits.TabIndex = 6;
            this.m_txtUnits.TextChanged += new System.EventHandler(this.m_txtUnits_TextChanged);
            this.m_txtUnits.Enter += new System.EventHandler(this.m_txtUnits_Enter);
            // 
            // m_txtDosage
            // 
            this.m_txtDosage.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.m_txtDosage.Location = new System.Drawing.Point(543, 20);
            this.m_txtDosage.m_blnDefSelect = true;
            this.m_txtDosage.m_blnEmpty = false;
            this.m_txtDosage.m_blnEnterShowList = true;
            this.m_txtDosage.m_blnFirstFind = false;
            this.m_txtDosage.m_blnFocuseShow = false;
            this.m_txtDosage.m_blnPagination = false;
            this.m_txtDosage.m_blnSelectItem = true;
            this.m_txtDosage.m_dtbDataSourse = null;
            this.m_txtDosage.m_intNowPage = 0;
            this.m_txtDosage.m_intPageRows = 10;
            this.m_txtDosage.m_intTotalPage = 1;
            this.m_txtDosage.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.RightBottom;
            this.m_txtDosage.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.m_txtDosage.m_listViewSize = new System.Drawing.Point(410, 80);
            this.m_txtDosage.m_objListViewColumnsArr = null;
            this.m_txtDosage.m_strSaveField = "dosage";
            this.m_txtDosage.m_strShowField = "amount";
            this.m_txtDosage.m_strSQL = "";
            this.m_txtDosage.m_strSQLPage = null;
            this.m_txtDosage.Name = "m_txtDosage";
            this.m_txtDosage.Size = new System.Drawing.Size(59, 21);
            this.m_txtDosage.TabIndex = 5;
            this.m_txtDosage.TextChanged += new System.EventHandler(this.m_txtDosage_TextChanged);
            this.m_txtDosage.Enter += new System.EventHandler(this.m_txtDosage_Enter);
            this.m_txtDosage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtDosage_KeyPress);
            this.m_txtDosage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_txtDosage_KeyUp);
            // 
            // m_txtOrderClass
            // 
            this.m_txtOrderClass.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.m_txtOrderClass.Location = new System.Drawing.Point(148, 19);
            this.m_txtOrderClass.m_blnDefSelect = true;
            this.m_txtOrderClass.m_blnEmpty = false;
            this.m_txtOrderClass.m_blnEnterShowList = true;
            this.m_txtOrderClass.m_blnFirstFind = true;
            this.m_txtOrderClass.m_blnFocuseShow = true;
            this.m_txtOrderClass.m_blnPagination = false;
            this.m_txtOrderClass.m_blnSelectItem = true;
            this.m_txtOrderClass.m_dtbDataSourse = null;
            this.m_txtOrderClass.m_intNowPage = 0;
            this.m_txtOrderClass.m_intPageRows = 10;
            this.m_txtOrderClass.m_intTotalPage = 1;
            this.m_txtOrderClass.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtOrderClass.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.m_txtOrderClass.m_listViewSize = new System.Drawing.Point(60, 140);
            this.m_txtOrderClass.m_objListViewColumnsArr = null;
            this.m_txtOrderClass.m_strSaveField = "ORDER_CLASS_CODE";
            this.m_txtOrderClass.m_strShowField = "ORDER_CLASS_NAME";
            this.m_txtOrderClass.m_strSQL = "select * from order_class_dict";
            this.m_txtOrderClass.m_strSQLPage = null;
            this.m_txtOrderClass.Name = "m_txtOrderClass";
            this.m_txtOrderClass.Size = new System.Drawing.Size(50, 21);
            this.m_txtOrderClass.TabIndex = 3;
            this.m_txtOrderClass.TextChanged += new System.EventHandler(this.m_txtOrderClass_TextChanged);
            // 
            // m_txtOrderName
            // 
            this.m_txtOrderName.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromDataSouse;
            this.m_txtOrderName.Location = new System.Drawing.Point(262, 19);
            this.m_txtOrderName.m_blnDefSelect = true;
            this.m_txtOrderName.m_blnEmpty = false;
            this.m_txtOrderName.m_blnEnterShowList = true;
            this.m_txtOrderName.m_blnFirstFind = true;
            this.m_txtOrderName.m_blnFocuseShow = true;
            this.m_txtOrderName.m_blnPagination = true;
            this.m_txtOrderName.m_blnSelectItem = true;
            this.m_txtOrderName.m_dtbDataSourse = null;
            this.m_txtOrderName.m_intNowPage = 0;
            this.m_txtOrderName.m_intPageRows = 10;
            this.m_txtOrderName.m_intTotalPage = 1;
            this.m_txtOrderName.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtOrderName.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.m_txtOrderName.m_listViewSize = new System.Drawing.Point(296, 150);
            this.m_txtOrderName.m_objListViewColumnsArr = null;
            this.m_txtOrderName.m_strSaveField = "ITEM_CODE";
            this.m_txtOrderName.m_strShowField = "ITEM_NAME";
            this.m_txtOrderName.m_strSQL = "";
            this.m_txtOrderName.m_strSQLPage = null;
            this.m_txtOrderName.Name = "m_txtOrderName";
            this.m_txtOrderName.Size = new System.Drawing.Size(236, 21);
            this.m_txtOrderName.TabIndex = 4;
            this.m_txtOrderName.TextChanged += new System.EventHandler(this.m_txtOrderName_TextChanged);
            this.m_txtOrderName.Enter += new System.EventHandler(this.m_txtOrderName_Enter_1);
            // 
            // btnEmpty
            // 
            this.btnEmpty.Location = new System.Drawing.Point(633, 18);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(75, 22);
            this.btnEmpty.TabIndex = 199;
            this.btnEmpty.Text = "新增";
            this.btnEmpty.UseVisualStyleBackColor = true;
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            // 
            // m_cmdSubOrder
            // 
            this.m_cmdSubOrder.Location = new System.Drawing.Point(716, 45);
            this.m_cmdSubOrder.Name = "m_cmdSubOrder";
            this.m_cmdSubOrder.Size = new System.Drawing.Size(75, 22);
            this.m_cmdSubOrder.TabIndex = 193;
            this.m_cmdSubOrder.Text = "子医嘱";
            this.m_cmdSubOrder.UseVisualStyleBackColor = true;
            this.m_cmdSubOrder.Click += new System.EventHandler(this.btnChild_Click);
            // 
            // dgvOrder
            // 
            this.dgvOrder.AllowUserToAddRows = false;
            this.dgvOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderCL,
            this.colOrderClass,
            this.colOrderText,
            this.colDosage,
            this.colUnit,
            this.colUseType,
            this.colFreq,
            this.colFreqCount,
            this.colSplit,
            this.colInterValUnit,
            this.colOrderCode,
            this.colOrderDH,
            this.colChildOrderDH,
            this.colIsChildOrder,
            this.colClassSave,
            this.colSpec,
            this.colShul});
            this.dgvOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvOrder.Location = new System.Drawing.Point(3, 89);
            this.dgvOrder.Name = "dgvOrder";
            this.dgvOrder.RowHeadersVisible = false;
            this.dgvOrder.RowTemplate.Height = 23;
            this.dgvOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrder.Size = new System.Drawing.Size(828, 303);
            this.dgvOrder.TabIndex = 192;
            this.dgvOrder.CurrentCellChanged += new System.EventHandler(this.dgvOrder_CurrentCellChanged);
            // 
            // colOrderCL
            // 
            this.colOrderCL.HeaderText = "长临";
            this.colOrderCL.Name = "colOrderCL";
            this.colOrderCL.ReadOnly = true;
            this.colOrderCL.Width = 55;
            // 
            // colOrderClass
            // 
            this.colOrderClass.HeaderText = "类别";
            this.colOrderClass.Name = "colOrderClass";
            this.colOrderClass.ReadOnly = true;
            this.colOrderClass.Width = 60;
            // 
            // colOrderText
            // 
            this.colOrderText.HeaderText = "医嘱内容";
            this.colOrderText.Name = "colOrderText";
            this.colOrderText.ReadOnly = true;
            this.colOrderText.Width = 200;
            // 
            // colDosage
            // 
            this.colDosage.HeaderText = "剂量";
            this.colDosage.Name = "colDosage";
            this.colDosage.ReadOnly = true;
            this.colDosage.Width = 55;
            // 
            // colUnit
            // 
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.Width = 40;
            // 
            // colUseType
            // 
            this.colUseType.HeaderText = "用法";
            this.colUseType.Name = "colUseType";
            this.colUseType.ReadOnly = true;
            this.colUseType.Width = 70;
            // 
            // colFreq
            // 
            this.colFreq.HeaderText = "频次";
            this.colFreq.Name = "colFreq";
            this.colFreq.ReadOnly = true;
            this.colFreq.Width = 60;
            // 
            // colFreqCount
            // 
            this.colFreqCount.HeaderText = "次";
            this.colFreqCount.Name = "colFreqCount";
            this.colFreqCount.ReadOnly = true;
            this.colFreqCount.Width = 40;
            // 
            // colSplit
            // 
            this.colSplit.HeaderText = "/";
            this.colSplit.Name = "colSplit";
            this.colSplit.ReadOnly = true;
            this.colSplit.Width = 25;
            // 
            // colInterValUnit
            // 
            this.colInterValUnit.HeaderText = "日";
            this.colInterValUnit.Name = "colInterValUnit";
            this.colInterValUnit.ReadOnly = true;
            this.colInterValUnit.Width = 40;
            // 
            // colOrderCode
            // 
            this.colOrderCode.HeaderText = "医嘱内容代码";
            this.colOrderCode.Name = "colOrderCode";
            this.colOrderCode.ReadOnly = true;
            this.colOrderCode.Visible = false;
            // 
            // colOrderDH
            // 
            this.colOrderDH.HeaderText = "医嘱代号";
            this.colOrderDH.Name = "colOrderDH";
            this.colOrderDH.ReadOnly = true;
            this.colOrderDH.Visible = false;
            // 
            // colChildOrderDH
            // 
            this.colChildOrderDH.HeaderText = "子医嘱代号";
            this.colChildOrderDH.Name = "colChildOrderDH";
            this.colChildOrderDH.ReadOnly = true;
            this.colChildOrderDH.Visible = false;
            // 
            // colIsChildOrder
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Turquoise;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Blue;
            this.colIsChildOrder.DefaultCellStyle = dataGridViewCellStyle1;
            this.colIsChildOrder.HeaderText = "子医嘱";
            this.colIsChildOrder.Name = "colIsChildOrder";
            this.colIsChildOrder.ReadOnly = true;
            this.colIsChildOrder.Width = 50;
            // 
            // colClassSave
            // 
            this.colClassSave.HeaderText = "类别";
            this.colClassSave.Name = "colClassSave";
            this.colClassSave.ReadOnly = true;
            this.colClassSave.Visible = false;
            // 
            // colSpec
            // 
            this.colSpec.HeaderText = "规格";
            this.colSpec.Name = "colSpec";
            this.colSpec.ReadOnly = true;
            this.colSpec.Visible = false;
            // 
            // colShul
            // 
            this.colShul.HeaderText = "数量";
            this.colShul.Name = "colShul";
            this.colShul.ReadOnly = true;
            this.colShul.Visible = false;
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Location = new System.Drawing.Point(633, 45);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(75, 22);
            this.m_cmdSave.TabIndex = 9;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.btnSingle_Click);
            // 
            // m_cboTimeUnit
            // 
            this.m_cboTimeUnit.Enabled = false;
            this.m_cboTimeUnit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTimeUnit.Location = new System.Drawing.Point(368, 52);
            this.m_cboTimeUnit.Name = "m_cboTimeUnit";
            this.m_cboTimeUnit.Size = new System.Drawing.Size(40, 20);
            this.m_cboTimeUnit.TabIndex = 168;
            this.m_cboTimeUnit.TabStop = false;
            // 
            // m_txtNum
            // 
            this.m_txtNum.Enabled = false;
            this.m_txtNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtNum.Location = new System.Drawing.Point(296, 52);
            this.m_txtNum.Name = "m_txtNum";
            this.m_txtNum.Size = new System.Drawing.Size(24, 21);
            this.m_txtNum.TabIndex = 7;
            // 
            // m_cboReapt_Indictator
            // 
            this.m_cboReapt_Indictator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboReapt_Indictator.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboReapt_Indictator.Items.AddRange(new object[] {
            "长期",
            "临时"});
            this.m_cboReapt_Indictator.Location = new System.Drawing.Point(47, 19);
            this.m_cboReapt_Indictator.Name = "m_cboReapt_Indictator";
            this.m_cboReapt_Indictator.Size = new System.Drawing.Size(59, 20);
            this.m_cboReapt_Indictator.TabIndex = 2;
            this.m_cboReapt_Indictator.SelectedIndexChanged += new System.EventHandler(this.m_cboReapt_Indictator_SelectedIndexChanged);
            this.m_cboReapt_Indictator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cboReapt_Indictator_KeyDown);
            // 
            // m_txtda
            // 
            this.m_txtda.Enabled = false;
            this.m_txtda.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtda.Location = new System.Drawing.Point(345, 52);
            this.m_txtda.Name = "m_txtda";
            this.m_txtda.Size = new System.Drawing.Size(23, 21);
            this.m_txtda.TabIndex = 167;
            this.m_txtda.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(322, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 12);
            this.label10.TabIndex = 176;
            this.label10.Text = "次/";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(110, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 175;
            this.label8.Text = "用法：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(10, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 174;
            this.label7.Text = "单位：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(502, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 173;
            this.label6.Text = "剂量：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(203, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 172;
            this.label5.Text = "医嘱内容：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(4, 22);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(47, 12);
            this.label26.TabIndex = 169;
            this.label26.Text = "长/临：";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(109, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 170;
            this.label13.Text = "类别：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(205, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 171;
            this.label4.Text = "频次：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnLisUnSelect);
            this.tabPage1.Controls.Add(this.btnLisSelect);
            this.tabPage1.Controls.Add(this.tlvLisExcDept);
            this.tabPage1.Controls.Add(this.tlvLisSamp);
            this.tabPage1.Controls.Add(this.lsvLisDicItem);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.m_lsvLab_Test_Items);
            this.tabPage1.Controls.Add(this.chkEmergency);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.m_txtLisSamp);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.radioButton2);
            this.tabPage1.Controls.Add(this.m_dtmSampDate);
            this.tabPage1.Controls.Add(this.radioButton1);
            this.tabPage1.Controls.Add(this.m_txtItemFilter);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.btnLisExit);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.btnLisDel);
            this.tabPage1.Controls.Add(this.btnLisNew);
            this.tabPage1.Controls.Add(this.btnLisSave);
            this.tabPage1.Controls.Add(this.tlvLisGroup);
            this.tabPage1.Controls.Add(this.tlvLisType);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(840, 551);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "检验申请";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnLisUnSelect
            // 
            this.btnLisUnSelect.Location = new System.Drawing.Point(319, 44);
            this.btnLisUnSelect.Name = "btnLisUnSelect";
            this.btnLisUnSelect.Size = new System.Drawing.Size(68, 23);
            this.btnLisUnSelect.TabIndex = 558;
            this.btnLisUnSelect.Text = "取消选择";
            this.btnLisUnSelect.UseVisualStyleBackColor = true;
            this.btnLisUnSelect.Click += new System.EventHandler(this.btnLisUnSelect_Click);
            // 
            // btnLisSelect
            // 
            this.btnLisSelect.Location = new System.Drawing.Point(319, 71);
            this.btnLisSelect.Name = "btnLisSelect";
            this.btnLisSelect.Size = new System.Drawing.Size(68, 23);
            this.btnLisSelect.TabIndex = 557;
            this.btnLisSelect.Text = "全选";
            this.btnLisSelect.UseVisualStyleBackColor = true;
            this.btnLisSelect.Click += new System.EventHandler(this.btnLisSelect_Click);
            // 
            // tlvLisExcDept
            // 
            this.tlvLisExcDept.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.tlvLisExcDept.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlvLisExcDept.Location = new System.Drawing.Point(81, 13);
            this.tlvLisExcDept.m_blnDefSelect = true;
            this.tlvLisExcDept.m_blnEmpty = false;
            this.tlvLisExcDept.m_blnEnterShowList = true;
            this.tlvLisExcDept.m_blnFirstFind = true;
            this.tlvLisExcDept.m_blnFocuseShow = true;
            this.tlvLisExcDept.m_blnPagination = false;
            this.tlvLisExcDept.m_blnSelectItem = true;
            this.tlvLisExcDept.m_dtbDataSourse = null;
            this.tlvLisExcDept.m_intNowPage = 0;
            this.tlvLisExcDept.m_intPageRows = 10;
            this.tlvLisExcDept.m_intTotalPage = 1;
            this.tlvLisExcDept.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftBottom;
            this.tlvLisExcDept.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.tlvLisExcDept.m_listViewSize = new System.Drawing.Point(200, 150);
            this.tlvLisExcDept.m_objListViewColumnsArr = null;
            this.tlvLisExcDept.m_strSaveField = "dept_code";
            this.tlvLisExcDept.m_strShowField = "dept_name";
            this.tlvLisExcDept.m_strSQL = "";
            this.tlvLisExcDept.m_strSQLPage = null;
            this.tlvLisExcDept.Name = "tlvLisExcDept";
            this.tlvLisExcDept.Size = new System.Drawing.Size(158, 21);
            this.tlvLisExcDept.TabIndex = 1;
            // 
            // tlvLisSamp
            // 
            this.tlvLisSamp.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.tlvLisSamp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlvLisSamp.Location = new System.Drawing.Point(67, 470);
            this.tlvLisSamp.m_blnDefSelect = true;
            this.tlvLisSamp.m_blnEmpty = false;
            this.tlvLisSamp.m_blnEnterShowList = true;
            this.tlvLisSamp.m_blnFirstFind = true;
            this.tlvLisSamp.m_blnFocuseShow = true;
            this.tlvLisSamp.m_blnPagination = false;
            this.tlvLisSamp.m_blnSelectItem = true;
            this.tlvLisSamp.m_dtbDataSourse = null;
            this.tlvLisSamp.m_intNowPage = 0;
            this.tlvLisSamp.m_intPageRows = 10;
            this.tlvLisSamp.m_intTotalPage = 1;
            this.tlvLisSamp.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftTop;
            this.tlvLisSamp.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.tlvLisSamp.m_listViewSize = new System.Drawing.Point(205, 150);
            this.tlvLisSamp.m_objListViewColumnsArr = null;
            this.tlvLisSamp.m_strSaveField = "SPECIMAN_NAME";
            this.tlvLisSamp.m_strShowField = "SPECIMAN_NAME";
            this.tlvLisSamp.m_strSQL = "";
            this.tlvLisSamp.m_strSQLPage = null;
            this.tlvLisSamp.Name = "tlvLisSamp";
            this.tlvLisSamp.Size = new System.Drawing.Size(137, 21);
            this.tlvLisSamp.TabIndex = 5;
            this.tlvLisSamp.Enter += new System.EventHandler(this.tlvLisSamp_Enter);
            // 
            // lsvLisDicItem
            // 
            this.lsvLisDicItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsvLisDicItem.CheckBoxes = true;
            this.lsvLisDicItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader7});
            this.lsvLisDicItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lsvLisDicItem.FullRowSelect = true;
            this.lsvLisDicItem.GridLines = true;
            this.lsvLisDicItem.HideSelection = false;
            this.lsvLisDicItem.Location = new System.Drawing.Point(12, 98);
            this.lsvLisDicItem.MultiSelect = false;
            this.lsvLisDicItem.Name = "lsvLisDicItem";
            this.lsvLisDicItem.Size = new System.Drawing.Size(374, 338);
            this.lsvLisDicItem.TabIndex = 4;
            this.lsvLisDicItem.TabStop = false;
            this.lsvLisDicItem.UseCompatibleStateImageBehavior = false;
            this.lsvLisDicItem.View = System.Windows.Forms.View.Details;
            this.lsvLisDicItem.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lsvLisDicItem_ItemCheck);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "序号";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "检验项目代码";
            this.columnHeader3.Width = 0;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "检验项目名称";
            this.columnHeader4.Width = 236;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "输入码";
            this.columnHeader7.Width = 77;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(6, 473);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 545;
            this.label11.Text = "标本名称:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lsvLab_Test_Items
            // 
            this.m_lsvLab_Test_Items.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvLab_Test_Items.CheckBoxes = true;
            this.m_lsvLab_Test_Items.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader8});
            this.m_lsvLab_Test_Items.FullRowSelect = true;
            this.m_lsvLab_Test_Items.GridLines = true;
            this.m_lsvLab_Test_Items.HideSelection = false;
            this.m_lsvLab_Test_Items.Location = new System.Drawing.Point(10, 316);
            this.m_lsvLab_Test_Items.MultiSelect = false;
            this.m_lsvLab_Test_Items.Name = "m_lsvLab_Test_Items";
            this.m_lsvLab_Test_Items.Size = new System.Drawing.Size(385, 144);
            this.m_lsvLab_Test_Items.TabIndex = 554;
            this.m_lsvLab_Test_Items.TabStop = false;
            this.m_lsvLab_Test_Items.UseCompatibleStateImageBehavior = false;
            this.m_lsvLab_Test_Items.View = System.Windows.Forms.View.Details;
            this.m_lsvLab_Test_Items.Visible = false;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 70;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "检验项目代码";
            this.columnHeader5.Width = 0;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "检验项目名称";
            this.columnHeader6.Width = 286;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "输入码";
            this.columnHeader8.Width = 83;
            // 
            // chkEmergency
            // 
            this.chkEmergency.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkEmergency.Location = new System.Drawing.Point(270, 503);
            this.chkEmergency.Name = "chkEmergency";
            this.chkEmergency.Size = new System.Drawing.Size(51, 21);
            this.chkEmergency.TabIndex = 543;
            this.chkEmergency.Text = "急诊";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(210, 476);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 538;
            this.label14.Text = "标本说明:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtLisSamp
            // 
            this.m_txtLisSamp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtLisSamp.Location = new System.Drawing.Point(270, 473);
            this.m_txtLisSamp.MaxLength = 16;
            this.m_txtLisSamp.Name = "m_txtLisSamp";
            this.m_txtLisSamp.Size = new System.Drawing.Size(119, 21);
            this.m_txtLisSamp.TabIndex = 6;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(7, 506);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 539;
            this.label16.Text = "采样时间:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton2.Location = new System.Drawing.Point(250, 51);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(71, 16);
            this.radioButton2.TabIndex = 550;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "单项项目";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // m_dtmSampDate
            // 
            this.m_dtmSampDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dtmSampDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtmSampDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtmSampDate.Location = new System.Drawing.Point(67, 503);
            this.m_dtmSampDate.Name = "m_dtmSampDate";
            this.m_dtmSampDate.Size = new System.Drawing.Size(137, 21);
            this.m_dtmSampDate.TabIndex = 541;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton1.Location = new System.Drawing.Point(250, 71);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(53, 16);
            this.radioButton1.TabIndex = 549;
            this.radioButton1.Text = "组 套";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // m_txtItemFilter
            // 
            this.m_txtItemFilter.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtItemFilter.Location = new System.Drawing.Point(81, 68);
            this.m_txtItemFilter.MaxLength = 50;
            this.m_txtItemFilter.Name = "m_txtItemFilter";
            this.m_txtItemFilter.Size = new System.Drawing.Size(158, 21);
            this.m_txtItemFilter.TabIndex = 4;
            this.m_txtItemFilter.TextChanged += new System.EventHandler(this.m_txtItemFilter_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(8, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 547;
            this.label2.Text = "项    目:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 345);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 546;
            this.label3.Text = "检验项目明细";
            this.label3.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(8, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 12);
            this.label21.TabIndex = 542;
            this.label21.Text = "执行科室:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(8, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 544;
            this.label9.Text = "检验类别:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLisExit
            // 
            this.btnLisExit.Location = new System.Drawing.Point(397, 247);
            this.btnLisExit.Name = "btnLisExit";
            this.btnLisExit.Size = new System.Drawing.Size(75, 23);
            this.btnLisExit.TabIndex = 534;
            this.btnLisExit.Text = "退出";
            this.btnLisExit.UseVisualStyleBackColor = true;
            this.btnLisExit.Click += new System.EventHandler(this.btnLisExit_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lsvLisCp);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox5.Location = new System.Drawing.Point(482, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(358, 551);
            this.groupBox5.TabIndex = 84;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "临床路径检验项目";
            // 
            // lsvLisCp
            // 
            this.lsvLisCp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsvLisCp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLisXh,
            this.colLisDicCode,
            this.colLisDicName,
            this.colLisSamp,
            this.colLisIsGroup,
            this.colLisGroupName,
            this.colLisEmergency,
            this.colLisImportant,
            this.colLisSampDec,
            this.colLisSampDate,
            this.colLisTypeCode,
            this.colLisType,
            this.colLisExcDeptCode,
            this.colLisExcDept});
            this.lsvLisCp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lsvLisCp.FullRowSelect = true;
            this.lsvLisCp.GridLines = true;
            this.lsvLisCp.HideSelection = false;
            this.lsvLisCp.Location = new System.Drawing.Point(6, 17);
            this.lsvLisCp.MultiSelect = false;
            this.lsvLisCp.Name = "lsvLisCp";
            this.lsvLisCp.Size = new System.Drawing.Size(347, 526);
            this.lsvLisCp.TabIndex = 533;
            this.lsvLisCp.TabStop = false;
            this.lsvLisCp.UseCompatibleStateImageBehavior = false;
            this.lsvLisCp.View = System.Windows.Forms.View.Details;
            // 
            // colLisXh
            // 
            this.colLisXh.Text = "序号";
            this.colLisXh.Width = 40;
            // 
            // colLisDicCode
            // 
            this.colLisDicCode.Text = "检验项目代码";
            this.colLisDicCode.Width = 0;
            // 
            // colLisDicName
            // 
            this.colLisDicName.Text = "检验项目名称";
            this.colLisDicName.Width = 212;
            // 
            // colLisSamp
            // 
            this.colLisSamp.Text = "样本";
            this.colLisSamp.Width = 90;
            // 
            // colLisIsGroup
            // 
            this.colLisIsGroup.Text = "是否组套";
            // 
            // colLisGroupName
            // 
            this.colLisGroupName.Text = "组套名称";
            this.colLisGroupName.Width = 80;
            // 
            // colLisEmergency
            // 
            this.colLisEmergency.Text = "是否急诊";
            // 
            // colLisImportant
            // 
            this.colLisImportant.DisplayIndex = 13;
            this.colLisImportant.Text = "重要医嘱";
            // 
            // colLisSampDec
            // 
            this.colLisSampDec.DisplayIndex = 7;
            this.colLisSampDec.Text = "样本说明";
            this.colLisSampDec.Width = 80;
            // 
            // colLisSampDate
            // 
            this.colLisSampDate.DisplayIndex = 8;
            this.colLisSampDate.Text = "采样时间";
            this.colLisSampDate.Width = 100;
            // 
            // colLisTypeCode
            // 
            this.colLisTypeCode.DisplayIndex = 9;
            this.colLisTypeCode.Text = "检验类别编码";
            this.colLisTypeCode.Width = 0;
            // 
            // colLisType
            // 
            this.colLisType.DisplayIndex = 10;
            this.colLisType.Text = "检验类别";
            this.colLisType.Width = 80;
            // 
            // colLisExcDeptCode
            // 
            this.colLisExcDeptCode.DisplayIndex = 11;
            this.colLisExcDeptCode.Text = "执行科室编码";
            this.colLisExcDeptCode.Width = 0;
            // 
            // colLisExcDept
            // 
            this.colLisExcDept.DisplayIndex = 12;
            this.colLisExcDept.Text = "执行科室";
            this.colLisExcDept.Width = 80;
            // 
            // btnLisDel
            // 
            this.btnLisDel.Location = new System.Drawing.Point(397, 206);
            this.btnLisDel.Name = "btnLisDel";
            this.btnLisDel.Size = new System.Drawing.Size(75, 23);
            this.btnLisDel.TabIndex = 83;
            this.btnLisDel.Text = "<<删除";
            this.btnLisDel.UseVisualStyleBackColor = true;
            this.btnLisDel.Click += new System.EventHandler(this.btnLisDel_Click);
            // 
            // btnLisNew
            // 
            this.btnLisNew.Location = new System.Drawing.Point(397, 123);
            this.btnLisNew.Name = "btnLisNew";
            this.btnLisNew.Size = new System.Drawing.Size(75, 23);
            this.btnLisNew.TabIndex = 82;
            this.btnLisNew.Text = "新增";
            this.btnLisNew.UseVisualStyleBackColor = true;
            this.btnLisNew.Click += new System.EventHandler(this.btnLisNew_Click);
            // 
            // btnLisSave
            // 
            this.btnLisSave.Location = new System.Drawing.Point(397, 168);
            this.btnLisSave.Name = "btnLisSave";
            this.btnLisSave.Size = new System.Drawing.Size(75, 23);
            this.btnLisSave.TabIndex = 81;
            this.btnLisSave.Text = "保存>>";
            this.btnLisSave.UseVisualStyleBackColor = true;
            this.btnLisSave.Click += new System.EventHandler(this.btnLisSave_Click);
            // 
            // tlvLisGroup
            // 
            this.tlvLisGroup.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.tlvLisGroup.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlvLisGroup.Location = new System.Drawing.Point(81, 68);
            this.tlvLisGroup.m_blnDefSelect = true;
            this.tlvLisGroup.m_blnEmpty = false;
            this.tlvLisGroup.m_blnEnterShowList = true;
            this.tlvLisGroup.m_blnFirstFind = true;
            this.tlvLisGroup.m_blnFocuseShow = true;
            this.tlvLisGroup.m_blnPagination = false;
            this.tlvLisGroup.m_blnSelectItem = true;
            this.tlvLisGroup.m_dtbDataSourse = null;
            this.tlvLisGroup.m_intNowPage = 0;
            this.tlvLisGroup.m_intPageRows = 10;
            this.tlvLisGroup.m_intTotalPage = 1;
            this.tlvLisGroup.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftBottom;
            this.tlvLisGroup.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.tlvLisGroup.m_listViewSize = new System.Drawing.Point(200, 150);
            this.tlvLisGroup.m_objListViewColumnsArr = null;
            this.tlvLisGroup.m_strSaveField = "item_code";
            this.tlvLisGroup.m_strShowField = "item_name";
            this.tlvLisGroup.m_strSQL = "";
            this.tlvLisGroup.m_strSQLPage = null;
            this.tlvLisGroup.Name = "tlvLisGroup";
            this.tlvLisGroup.Size = new System.Drawing.Size(158, 21);
            this.tlvLisGroup.TabIndex = 3;
            this.tlvLisGroup.TextChanged += new System.EventHandler(this.tlvLisGroup_TextChanged);
            this.tlvLisGroup.Enter += new System.EventHandler(this.tlvLisGroup_Enter);
            // 
            // tlvLisType
            // 
            this.tlvLisType.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.tlvLisType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlvLisType.Location = new System.Drawing.Point(81, 41);
            this.tlvLisType.m_blnDefSelect = true;
            this.tlvLisType.m_blnEmpty = false;
            this.tlvLisType.m_blnEnterShowList = true;
            this.tlvLisType.m_blnFirstFind = true;
            this.tlvLisType.m_blnFocuseShow = true;
            this.tlvLisType.m_blnPagination = false;
            this.tlvLisType.m_blnSelectItem = true;
            this.tlvLisType.m_dtbDataSourse = null;
            this.tlvLisType.m_intNowPage = 0;
            this.tlvLisType.m_intPageRows = 10;
            this.tlvLisType.m_intTotalPage = 1;
            this.tlvLisType.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftBottom;
            this.tlvLisType.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.tlvLisType.m_listViewSize = new System.Drawing.Point(200, 150);
            this.tlvLisType.m_objListViewColumnsArr = null;
            this.tlvLisType.m_strSaveField = "class_code";
            this.tlvLisType.m_strShowField = "class_name";
            this.tlvLisType.m_strSQL = "";
            this.tlvLisType.m_strSQLPage = null;
            this.tlvLisType.Name = "tlvLisType";
            this.tlvLisType.Size = new System.Drawing.Size(158, 21);
            this.tlvLisType.TabIndex = 2;
            this.tlvLisType.TextChanged += new System.EventHandler(this.tlvLisType_TextChanged);
            this.tlvLisType.Enter += new System.EventHandler(this.tlvLisType_Enter);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tlvCheckDept);
            this.tabPage3.Controls.Add(this.btnCheckExit);
            this.tabPage3.Controls.Add(this.btnCheckDel);
            this.tabPage3.Controls.Add(this.btnCheckNew);
            this.tabPage3.Controls.Add(this.btnCheckSave);
            this.tabPage3.Controls.Add(this.lsvCheckCp);
            this.tabPage3.Controls.Add(this.lsvCheckDicItem);
            this.tabPage3.Controls.Add(this.tlvCheckTypeSub);
            this.tabPage3.Controls.Add(this.tlvCheckType);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(840, 551);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "检查申请";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tlvCheckDept
            // 
            this.tlvCheckDept.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.tlvCheckDept.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlvCheckDept.Location = new System.Drawing.Point(69, 43);
            this.tlvCheckDept.m_blnDefSelect = true;
            this.tlvCheckDept.m_blnEmpty = false;
            this.tlvCheckDept.m_blnEnterShowList = true;
            this.tlvCheckDept.m_blnFirstFind = true;
            this.tlvCheckDept.m_blnFocuseShow = true;
            this.tlvCheckDept.m_blnPagination = false;
            this.tlvCheckDept.m_blnSelectItem = true;
            this.tlvCheckDept.m_dtbDataSourse = null;
            this.tlvCheckDept.m_intNowPage = 0;
            this.tlvCheckDept.m_intPageRows = 10;
            this.tlvCheckDept.m_intTotalPage = 1;
            this.tlvCheckDept.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftBottom;
            this.tlvCheckDept.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.tlvCheckDept.m_listViewSize = new System.Drawing.Point(225, 150);
            this.tlvCheckDept.m_objListViewColumnsArr = null;
            this.tlvCheckDept.m_strSaveField = "dept_code";
            this.tlvCheckDept.m_strShowField = "dept_name";
            this.tlvCheckDept.m_strSQL = "";
            this.tlvCheckDept.m_strSQLPage = null;
            this.tlvCheckDept.Name = "tlvCheckDept";
            this.tlvCheckDept.Size = new System.Drawing.Size(133, 21);
            this.tlvCheckDept.TabIndex = 539;
            // 
            // btnCheckExit
            // 
            this.btnCheckExit.Location = new System.Drawing.Point(383, 276);
            this.btnCheckExit.Name = "btnCheckExit";
            this.btnCheckExit.Size = new System.Drawing.Size(75, 23);
            this.btnCheckExit.TabIndex = 538;
            this.btnCheckExit.Text = "退出";
            this.btnCheckExit.UseVisualStyleBackColor = true;
            this.btnCheckExit.Click += new System.EventHandler(this.btnCheckExit_Click);
            // 
            // btnCheckDel
            // 
            this.btnCheckDel.Location = new System.Drawing.Point(383, 235);
            this.btnCheckDel.Name = "btnCheckDel";
            this.btnCheckDel.Size = new System.Drawing.Size(75, 23);
            this.btnCheckDel.TabIndex = 537;
            this.btnCheckDel.Text = "<<删除";
            this.btnCheckDel.UseVisualStyleBackColor = true;
            this.btnCheckDel.Click += new System.EventHandler(this.btnCheckDel_Click);
            // 
            // btnCheckNew
            // 
            this.btnCheckNew.Location = new System.Drawing.Point(383, 152);
            this.btnCheckNew.Name = "btnCheckNew";
            this.btnCheckNew.Size = new System.Drawing.Size(75, 23);
            this.btnCheckNew.TabIndex = 536;
            this.btnCheckNew.Text = "新增";
            this.btnCheckNew.UseVisualStyleBackColor = true;
            this.btnCheckNew.Click += new System.EventHandler(this.btnCheckNew_Click);
            // 
            // btnCheckSave
            // 
            this.btnCheckSave.Location = new System.Drawing.Point(383, 197);
            this.btnCheckSave.Name = "btnCheckSave";
            this.btnCheckSave.Size = new System.Drawing.Size(75, 23);
            this.btnCheckSave.TabIndex = 535;
            this.btnCheckSave.Text = "保存>>";
            this.btnCheckSave.UseVisualStyleBackColor = true;
            this.btnCheckSave.Click += new System.EventHandler(this.btnCheckSave_Click);
            // 
            // lsvCheckCp
            // 
            this.lsvCheckCp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsvCheckCp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCheckXh,
            this.colCheckCode,
            this.colCheckName,
            this.colCheckType,
            this.colCheckTypeSub,
            this.colCheckImportant});
            this.lsvCheckCp.FullRowSelect = true;
            this.lsvCheckCp.GridLines = true;
            this.lsvCheckCp.HideSelection = false;
            this.lsvCheckCp.Location = new System.Drawing.Point(470, 70);
            this.lsvCheckCp.MultiSelect = false;
            this.lsvCheckCp.Name = "lsvCheckCp";
            this.lsvCheckCp.Size = new System.Drawing.Size(366, 410);
            this.lsvCheckCp.TabIndex = 403;
            this.lsvCheckCp.TabStop = false;
            this.lsvCheckCp.UseCompatibleStateImageBehavior = false;
            this.lsvCheckCp.View = System.Windows.Forms.View.Details;
            // 
            // colCheckXh
            // 
            this.colCheckXh.Text = "序号";
            this.colCheckXh.Width = 45;
            // 
            // colCheckCode
            // 
            this.colCheckCode.Text = "检验项目代码";
            this.colCheckCode.Width = 0;
            // 
            // colCheckName
            // 
            this.colCheckName.Text = "检验项目名称";
            this.colCheckName.Width = 207;
            // 
            // colCheckType
            // 
            this.colCheckType.Text = "检查类别";
            this.colCheckType.Width = 88;
            // 
            // colCheckTypeSub
            // 
            this.colCheckTypeSub.Text = "子类别";
            this.colCheckTypeSub.Width = 80;
            // 
            // colCheckImportant
            // 
            this.colCheckImportant.Text = "重要医嘱";
            // 
            // lsvCheckDicItem
            // 
            this.lsvCheckDicItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsvCheckDicItem.CheckBoxes = true;
            this.lsvCheckDicItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.lsvCheckDicItem.FullRowSelect = true;
            this.lsvCheckDicItem.GridLines = true;
            this.lsvCheckDicItem.HideSelection = false;
            this.lsvCheckDicItem.Location = new System.Drawing.Point(8, 70);
            this.lsvCheckDicItem.MultiSelect = false;
            this.lsvCheckDicItem.Name = "lsvCheckDicItem";
            this.lsvCheckDicItem.Size = new System.Drawing.Size(358, 410);
            this.lsvCheckDicItem.TabIndex = 402;
            this.lsvCheckDicItem.TabStop = false;
            this.lsvCheckDicItem.UseCompatibleStateImageBehavior = false;
            this.lsvCheckDicItem.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "序号";
            this.columnHeader9.Width = 55;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "检验项目代码";
            this.columnHeader10.Width = 0;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "检验项目名称";
            this.columnHeader11.Width = 229;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "输入码";
            this.columnHeader12.Width = 88;
            // 
            // tlvCheckTypeSub
            // 
            this.tlvCheckTypeSub.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.tlvCheckTypeSub.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlvCheckTypeSub.Location = new System.Drawing.Point(208, 15);
            this.tlvCheckTypeSub.m_blnDefSelect = true;
            this.tlvCheckTypeSub.m_blnEmpty = false;
            this.tlvCheckTypeSub.m_blnEnterShowList = true;
            this.tlvCheckTypeSub.m_blnFirstFind = true;
            this.tlvCheckTypeSub.m_blnFocuseShow = true;
            this.tlvCheckTypeSub.m_blnPagination = false;
            this.tlvCheckTypeSub.m_blnSelectItem = true;
            this.tlvCheckTypeSub.m_dtbDataSourse = null;
            this.tlvCheckTypeSub.m_intNowPage = 0;
            this.tlvCheckTypeSub.m_intPageRows = 10;
            this.tlvCheckTypeSub.m_intTotalPage = 1;
            this.tlvCheckTypeSub.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftBottom;
            this.tlvCheckTypeSub.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.tlvCheckTypeSub.m_listViewSize = new System.Drawing.Point(180, 150);
            this.tlvCheckTypeSub.m_objListViewColumnsArr = null;
            this.tlvCheckTypeSub.m_strSaveField = "EXAM_SUBCLASS_NAME";
            this.tlvCheckTypeSub.m_strShowField = "EXAM_SUBCLASS_NAME";
            this.tlvCheckTypeSub.m_strSQL = "";
            this.tlvCheckTypeSub.m_strSQLPage = null;
            this.tlvCheckTypeSub.Name = "tlvCheckTypeSub";
            this.tlvCheckTypeSub.Size = new System.Drawing.Size(133, 21);
            this.tlvCheckTypeSub.TabIndex = 3;
            this.tlvCheckTypeSub.TextChanged += new System.EventHandler(this.tlvCheckTypeSub_TextChanged);
            this.tlvCheckTypeSub.Enter += new System.EventHandler(this.tlvCheckTypeSub_Enter);
            // 
            // tlvCheckType
            // 
            this.tlvCheckType.findDataMode = jalmeDor.Cp.Gui.Control.txtListView.findMode.fromListView;
            this.tlvCheckType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlvCheckType.Location = new System.Drawing.Point(69, 15);
            this.tlvCheckType.m_blnDefSelect = true;
            this.tlvCheckType.m_blnEmpty = false;
            this.tlvCheckType.m_blnEnterShowList = true;
            this.tlvCheckType.m_blnFirstFind = true;
            this.tlvCheckType.m_blnFocuseShow = true;
            this.tlvCheckType.m_blnPagination = false;
            this.tlvCheckType.m_blnSelectItem = true;
            this.tlvCheckType.m_dtbDataSourse = null;
            this.tlvCheckType.m_intNowPage = 0;
            this.tlvCheckType.m_intPageRows = 10;
            this.tlvCheckType.m_intTotalPage = 1;
            this.tlvCheckType.m_ListViewAlign = jalmeDor.Cp.Gui.Control.txtListView.ListViewAlign.LeftBottom;
            this.tlvCheckType.m_listViewLocation = new System.Drawing.Point(0, 0);
            this.tlvCheckType.m_listViewSize = new System.Drawing.Point(280, 150);
            this.tlvCheckType.m_objListViewColumnsArr = null;
            this.tlvCheckType.m_strSaveField = "EXAM_CLASS_NAME";
            this.tlvCheckType.m_strShowField = "EXAM_CLASS_NAME";
            this.tlvCheckType.m_strSQL = "";
            this.tlvCheckType.m_strSQLPage = null;
            this.tlvCheckType.Name = "tlvCheckType";
            this.tlvCheckType.Size = new System.Drawing.Size(133, 21);
            this.tlvCheckType.TabIndex = 2;
            this.tlvCheckType.Leave += new System.EventHandler(this.tlvCheckType_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 540;
            this.label15.Text = "发往科室：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "检查类别：";
            // 
            // frmNodeOrderGenerate_Dalvaria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 576);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.Name = "frmNodeOrderGenerate_Dalvaria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "临床路径节点医嘱生成";
            this.Load += new System.EventHandler(this.frmNodeOrderGenerate_Dalvaria_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal jalmeDor.Cp.Gui.Control.txtListView m_txtOrderClass;
        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;

        internal System.Windows.Forms.ComboBox m_cboTimeUnit;
        internal System.Windows.Forms.TextBox m_txtNum;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.ComboBox m_cboReapt_Indictator;
        internal System.Windows.Forms.TextBox m_txtda;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label26;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Button m_cmdSave;
        internal System.Windows.Forms.Button m_cmdSubOrder;
        internal System.Windows.Forms.DataGridView dgvOrder;
        internal System.Windows.Forms.Button btnEmpty;
        internal jalmeDor.Cp.Gui.Control.txtListView m_txtFreq;
        internal jalmeDor.Cp.Gui.Control.txtListView m_txtUser;
        internal jalmeDor.Cp.Gui.Control.txtListView m_txtUnits;
        internal jalmeDor.Cp.Gui.Control.txtListView m_txtDosage;
        internal jalmeDor.Cp.Gui.Control.txtListView m_txtOrderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderCL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderText;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDosage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUseType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFreq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFreqCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSplit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInterValUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderDH;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChildOrderDH;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsChildOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClassSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShul;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox5;
        internal System.Windows.Forms.ListView lsvLisCp;
        private System.Windows.Forms.ColumnHeader colLisXh;
        private System.Windows.Forms.ColumnHeader colLisDicCode;
        private System.Windows.Forms.ColumnHeader colLisDicName;
        internal jalmeDor.Cp.Gui.Control.txtListView tlvLisExcDept;
        internal jalmeDor.Cp.Gui.Control.txtListView tlvLisSamp;
        internal System.Windows.Forms.ListView lsvLisDicItem;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Label label11;
        internal System.Windows.Forms.ListView m_lsvLab_Test_Items;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        internal jalmeDor.Cp.Gui.Control.txtListView tlvLisGroup;
        private System.Windows.Forms.Label label14;
        internal jalmeDor.Cp.Gui.Control.txtListView tlvLisType;
        internal System.Windows.Forms.TextBox m_txtLisSamp;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.DateTimePicker m_dtmSampDate;
        internal System.Windows.Forms.TextBox m_txtItemFilter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Button btnLisUnSelect;
        internal System.Windows.Forms.Button btnLisSelect;
        internal System.Windows.Forms.Button btnLisDel;
        internal System.Windows.Forms.Button btnLisNew;
        internal System.Windows.Forms.Button btnLisSave;
        internal System.Windows.Forms.Button btnLisExit;
        internal System.Windows.Forms.RadioButton radioButton2;
        internal System.Windows.Forms.RadioButton radioButton1;
        internal System.Windows.Forms.CheckBox chkEmergency;
        private System.Windows.Forms.ColumnHeader colLisSamp;
        private System.Windows.Forms.ColumnHeader colLisSampDec;
        private System.Windows.Forms.ColumnHeader colLisSampDate;
        private System.Windows.Forms.ColumnHeader colLisTypeCode;
        private System.Windows.Forms.ColumnHeader colLisType;
        private System.Windows.Forms.ColumnHeader colLisExcDeptCode;
        private System.Windows.Forms.ColumnHeader colLisExcDept;
        private System.Windows.Forms.ColumnHeader colLisEmergency;
        private System.Windows.Forms.ColumnHeader colLisIsGroup;
        private System.Windows.Forms.ColumnHeader colLisGroupName;
        internal jalmeDor.Cp.Gui.Control.txtListView tlvCheckType;
        internal System.Windows.Forms.Button btnCheckExit;
        internal System.Windows.Forms.Button btnCheckDel;
        internal System.Windows.Forms.Button btnCheckNew;
        internal System.Windows.Forms.Button btnCheckSave;
        internal System.Windows.Forms.ListView lsvCheckCp;
        private System.Windows.Forms.ColumnHeader colCheckXh;
        private System.Windows.Forms.ColumnHeader colCheckCode;
        private System.Windows.Forms.ColumnHeader colCheckName;
        private System.Windows.Forms.ColumnHeader colCheckType;
        internal System.Windows.Forms.ListView lsvCheckDicItem;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        internal jalmeDor.Cp.Gui.Control.txtListView tlvCheckTypeSub;
        private System.Windows.Forms.Label label12;
        internal jalmeDor.Cp.Gui.Control.txtListView tlvCheckDept;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ColumnHeader colCheckTypeSub;
        private System.Windows.Forms.ColumnHeader colLisImportant;
        private System.Windows.Forms.ColumnHeader colCheckImportant;
    }
}
