namespace jalmeDor.CommunityModule
{
    partial class frmPatientQuery
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox m_txtPatientName;
        private System.Windows.Forms.CheckBox m_chkFamilyAddress;
        private System.Windows.Forms.CheckBox m_chkBirthDay;
        private System.Windows.Forms.CheckBox m_chkSex;
        private System.Windows.Forms.CheckBox m_chkIdCard;
        private System.Windows.Forms.CheckBox m_chkName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton m_rdbMale;
        private System.Windows.Forms.RadioButton m_rdbFemale;
        private System.Windows.Forms.TextBox m_txtFamilyAddress;
        private System.Windows.Forms.TextBox m_txtIDCard;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpBirthDat;
        private System.Windows.Forms.Button m_cmdQuery;
        private System.Windows.Forms.TextBox m_txtPatientCardID;
        private System.Windows.Forms.CheckBox m_chkPatientCardID;
        private System.Windows.Forms.TextBox m_txtPhoneNumber;
        private System.Windows.Forms.CheckBox m_chkPhoneNumber;
        private System.Windows.Forms.Button xpButton1;
        private System.Windows.Forms.CheckBox m_chkDept;
        private System.Windows.Forms.CheckBox m_chkCommunity;
        internal jalmeDor.Ehr.Control.txtListView m_txtDept;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.ComboBox m_cboCommunity;
        private System.Windows.Forms.Button m_cmdRelevance;
        internal System.Windows.Forms.DataGridView m_dgvPatientInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colPatientId;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colPatientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colPatientCardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colPatientSex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colPatientBirthDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colPatientIDCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colHomePhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colHomeAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colLinkManName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colLinkManPhone;
        internal System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtMarriage;
        private System.Windows.Forms.TextBox m_txtNative;
        private System.Windows.Forms.TextBox m_txtBloodType;
        private System.Windows.Forms.TextBox m_txtAddress;
        private System.Windows.Forms.TextBox m_txtNationality;
        private System.Windows.Forms.TextBox m_txtNation;
        private System.Windows.Forms.TextBox m_txtProfessional;
        private System.Windows.Forms.TextBox m_txtLinkmanPhone;
        private System.Windows.Forms.TextBox m_txtLinkman;
        private System.Windows.Forms.TextBox m_txtBRPhone;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtCardId;
        private System.Windows.Forms.TextBox m_txtSex;
        private System.Windows.Forms.TextBox m_txtName;
        private System.Windows.Forms.Button m_cmdRelevanceOk;
        internal System.Windows.Forms.DataGridView m_dgvGLRecords;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtBirthdate;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox m_chkJDRecord;
        private System.Windows.Forms.CheckBox m_chkMZRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn colpatientid;
        private System.Windows.Forms.DataGridViewTextBoxColumn collastname;
        private System.Windows.Forms.DataGridViewTextBoxColumn colpatientcardid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colsex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colbirth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colidcard;
        private System.Windows.Forms.DataGridViewTextBoxColumn colhomephone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colhomeaddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colcontactpersonlastname;
        private System.Windows.Forms.DataGridViewTextBoxColumn colcontactpersonphone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZY;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBlood;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarriage;
        private System.Windows.Forms.CheckBox m_chkMZSameIdCard;
        private System.Windows.Forms.CheckBox m_chkMZSameName;
        private System.Windows.Forms.Button m_cmdExport;
        private System.Windows.Forms.CheckBox m_chkAllSameIdCard;
        private System.Windows.Forms.CheckBox m_chkAllSameName;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cmdExport = new System.Windows.Forms.Button();
            this.m_cmdRelevance = new System.Windows.Forms.Button();
            this.m_cboCommunity = new System.Windows.Forms.ComboBox();
            this.m_txtDept = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_chkDept = new System.Windows.Forms.CheckBox();
            this.m_chkCommunity = new System.Windows.Forms.CheckBox();
            this.xpButton1 = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_dtpBirthDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_rdbMale = new System.Windows.Forms.RadioButton();
            this.m_rdbFemale = new System.Windows.Forms.RadioButton();
            this.m_txtFamilyAddress = new System.Windows.Forms.TextBox();
            this.m_txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.m_txtPatientCardID = new System.Windows.Forms.TextBox();
            this.m_txtIDCard = new System.Windows.Forms.TextBox();
            this.m_txtPatientName = new System.Windows.Forms.TextBox();
            this.m_chkAllSameIdCard = new System.Windows.Forms.CheckBox();
            this.m_chkMZSameIdCard = new System.Windows.Forms.CheckBox();
            this.m_chkAllSameName = new System.Windows.Forms.CheckBox();
            this.m_chkMZSameName = new System.Windows.Forms.CheckBox();
            this.m_chkFamilyAddress = new System.Windows.Forms.CheckBox();
            this.m_chkBirthDay = new System.Windows.Forms.CheckBox();
            this.m_chkSex = new System.Windows.Forms.CheckBox();
            this.m_chkPhoneNumber = new System.Windows.Forms.CheckBox();
            this.m_chkPatientCardID = new System.Windows.Forms.CheckBox();
            this.m_chkIdCard = new System.Windows.Forms.CheckBox();
            this.m_chkName = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_dgvPatientInfo = new System.Windows.Forms.DataGridView();
            this.m_colPatientId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPatientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPatientCardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPatientSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPatientBirthDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPatientIDCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHomePhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colHomeAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLinkManName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLinkManPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.m_chkMZRegister = new System.Windows.Forms.CheckBox();
            this.m_chkJDRecord = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_dgvGLRecords = new System.Windows.Forms.DataGridView();
            this.colpatientid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.collastname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colpatientcardid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colsex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colbirth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colidcard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colhomephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colhomeaddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colcontactpersonlastname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colcontactpersonphone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBlood = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarriage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dtBirthdate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtMarriage = new System.Windows.Forms.TextBox();
            this.m_txtNative = new System.Windows.Forms.TextBox();
            this.m_txtBloodType = new System.Windows.Forms.TextBox();
            this.m_txtAddress = new System.Windows.Forms.TextBox();
            this.m_txtNationality = new System.Windows.Forms.TextBox();
            this.m_txtNation = new System.Windows.Forms.TextBox();
            this.m_txtProfessional = new System.Windows.Forms.TextBox();
            this.m_txtLinkmanPhone = new System.Windows.Forms.TextBox();
            this.m_txtLinkman = new System.Windows.Forms.TextBox();
            this.m_txtBRPhone = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtCardId = new System.Windows.Forms.TextBox();
            this.m_txtSex = new System.Windows.Forms.TextBox();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_cmdRelevanceOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPatientInfo)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGLRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.m_cmdExport);
            this.groupBox1.Controls.Add(this.m_cmdRelevance);
            this.groupBox1.Controls.Add(this.m_cboCommunity);
            this.groupBox1.Controls.Add(this.m_txtDept);
            this.groupBox1.Controls.Add(this.m_chkDept);
            this.groupBox1.Controls.Add(this.m_chkCommunity);
            this.groupBox1.Controls.Add(this.xpButton1);
            this.groupBox1.Controls.Add(this.m_cmdQuery);
            this.groupBox1.Controls.Add(this.m_dtpBirthDat);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.m_txtFamilyAddress);
            this.groupBox1.Controls.Add(this.m_txtPhoneNumber);
            this.groupBox1.Controls.Add(this.m_txtPatientCardID);
            this.groupBox1.Controls.Add(this.m_txtIDCard);
            this.groupBox1.Controls.Add(this.m_txtPatientName);
            this.groupBox1.Controls.Add(this.m_chkAllSameIdCard);
            this.groupBox1.Controls.Add(this.m_chkMZSameIdCard);
            this.groupBox1.Controls.Add(this.m_chkAllSameName);
            this.groupBox1.Controls.Add(this.m_chkMZSameName);
            this.groupBox1.Controls.Add(this.m_chkFamilyAddress);
            this.groupBox1.Controls.Add(this.m_chkBirthDay);
            this.groupBox1.Controls.Add(this.m_chkSex);
            this.groupBox1.Controls.Add(this.m_chkPhoneNumber);
            this.groupBox1.Controls.Add(this.m_chkPatientCardID);
            this.groupBox1.Controls.Add(this.m_chkIdCard);
            this.groupBox1.Controls.Add(this.m_chkName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(862, 149);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "检索条件";
            // 
            // m_cmdExport
            // 
            this.m_cmdExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExport.Location = new System.Drawing.Point(668, 76);
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.Size = new System.Drawing.Size(104, 30);
            this.m_cmdExport.TabIndex = 19;
            this.m_cmdExport.Text = "导出";
            this.m_cmdExport.UseVisualStyleBackColor = true;
            this.m_cmdExport.Click += new System.EventHandler(this.m_cmdExport_Click);
            // 
            // m_cmdRelevance
            // 
            this.m_cmdRelevance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRelevance.Location = new System.Drawing.Point(548, 78);
            this.m_cmdRelevance.Name = "m_cmdRelevance";
            this.m_cmdRelevance.Size = new System.Drawing.Size(104, 30);
            this.m_cmdRelevance.TabIndex = 18;
            this.m_cmdRelevance.Text = "关联";
            this.m_cmdRelevance.UseVisualStyleBackColor = true;
            this.m_cmdRelevance.Click += new System.EventHandler(this.m_cmdRelevance_Click);
            // 
            // m_cboCommunity
            // 
            this.m_cboCommunity.Enabled = false;
            this.m_cboCommunity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_cboCommunity.FormattingEnabled = true;
            this.m_cboCommunity.Location = new System.Drawing.Point(116, 84);
            this.m_cboCommunity.Name = "m_cboCommunity";
            this.m_cboCommunity.Size = new System.Drawing.Size(154, 22);
            this.m_cboCommunity.TabIndex = 13;
            // 
            // m_txtDept
            // 
            this.m_txtDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDept.Enabled = false;
            this.m_txtDept.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.inAny;
            this.m_txtDept.Location = new System.Drawing.Point(377, 82);
            this.m_txtDept.m_blnFocuseShow = true;
            this.m_txtDept.m_blnIsReGetData = true;
            this.m_txtDept.m_blnPagination = false;
            this.m_txtDept.m_BlnSendTabSelectOK = true;
            this.m_txtDept.m_dtbDataSourse = null;
            this.m_txtDept.m_intDelayTime = 100;
            this.m_txtDept.m_intPageRows = 8;
            this.m_txtDept.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftToRight;
            this.m_txtDept.m_listViewSize = new System.Drawing.Point(200, 160);
            this.m_txtDept.m_strFieldsArr = new string[] {
        "pycode_chr",
        "deptname_vchr",
        "usercode_vchr"};
            this.m_txtDept.m_strSaveField = "deptid_chr";
            this.m_txtDept.m_strShowField = "deptname_vchr";
            this.m_txtDept.m_strSQL = null;
            this.m_txtDept.Name = "m_txtDept";
            this.m_txtDept.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtDept.Size = new System.Drawing.Size(154, 23);
            this.m_txtDept.TabIndex = 15;
            this.m_txtDept.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDept_GetListDataSource);
            // 
            // m_chkDept
            // 
            this.m_chkDept.AccessibleDescription = "idcard_chr";
            this.m_chkDept.AccessibleName = "string";
            this.m_chkDept.AutoSize = true;
            this.m_chkDept.Location = new System.Drawing.Point(285, 85);
            this.m_chkDept.Name = "m_chkDept";
            this.m_chkDept.Size = new System.Drawing.Size(82, 18);
            this.m_chkDept.TabIndex = 14;
            this.m_chkDept.Text = "就诊科室";
            this.m_chkDept.UseVisualStyleBackColor = true;
            this.m_chkDept.CheckedChanged += new System.EventHandler(this.m_chkDept_CheckedChanged);
            // 
            // m_chkCommunity
            // 
            this.m_chkCommunity.AccessibleDescription = "idcard_chr";
            this.m_chkCommunity.AccessibleName = "string";
            this.m_chkCommunity.AutoSize = true;
            this.m_chkCommunity.Location = new System.Drawing.Point(19, 85);
            this.m_chkCommunity.Name = "m_chkCommunity";
            this.m_chkCommunity.Size = new System.Drawing.Size(82, 18);
            this.m_chkCommunity.TabIndex = 12;
            this.m_chkCommunity.Text = "所在村居";
            this.m_chkCommunity.UseVisualStyleBackColor = true;
            this.m_chkCommunity.CheckedChanged += new System.EventHandler(this.m_chkCommunity_CheckedChanged);
            // 
            // xpButton1
            // 
            this.xpButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xpButton1.Location = new System.Drawing.Point(668, 112);
            this.xpButton1.Name = "xpButton1";
            this.xpButton1.Size = new System.Drawing.Size(104, 30);
            this.xpButton1.TabIndex = 21;
            this.xpButton1.Text = "返回(Esc)";
            this.xpButton1.UseVisualStyleBackColor = true;
            this.xpButton1.Click += new System.EventHandler(this.xpButton1_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdQuery.Location = new System.Drawing.Point(548, 112);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(104, 30);
            this.m_cmdQuery.TabIndex = 20;
            this.m_cmdQuery.Text = "检索(F5)";
            this.m_cmdQuery.UseVisualStyleBackColor = true;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_dtpBirthDat
            // 
            this.m_dtpBirthDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpBirthDat.Enabled = false;
            this.m_dtpBirthDat.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpBirthDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpBirthDat.Location = new System.Drawing.Point(642, 18);
            this.m_dtpBirthDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpBirthDat.Mask = "0000年90月90日";
            this.m_dtpBirthDat.Name = "m_dtpBirthDat";
            this.m_dtpBirthDat.Size = new System.Drawing.Size(154, 26);
            this.m_dtpBirthDat.TabIndex = 5;
            this.m_dtpBirthDat.ValidatingType = typeof(System.DateTime);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.m_rdbMale);
            this.panel2.Controls.Add(this.m_rdbFemale);
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(377, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(154, 28);
            this.panel2.TabIndex = 3;
            // 
            // m_rdbMale
            // 
            this.m_rdbMale.AutoSize = true;
            this.m_rdbMale.Location = new System.Drawing.Point(18, 3);
            this.m_rdbMale.Name = "m_rdbMale";
            this.m_rdbMale.Size = new System.Drawing.Size(39, 18);
            this.m_rdbMale.TabIndex = 0;
            this.m_rdbMale.TabStop = true;
            this.m_rdbMale.Text = "男";
            this.m_rdbMale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdbMale.UseVisualStyleBackColor = true;
            // 
            // m_rdbFemale
            // 
            this.m_rdbFemale.AutoSize = true;
            this.m_rdbFemale.Location = new System.Drawing.Point(82, 3);
            this.m_rdbFemale.Name = "m_rdbFemale";
            this.m_rdbFemale.Size = new System.Drawing.Size(39, 18);
            this.m_rdbFemale.TabIndex = 1;
            this.m_rdbFemale.TabStop = true;
            this.m_rdbFemale.Text = "女";
            this.m_rdbFemale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdbFemale.UseVisualStyleBackColor = true;
            // 
            // m_txtFamilyAddress
            // 
            this.m_txtFamilyAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtFamilyAddress.Enabled = false;
            this.m_txtFamilyAddress.Location = new System.Drawing.Point(116, 116);
            this.m_txtFamilyAddress.Name = "m_txtFamilyAddress";
            this.m_txtFamilyAddress.Size = new System.Drawing.Size(415, 23);
            this.m_txtFamilyAddress.TabIndex = 17;
            // 
            // m_txtPhoneNumber
            // 
            this.m_txtPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPhoneNumber.Enabled = false;
            this.m_txtPhoneNumber.Location = new System.Drawing.Point(642, 51);
            this.m_txtPhoneNumber.Name = "m_txtPhoneNumber";
            this.m_txtPhoneNumber.Size = new System.Drawing.Size(154, 23);
            this.m_txtPhoneNumber.TabIndex = 11;
            // 
            // m_txtPatientCardID
            // 
            this.m_txtPatientCardID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPatientCardID.Enabled = false;
            this.m_txtPatientCardID.Location = new System.Drawing.Point(377, 51);
            this.m_txtPatientCardID.Name = "m_txtPatientCardID";
            this.m_txtPatientCardID.Size = new System.Drawing.Size(154, 23);
            this.m_txtPatientCardID.TabIndex = 9;
            // 
            // m_txtIDCard
            // 
            this.m_txtIDCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtIDCard.Enabled = false;
            this.m_txtIDCard.Location = new System.Drawing.Point(116, 51);
            this.m_txtIDCard.Name = "m_txtIDCard";
            this.m_txtIDCard.Size = new System.Drawing.Size(154, 23);
            this.m_txtIDCard.TabIndex = 7;
            // 
            // m_txtPatientName
            // 
            this.m_txtPatientName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPatientName.Enabled = false;
            this.m_txtPatientName.Location = new System.Drawing.Point(116, 18);
            this.m_txtPatientName.Name = "m_txtPatientName";
            this.m_txtPatientName.Size = new System.Drawing.Size(154, 23);
            this.m_txtPatientName.TabIndex = 1;
            // 
            // m_chkAllSameIdCard
            // 
            this.m_chkAllSameIdCard.AccessibleDescription = "";
            this.m_chkAllSameIdCard.AccessibleName = "string";
            this.m_chkAllSameIdCard.AutoSize = true;
            this.m_chkAllSameIdCard.Location = new System.Drawing.Point(285, 180);
            this.m_chkAllSameIdCard.Name = "m_chkAllSameIdCard";
            this.m_chkAllSameIdCard.Size = new System.Drawing.Size(180, 18);
            this.m_chkAllSameIdCard.TabIndex = 12;
            this.m_chkAllSameIdCard.Text = "所有身份证号相同的病人";
            this.m_chkAllSameIdCard.UseVisualStyleBackColor = true;
            this.m_chkAllSameIdCard.Visible = false;
            this.m_chkAllSameIdCard.CheckedChanged += new System.EventHandler(this.m_chkAllSameIdCard_CheckedChanged);
            // 
            // m_chkMZSameIdCard
            // 
            this.m_chkMZSameIdCard.AccessibleDescription = "";
            this.m_chkMZSameIdCard.AccessibleName = "string";
            this.m_chkMZSameIdCard.AutoSize = true;
            this.m_chkMZSameIdCard.Location = new System.Drawing.Point(285, 151);
            this.m_chkMZSameIdCard.Name = "m_chkMZSameIdCard";
            this.m_chkMZSameIdCard.Size = new System.Drawing.Size(236, 18);
            this.m_chkMZSameIdCard.TabIndex = 12;
            this.m_chkMZSameIdCard.Text = "只在门诊登记身份证号相同的病人";
            this.m_chkMZSameIdCard.UseVisualStyleBackColor = true;
            this.m_chkMZSameIdCard.Visible = false;
            this.m_chkMZSameIdCard.CheckedChanged += new System.EventHandler(this.m_chkSameIdCard_CheckedChanged);
            // 
            // m_chkAllSameName
            // 
            this.m_chkAllSameName.AccessibleDescription = "";
            this.m_chkAllSameName.AccessibleName = "string";
            this.m_chkAllSameName.AutoSize = true;
            this.m_chkAllSameName.Location = new System.Drawing.Point(19, 180);
            this.m_chkAllSameName.Name = "m_chkAllSameName";
            this.m_chkAllSameName.Size = new System.Drawing.Size(152, 18);
            this.m_chkAllSameName.TabIndex = 12;
            this.m_chkAllSameName.Text = "所有姓名相同的病人";
            this.m_chkAllSameName.UseVisualStyleBackColor = true;
            this.m_chkAllSameName.Visible = false;
            this.m_chkAllSameName.CheckedChanged += new System.EventHandler(this.m_chkAllSameName_CheckedChanged);
            // 
            // m_chkMZSameName
            // 
            this.m_chkMZSameName.AccessibleDescription = "";
            this.m_chkMZSameName.AccessibleName = "string";
            this.m_chkMZSameName.AutoSize = true;
            this.m_chkMZSameName.Location = new System.Drawing.Point(19, 151);
            this.m_chkMZSameName.Name = "m_chkMZSameName";
            this.m_chkMZSameName.Size = new System.Drawing.Size(208, 18);
            this.m_chkMZSameName.TabIndex = 12;
            this.m_chkMZSameName.Text = "只在门诊登记姓名相同的病人";
            this.m_chkMZSameName.UseVisualStyleBackColor = true;
            this.m_chkMZSameName.Visible = false;
            this.m_chkMZSameName.CheckedChanged += new System.EventHandler(this.m_chkSameName_CheckedChanged);
            // 
            // m_chkFamilyAddress
            // 
            this.m_chkFamilyAddress.AccessibleDescription = "homeaddress_vchr";
            this.m_chkFamilyAddress.AccessibleName = "string";
            this.m_chkFamilyAddress.AutoSize = true;
            this.m_chkFamilyAddress.Location = new System.Drawing.Point(19, 119);
            this.m_chkFamilyAddress.Name = "m_chkFamilyAddress";
            this.m_chkFamilyAddress.Size = new System.Drawing.Size(82, 18);
            this.m_chkFamilyAddress.TabIndex = 16;
            this.m_chkFamilyAddress.Text = "联系地址";
            this.m_chkFamilyAddress.UseVisualStyleBackColor = true;
            this.m_chkFamilyAddress.CheckedChanged += new System.EventHandler(this.m_chkFamilyAddress_CheckedChanged);
            // 
            // m_chkBirthDay
            // 
            this.m_chkBirthDay.AccessibleDescription = "birth_dat";
            this.m_chkBirthDay.AccessibleName = "date";
            this.m_chkBirthDay.AutoSize = true;
            this.m_chkBirthDay.Location = new System.Drawing.Point(548, 21);
            this.m_chkBirthDay.Name = "m_chkBirthDay";
            this.m_chkBirthDay.Size = new System.Drawing.Size(82, 18);
            this.m_chkBirthDay.TabIndex = 4;
            this.m_chkBirthDay.Text = "出生日期";
            this.m_chkBirthDay.UseVisualStyleBackColor = true;
            this.m_chkBirthDay.CheckedChanged += new System.EventHandler(this.m_chkBirthDay_CheckedChanged);
            // 
            // m_chkSex
            // 
            this.m_chkSex.AccessibleName = "string";
            this.m_chkSex.AutoSize = true;
            this.m_chkSex.Location = new System.Drawing.Point(285, 21);
            this.m_chkSex.Name = "m_chkSex";
            this.m_chkSex.Size = new System.Drawing.Size(82, 18);
            this.m_chkSex.TabIndex = 2;
            this.m_chkSex.Text = "性    别";
            this.m_chkSex.UseVisualStyleBackColor = true;
            this.m_chkSex.CheckedChanged += new System.EventHandler(this.m_chkSex_CheckedChanged);
            // 
            // m_chkPhoneNumber
            // 
            this.m_chkPhoneNumber.AccessibleDescription = "";
            this.m_chkPhoneNumber.AccessibleName = "string";
            this.m_chkPhoneNumber.AutoSize = true;
            this.m_chkPhoneNumber.Location = new System.Drawing.Point(548, 54);
            this.m_chkPhoneNumber.Name = "m_chkPhoneNumber";
            this.m_chkPhoneNumber.Size = new System.Drawing.Size(82, 18);
            this.m_chkPhoneNumber.TabIndex = 10;
            this.m_chkPhoneNumber.Text = "联系电话";
            this.m_chkPhoneNumber.UseVisualStyleBackColor = true;
            this.m_chkPhoneNumber.CheckedChanged += new System.EventHandler(this.m_chkPhoneNumber_CheckedChanged);
            // 
            // m_chkPatientCardID
            // 
            this.m_chkPatientCardID.AccessibleDescription = "";
            this.m_chkPatientCardID.AccessibleName = "string";
            this.m_chkPatientCardID.AutoSize = true;
            this.m_chkPatientCardID.Location = new System.Drawing.Point(285, 54);
            this.m_chkPatientCardID.Name = "m_chkPatientCardID";
            this.m_chkPatientCardID.Size = new System.Drawing.Size(82, 18);
            this.m_chkPatientCardID.TabIndex = 8;
            this.m_chkPatientCardID.Text = "诊疗卡号";
            this.m_chkPatientCardID.UseVisualStyleBackColor = true;
            this.m_chkPatientCardID.CheckedChanged += new System.EventHandler(this.m_chkPatientCardID_CheckedChanged);
            // 
            // m_chkIdCard
            // 
            this.m_chkIdCard.AccessibleDescription = "idcard_chr";
            this.m_chkIdCard.AccessibleName = "string";
            this.m_chkIdCard.AutoSize = true;
            this.m_chkIdCard.Location = new System.Drawing.Point(19, 54);
            this.m_chkIdCard.Name = "m_chkIdCard";
            this.m_chkIdCard.Size = new System.Drawing.Size(82, 18);
            this.m_chkIdCard.TabIndex = 6;
            this.m_chkIdCard.Text = "身份证号";
            this.m_chkIdCard.UseVisualStyleBackColor = true;
            this.m_chkIdCard.CheckedChanged += new System.EventHandler(this.m_chkIdCard_CheckedChanged);
            // 
            // m_chkName
            // 
            this.m_chkName.AccessibleDescription = "lastname_vchr";
            this.m_chkName.AccessibleName = "string";
            this.m_chkName.AutoSize = true;
            this.m_chkName.Location = new System.Drawing.Point(19, 21);
            this.m_chkName.Name = "m_chkName";
            this.m_chkName.Size = new System.Drawing.Size(82, 18);
            this.m_chkName.TabIndex = 0;
            this.m_chkName.Text = "姓    名";
            this.m_chkName.UseVisualStyleBackColor = true;
            this.m_chkName.CheckedChanged += new System.EventHandler(this.m_chkName_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(6, 245);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(91, 21);
            this.panel1.TabIndex = 7;
            // 
            // m_dgvPatientInfo
            // 
            this.m_dgvPatientInfo.AllowUserToAddRows = false;
            this.m_dgvPatientInfo.AllowUserToDeleteRows = false;
            this.m_dgvPatientInfo.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvPatientInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvPatientInfo.ColumnHeadersHeight = 28;
            this.m_dgvPatientInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvPatientInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colPatientId,
            this.m_colPatientName,
            this.m_colPatientCardID,
            this.m_colPatientSex,
            this.m_colPatientBirthDay,
            this.m_colPatientIDCard,
            this.m_colHomePhone,
            this.m_colHomeAddress,
            this.m_colLinkManName,
            this.m_colLinkManPhone});
            this.m_dgvPatientInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvPatientInfo.Location = new System.Drawing.Point(3, 19);
            this.m_dgvPatientInfo.Name = "m_dgvPatientInfo";
            this.m_dgvPatientInfo.ReadOnly = true;
            this.m_dgvPatientInfo.RowHeadersVisible = false;
            this.m_dgvPatientInfo.RowTemplate.Height = 23;
            this.m_dgvPatientInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvPatientInfo.Size = new System.Drawing.Size(863, 335);
            this.m_dgvPatientInfo.TabIndex = 0;
            this.m_dgvPatientInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvPatientInfo_CellDoubleClick);
            // 
            // m_colPatientId
            // 
            this.m_colPatientId.DataPropertyName = "patientid_chr";
            this.m_colPatientId.HeaderText = "病人ID";
            this.m_colPatientId.Name = "m_colPatientId";
            this.m_colPatientId.ReadOnly = true;
            this.m_colPatientId.Width = 90;
            // 
            // m_colPatientName
            // 
            this.m_colPatientName.DataPropertyName = "lastname_vchr";
            this.m_colPatientName.HeaderText = "病人姓名";
            this.m_colPatientName.Name = "m_colPatientName";
            this.m_colPatientName.ReadOnly = true;
            this.m_colPatientName.Width = 80;
            // 
            // m_colPatientCardID
            // 
            this.m_colPatientCardID.DataPropertyName = "patientcardid_chr";
            this.m_colPatientCardID.HeaderText = "诊疗卡号";
            this.m_colPatientCardID.Name = "m_colPatientCardID";
            this.m_colPatientCardID.ReadOnly = true;
            this.m_colPatientCardID.Width = 90;
            // 
            // m_colPatientSex
            // 
            this.m_colPatientSex.DataPropertyName = "sex_chr";
            this.m_colPatientSex.HeaderText = "性别";
            this.m_colPatientSex.Name = "m_colPatientSex";
            this.m_colPatientSex.ReadOnly = true;
            this.m_colPatientSex.Width = 50;
            // 
            // m_colPatientBirthDay
            // 
            this.m_colPatientBirthDay.DataPropertyName = "birth_dat";
            this.m_colPatientBirthDay.HeaderText = "出生日期";
            this.m_colPatientBirthDay.Name = "m_colPatientBirthDay";
            this.m_colPatientBirthDay.ReadOnly = true;
            this.m_colPatientBirthDay.Width = 90;
            // 
            // m_colPatientIDCard
            // 
            this.m_colPatientIDCard.DataPropertyName = "idcard_chr";
            this.m_colPatientIDCard.HeaderText = "身份证号";
            this.m_colPatientIDCard.Name = "m_colPatientIDCard";
            this.m_colPatientIDCard.ReadOnly = true;
            this.m_colPatientIDCard.Width = 155;
            // 
            // m_colHomePhone
            // 
            this.m_colHomePhone.DataPropertyName = "homephone_vchr";
            this.m_colHomePhone.HeaderText = "个人电话";
            this.m_colHomePhone.Name = "m_colHomePhone";
            this.m_colHomePhone.ReadOnly = true;
            // 
            // m_colHomeAddress
            // 
            this.m_colHomeAddress.DataPropertyName = "homeaddress_vchr";
            this.m_colHomeAddress.HeaderText = "家庭住址";
            this.m_colHomeAddress.Name = "m_colHomeAddress";
            this.m_colHomeAddress.ReadOnly = true;
            this.m_colHomeAddress.Width = 160;
            // 
            // m_colLinkManName
            // 
            this.m_colLinkManName.DataPropertyName = "contactpersonlastname_vchr";
            this.m_colLinkManName.HeaderText = "联系人";
            this.m_colLinkManName.Name = "m_colLinkManName";
            this.m_colLinkManName.ReadOnly = true;
            this.m_colLinkManName.Width = 80;
            // 
            // m_colLinkManPhone
            // 
            this.m_colLinkManPhone.DataPropertyName = "contactpersonphone_vchr";
            this.m_colLinkManPhone.HeaderText = "联系人电话";
            this.m_colLinkManPhone.Name = "m_colLinkManPhone";
            this.m_colLinkManPhone.ReadOnly = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.m_dgvPatientInfo);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(1, 154);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(869, 357);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "检索结果（共0条记录）";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(876, 541);
            this.tabControl1.TabIndex = 212;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(868, 514);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "检索";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.m_chkMZRegister);
            this.tabPage2.Controls.Add(this.m_chkJDRecord);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.m_dtBirthdate);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.m_txtMarriage);
            this.tabPage2.Controls.Add(this.m_txtNative);
            this.tabPage2.Controls.Add(this.m_txtBloodType);
            this.tabPage2.Controls.Add(this.m_txtAddress);
            this.tabPage2.Controls.Add(this.m_txtNationality);
            this.tabPage2.Controls.Add(this.m_txtNation);
            this.tabPage2.Controls.Add(this.m_txtProfessional);
            this.tabPage2.Controls.Add(this.m_txtLinkmanPhone);
            this.tabPage2.Controls.Add(this.m_txtLinkman);
            this.tabPage2.Controls.Add(this.m_txtBRPhone);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.m_txtCardId);
            this.tabPage2.Controls.Add(this.m_txtSex);
            this.tabPage2.Controls.Add(this.m_txtName);
            this.tabPage2.Controls.Add(this.m_cmdRelevanceOk);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(868, 514);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "关联";
            // 
            // m_chkMZRegister
            // 
            this.m_chkMZRegister.AutoSize = true;
            this.m_chkMZRegister.Location = new System.Drawing.Point(432, 154);
            this.m_chkMZRegister.Name = "m_chkMZRegister";
            this.m_chkMZRegister.Size = new System.Drawing.Size(138, 18);
            this.m_chkMZRegister.TabIndex = 16;
            this.m_chkMZRegister.Text = "全选门诊登记信息";
            this.m_chkMZRegister.UseVisualStyleBackColor = true;
            this.m_chkMZRegister.CheckedChanged += new System.EventHandler(this.m_chkMZRegister_CheckedChanged);
            // 
            // m_chkJDRecord
            // 
            this.m_chkJDRecord.AutoSize = true;
            this.m_chkJDRecord.Location = new System.Drawing.Point(264, 154);
            this.m_chkJDRecord.Name = "m_chkJDRecord";
            this.m_chkJDRecord.Size = new System.Drawing.Size(138, 18);
            this.m_chkJDRecord.TabIndex = 15;
            this.m_chkJDRecord.Text = "全选建档记录信息";
            this.m_chkJDRecord.UseVisualStyleBackColor = true;
            this.m_chkJDRecord.CheckedChanged += new System.EventHandler(this.m_chkJDRecord_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.m_dgvGLRecords);
            this.groupBox3.Location = new System.Drawing.Point(-1, 177);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(872, 341);
            this.groupBox3.TabIndex = 217;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "需要关联的记录（红色标识为社区建档记录，黑色为门诊登记记录）";
            // 
            // m_dgvGLRecords
            // 
            this.m_dgvGLRecords.AllowUserToAddRows = false;
            this.m_dgvGLRecords.AllowUserToDeleteRows = false;
            this.m_dgvGLRecords.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvGLRecords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvGLRecords.ColumnHeadersHeight = 28;
            this.m_dgvGLRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvGLRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colpatientid,
            this.collastname,
            this.colpatientcardid,
            this.colsex,
            this.colbirth,
            this.colidcard,
            this.colhomephone,
            this.colhomeaddress,
            this.colcontactpersonlastname,
            this.colcontactpersonphone,
            this.colNation,
            this.colJG,
            this.colZY,
            this.colGJ,
            this.colBlood,
            this.colMarriage});
            this.m_dgvGLRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGLRecords.Location = new System.Drawing.Point(3, 19);
            this.m_dgvGLRecords.Name = "m_dgvGLRecords";
            this.m_dgvGLRecords.ReadOnly = true;
            this.m_dgvGLRecords.RowHeadersVisible = false;
            this.m_dgvGLRecords.RowTemplate.Height = 23;
            this.m_dgvGLRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dgvGLRecords.Size = new System.Drawing.Size(866, 319);
            this.m_dgvGLRecords.TabIndex = 0;
            this.m_dgvGLRecords.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGLRecords_CellDoubleClick);
            // 
            // colpatientid
            // 
            this.colpatientid.DataPropertyName = "patientid_chr";
            this.colpatientid.HeaderText = "病人ID";
            this.colpatientid.Name = "colpatientid";
            this.colpatientid.ReadOnly = true;
            this.colpatientid.Visible = false;
            this.colpatientid.Width = 90;
            // 
            // collastname
            // 
            this.collastname.DataPropertyName = "lastname_vchr";
            this.collastname.HeaderText = "病人姓名";
            this.collastname.Name = "collastname";
            this.collastname.ReadOnly = true;
            this.collastname.Width = 80;
            // 
            // colpatientcardid
            // 
            this.colpatientcardid.DataPropertyName = "patientcardid_chr";
            this.colpatientcardid.HeaderText = "诊疗卡号";
            this.colpatientcardid.Name = "colpatientcardid";
            this.colpatientcardid.ReadOnly = true;
            this.colpatientcardid.Visible = false;
            this.colpatientcardid.Width = 90;
            // 
            // colsex
            // 
            this.colsex.DataPropertyName = "sex_chr";
            this.colsex.HeaderText = "性别";
            this.colsex.Name = "colsex";
            this.colsex.ReadOnly = true;
            this.colsex.Width = 50;
            // 
            // colbirth
            // 
            this.colbirth.DataPropertyName = "birth_dat";
            this.colbirth.HeaderText = "出生日期";
            this.colbirth.Name = "colbirth";
            this.colbirth.ReadOnly = true;
            this.colbirth.Width = 90;
            // 
            // colidcard
            // 
            this.colidcard.DataPropertyName = "idcard_chr";
            this.colidcard.HeaderText = "身份证号";
            this.colidcard.Name = "colidcard";
            this.colidcard.ReadOnly = true;
            this.colidcard.Width = 155;
            // 
            // colhomephone
            // 
            this.colhomephone.DataPropertyName = "homephone_vchr";
            this.colhomephone.HeaderText = "本人电话";
            this.colhomephone.Name = "colhomephone";
            this.colhomephone.ReadOnly = true;
            // 
            // colhomeaddress
            // 
            this.colhomeaddress.DataPropertyName = "homeaddress_vchr";
            this.colhomeaddress.HeaderText = "家庭住址";
            this.colhomeaddress.Name = "colhomeaddress";
            this.colhomeaddress.ReadOnly = true;
            this.colhomeaddress.Width = 160;
            // 
            // colcontactpersonlastname
            // 
            this.colcontactpersonlastname.DataPropertyName = "contactpersonlastname_vchr";
            this.colcontactpersonlastname.HeaderText = "联系人";
            this.colcontactpersonlastname.Name = "colcontactpersonlastname";
            this.colcontactpersonlastname.ReadOnly = true;
            this.colcontactpersonlastname.Width = 80;
            // 
            // colcontactpersonphone
            // 
            this.colcontactpersonphone.DataPropertyName = "contactpersonphone_vchr";
            this.colcontactpersonphone.HeaderText = "联系人电话";
            this.colcontactpersonphone.Name = "colcontactpersonphone";
            this.colcontactpersonphone.ReadOnly = true;
            // 
            // colNation
            // 
            this.colNation.DataPropertyName = "race_vchr";
            this.colNation.HeaderText = "民族";
            this.colNation.Name = "colNation";
            this.colNation.ReadOnly = true;
            // 
            // colJG
            // 
            this.colJG.DataPropertyName = "nativeplace_vchr";
            this.colJG.HeaderText = "籍贯";
            this.colJG.Name = "colJG";
            this.colJG.ReadOnly = true;
            // 
            // colZY
            // 
            this.colZY.DataPropertyName = "occupation_vchr";
            this.colZY.HeaderText = "职业";
            this.colZY.Name = "colZY";
            this.colZY.ReadOnly = true;
            // 
            // colGJ
            // 
            this.colGJ.DataPropertyName = "nationality_vchr";
            this.colGJ.HeaderText = "国籍";
            this.colGJ.Name = "colGJ";
            this.colGJ.ReadOnly = true;
            // 
            // colBlood
            // 
            this.colBlood.DataPropertyName = "bloodtype_chr";
            this.colBlood.HeaderText = "血型";
            this.colBlood.Name = "colBlood";
            this.colBlood.ReadOnly = true;
            // 
            // colMarriage
            // 
            this.colMarriage.DataPropertyName = "married_chr";
            this.colMarriage.HeaderText = "婚姻状况";
            this.colMarriage.Name = "colMarriage";
            this.colMarriage.ReadOnly = true;
            // 
            // m_dtBirthdate
            // 
            this.m_dtBirthdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtBirthdate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtBirthdate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtBirthdate.Location = new System.Drawing.Point(454, 12);
            this.m_dtBirthdate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtBirthdate.Mask = "0000年90月90日";
            this.m_dtBirthdate.Name = "m_dtBirthdate";
            this.m_dtBirthdate.Size = new System.Drawing.Size(135, 26);
            this.m_dtBirthdate.TabIndex = 2;
            this.m_dtBirthdate.ValidatingType = typeof(System.DateTime);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 85);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 14);
            this.label14.TabIndex = 214;
            this.label14.Text = "婚姻状况:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(380, 85);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 14);
            this.label10.TabIndex = 214;
            this.label10.Text = "籍    贯:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(192, 85);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 14);
            this.label13.TabIndex = 214;
            this.label13.Text = "血    型:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(192, 118);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 14);
            this.label9.TabIndex = 214;
            this.label9.Text = "家庭地址:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 118);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 14);
            this.label12.TabIndex = 214;
            this.label12.Text = "国    籍:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(604, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 14);
            this.label8.TabIndex = 214;
            this.label8.Text = "民    族:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(604, 85);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 14);
            this.label11.TabIndex = 214;
            this.label11.Text = "职    业:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(366, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 14);
            this.label7.TabIndex = 214;
            this.label7.Text = "联系人电话:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(192, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 14);
            this.label6.TabIndex = 214;
            this.label6.Text = "联 系 人:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 214;
            this.label5.Text = "本人电话:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(604, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 214;
            this.label4.Text = "身份证号:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(380, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 214;
            this.label3.Text = "出生日期:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(192, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 214;
            this.label2.Text = "性    别:";
            // 
            // m_txtMarriage
            // 
            this.m_txtMarriage.Location = new System.Drawing.Point(78, 81);
            this.m_txtMarriage.Name = "m_txtMarriage";
            this.m_txtMarriage.Size = new System.Drawing.Size(100, 23);
            this.m_txtMarriage.TabIndex = 8;
            this.m_txtMarriage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_txtNative
            // 
            this.m_txtNative.Location = new System.Drawing.Point(454, 81);
            this.m_txtNative.Name = "m_txtNative";
            this.m_txtNative.Size = new System.Drawing.Size(135, 23);
            this.m_txtNative.TabIndex = 10;
            this.m_txtNative.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_txtBloodType
            // 
            this.m_txtBloodType.Location = new System.Drawing.Point(264, 81);
            this.m_txtBloodType.Name = "m_txtBloodType";
            this.m_txtBloodType.Size = new System.Drawing.Size(100, 23);
            this.m_txtBloodType.TabIndex = 9;
            this.m_txtBloodType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_txtAddress
            // 
            this.m_txtAddress.Location = new System.Drawing.Point(264, 114);
            this.m_txtAddress.Name = "m_txtAddress";
            this.m_txtAddress.Size = new System.Drawing.Size(325, 23);
            this.m_txtAddress.TabIndex = 13;
            // 
            // m_txtNationality
            // 
            this.m_txtNationality.Location = new System.Drawing.Point(78, 114);
            this.m_txtNationality.Name = "m_txtNationality";
            this.m_txtNationality.Size = new System.Drawing.Size(100, 23);
            this.m_txtNationality.TabIndex = 12;
            this.m_txtNationality.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_txtNation
            // 
            this.m_txtNation.Location = new System.Drawing.Point(675, 48);
            this.m_txtNation.Name = "m_txtNation";
            this.m_txtNation.Size = new System.Drawing.Size(187, 23);
            this.m_txtNation.TabIndex = 7;
            this.m_txtNation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_txtProfessional
            // 
            this.m_txtProfessional.Location = new System.Drawing.Point(675, 81);
            this.m_txtProfessional.Name = "m_txtProfessional";
            this.m_txtProfessional.Size = new System.Drawing.Size(187, 23);
            this.m_txtProfessional.TabIndex = 11;
            this.m_txtProfessional.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_txtLinkmanPhone
            // 
            this.m_txtLinkmanPhone.Location = new System.Drawing.Point(454, 48);
            this.m_txtLinkmanPhone.Name = "m_txtLinkmanPhone";
            this.m_txtLinkmanPhone.Size = new System.Drawing.Size(135, 23);
            this.m_txtLinkmanPhone.TabIndex = 6;
            this.m_txtLinkmanPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_txtLinkman
            // 
            this.m_txtLinkman.Location = new System.Drawing.Point(264, 48);
            this.m_txtLinkman.Name = "m_txtLinkman";
            this.m_txtLinkman.Size = new System.Drawing.Size(100, 23);
            this.m_txtLinkman.TabIndex = 5;
            this.m_txtLinkman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_txtBRPhone
            // 
            this.m_txtBRPhone.Location = new System.Drawing.Point(78, 48);
            this.m_txtBRPhone.Name = "m_txtBRPhone";
            this.m_txtBRPhone.Size = new System.Drawing.Size(100, 23);
            this.m_txtBRPhone.TabIndex = 4;
            this.m_txtBRPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 214;
            this.label1.Text = "姓    名:";
            // 
            // m_txtCardId
            // 
            this.m_txtCardId.Location = new System.Drawing.Point(675, 14);
            this.m_txtCardId.Name = "m_txtCardId";
            this.m_txtCardId.Size = new System.Drawing.Size(187, 23);
            this.m_txtCardId.TabIndex = 3;
            this.m_txtCardId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            this.m_txtCardId.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtCardId_Validating);
            // 
            // m_txtSex
            // 
            this.m_txtSex.Location = new System.Drawing.Point(264, 14);
            this.m_txtSex.Name = "m_txtSex";
            this.m_txtSex.Size = new System.Drawing.Size(100, 23);
            this.m_txtSex.TabIndex = 1;
            this.m_txtSex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_txtName
            // 
            this.m_txtName.Location = new System.Drawing.Point(78, 14);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(100, 23);
            this.m_txtName.TabIndex = 0;
            this.m_txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_cmdRelevanceOk
            // 
            this.m_cmdRelevanceOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRelevanceOk.Location = new System.Drawing.Point(607, 109);
            this.m_cmdRelevanceOk.Name = "m_cmdRelevanceOk";
            this.m_cmdRelevanceOk.Size = new System.Drawing.Size(67, 30);
            this.m_cmdRelevanceOk.TabIndex = 14;
            this.m_cmdRelevanceOk.Text = "关联";
            this.m_cmdRelevanceOk.UseVisualStyleBackColor = true;
            this.m_cmdRelevanceOk.Click += new System.EventHandler(this.m_cmdRelevanceOk_Click);
            // 
            // frmPatientQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(876, 541);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(816, 509);
            this.Name = "frmPatientQuery";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "检索病人";
            this.Load += new System.EventHandler(this.frmPatientQuery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPatientQuery_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPatientInfo)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGLRecords)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
