namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
    partial class frmChronicDiseasesReportcard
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChronicDiseasesReportcard));
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_txtlsvReportDoc = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_txtlsvPathologyType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtlsvDiagnose = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label25 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.m_txtlsvEntity = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_dtpOldDiagnoseDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtOldDiagnose = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.m_dtpReportDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label20 = new System.Windows.Forms.Label();
            this.m_txtdanwei = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.m_dtpDeathDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtDeathReason = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.m_dtpDiagnoseDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_chkParticular = new System.Windows.Forms.CheckBox();
            this.m_chkpathologyji = new System.Windows.Forms.CheckBox();
            this.m_chkpathologyyuan = new System.Windows.Forms.CheckBox();
            this.m_chkAutno = new System.Windows.Forms.CheckBox();
            this.m_chkAutyes = new System.Windows.Forms.CheckBox();
            this.m_chkSell = new System.Windows.Forms.CheckBox();
            this.m_chkLung = new System.Windows.Forms.CheckBox();
            this.m_chkimmunity = new System.Windows.Forms.CheckBox();
            this.m_chkXxian = new System.Windows.Forms.CheckBox();
            this.m_chkPhysicalexamination = new System.Windows.Forms.CheckBox();
            this.m_txtlsvWork = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtlsvNation = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtlsvSex = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtnumberhao = new System.Windows.Forms.TextBox();
            this.m_txtListVillage = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListTown = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListCounty = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListCity = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListProvince = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.m_txtlsvCulture = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtWorkAdress = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.m_txtphone = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.m_txtYoubian = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_dtpBorndDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtname = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtIdentity = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_inthjalririaid = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtPatientclinic = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtnuber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_rdbDeath = new System.Windows.Forms.RadioButton();
            this.m_rdbCorrect = new System.Windows.Forms.RadioButton();
            this.m_rdbComeDisease = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtlsvTallHjalriria = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label33 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_rdbwaiProvice = new System.Windows.Forms.RadioButton();
            this.m_rdbContry = new System.Windows.Forms.RadioButton();
            this.m_rdbCity = new System.Windows.Forms.RadioButton();
            this.m_rdbProvince = new System.Windows.Forms.RadioButton();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdClose = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdSave.Location = new System.Drawing.Point(363, 517);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(65, 33);
            this.m_cmdSave.TabIndex = 48;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_txtlsvReportDoc
            // 
            this.m_txtlsvReportDoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvReportDoc.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtlsvReportDoc.Location = new System.Drawing.Point(313, 56);
            this.m_txtlsvReportDoc.m_blnFocuseShow = true;
            this.m_txtlsvReportDoc.m_blnIsReGetData = false;
            this.m_txtlsvReportDoc.m_blnPagination = true;
            this.m_txtlsvReportDoc.m_BlnSendTabSelectOK = true;
            this.m_txtlsvReportDoc.m_dtbDataSourse = null;
            this.m_txtlsvReportDoc.m_intDelayTime = 100;
            this.m_txtlsvReportDoc.m_intPageRows = 10;
            this.m_txtlsvReportDoc.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.RightBottom;
            this.m_txtlsvReportDoc.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtlsvReportDoc.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr"};
            this.m_txtlsvReportDoc.m_strSaveField = "empid_chr";
            this.m_txtlsvReportDoc.m_strShowField = "lastname_vchr";
            this.m_txtlsvReportDoc.m_strSQL = null;
            this.m_txtlsvReportDoc.Name = "m_txtlsvReportDoc";
            this.m_txtlsvReportDoc.Size = new System.Drawing.Size(125, 23);
            this.m_txtlsvReportDoc.TabIndex = 9;
            this.m_txtlsvReportDoc.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtReportDoc_GetListDataSource);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_txtlsvPathologyType);
            this.groupBox4.Controls.Add(this.m_txtlsvDiagnose);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.m_txtlsvEntity);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Location = new System.Drawing.Point(6, 426);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(882, 84);
            this.groupBox4.TabIndex = 47;
            this.groupBox4.TabStop = false;
            // 
            // m_txtlsvPathologyType
            // 
            this.m_txtlsvPathologyType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvPathologyType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtlsvPathologyType.Location = new System.Drawing.Point(353, 51);
            this.m_txtlsvPathologyType.m_blnFocuseShow = true;
            this.m_txtlsvPathologyType.m_blnIsReGetData = false;
            this.m_txtlsvPathologyType.m_blnPagination = false;
            this.m_txtlsvPathologyType.m_BlnSendTabSelectOK = true;
            this.m_txtlsvPathologyType.m_dtbDataSourse = null;
            this.m_txtlsvPathologyType.m_intDelayTime = 100;
            this.m_txtlsvPathologyType.m_intPageRows = 10;
            this.m_txtlsvPathologyType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.RightBottom;
            this.m_txtlsvPathologyType.m_listViewSize = new System.Drawing.Point(400, 160);
            this.m_txtlsvPathologyType.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvPathologyType.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvPathologyType.m_strShowField = "dictname_vchr";
            this.m_txtlsvPathologyType.m_strSQL = null;
            this.m_txtlsvPathologyType.Name = "m_txtlsvPathologyType";
            this.m_txtlsvPathologyType.Size = new System.Drawing.Size(479, 23);
            this.m_txtlsvPathologyType.TabIndex = 5;
            this.m_txtlsvPathologyType.Visible = false;
            // 
            // m_txtlsvDiagnose
            // 
            this.m_txtlsvDiagnose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvDiagnose.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.inDataSource;
            this.m_txtlsvDiagnose.Location = new System.Drawing.Point(353, 15);
            this.m_txtlsvDiagnose.m_blnFocuseShow = true;
            this.m_txtlsvDiagnose.m_blnIsReGetData = false;
            this.m_txtlsvDiagnose.m_blnPagination = false;
            this.m_txtlsvDiagnose.m_BlnSendTabSelectOK = true;
            this.m_txtlsvDiagnose.m_dtbDataSourse = null;
            this.m_txtlsvDiagnose.m_intDelayTime = 100;
            this.m_txtlsvDiagnose.m_intPageRows = 10;
            this.m_txtlsvDiagnose.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.RightBottom;
            this.m_txtlsvDiagnose.m_listViewSize = new System.Drawing.Point(400, 160);
            this.m_txtlsvDiagnose.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtlsvDiagnose.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvDiagnose.m_strShowField = "dictname_vchr";
            this.m_txtlsvDiagnose.m_strSQL = null;
            this.m_txtlsvDiagnose.Name = "m_txtlsvDiagnose";
            this.m_txtlsvDiagnose.Size = new System.Drawing.Size(479, 23);
            this.m_txtlsvDiagnose.TabIndex = 3;
            this.m_txtlsvDiagnose.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvDiagnose_GetListDataSource);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(261, 19);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(91, 14);
            this.label25.TabIndex = 2;
            this.label25.Text = "*诊断或分型:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(261, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 14);
            this.label11.TabIndex = 4;
            this.label11.Text = "*病理学类型:";
            this.label11.Visible = false;
            // 
            // m_txtlsvEntity
            // 
            this.m_txtlsvEntity.BackColor = System.Drawing.Color.SkyBlue;
            this.m_txtlsvEntity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvEntity.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtlsvEntity.Location = new System.Drawing.Point(88, 15);
            this.m_txtlsvEntity.m_blnFocuseShow = true;
            this.m_txtlsvEntity.m_blnIsReGetData = false;
            this.m_txtlsvEntity.m_blnPagination = false;
            this.m_txtlsvEntity.m_BlnSendTabSelectOK = true;
            this.m_txtlsvEntity.m_dtbDataSourse = null;
            this.m_txtlsvEntity.m_intDelayTime = 100;
            this.m_txtlsvEntity.m_intPageRows = 10;
            this.m_txtlsvEntity.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.RightBottom;
            this.m_txtlsvEntity.m_listViewSize = new System.Drawing.Point(260, 160);
            this.m_txtlsvEntity.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtlsvEntity.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvEntity.m_strShowField = "dictname_vchr";
            this.m_txtlsvEntity.m_strSQL = null;
            this.m_txtlsvEntity.Name = "m_txtlsvEntity";
            this.m_txtlsvEntity.ReadOnly = true;
            this.m_txtlsvEntity.Size = new System.Drawing.Size(156, 23);
            this.m_txtlsvEntity.TabIndex = 1;
            this.m_txtlsvEntity.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtlsvEntity_ItemSelectedOK);
            this.m_txtlsvEntity.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvEntity_GetListDataSource);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(16, 19);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(63, 14);
            this.label24.TabIndex = 0;
            this.label24.Text = "*病  种:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_dtpOldDiagnoseDat);
            this.groupBox3.Controls.Add(this.m_txtOldDiagnose);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Location = new System.Drawing.Point(6, 361);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(882, 60);
            this.groupBox3.TabIndex = 46;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "更正诊断报告";
            // 
            // m_dtpOldDiagnoseDat
            // 
            this.m_dtpOldDiagnoseDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpOldDiagnoseDat.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpOldDiagnoseDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpOldDiagnoseDat.Location = new System.Drawing.Point(745, 26);
            this.m_dtpOldDiagnoseDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpOldDiagnoseDat.Mask = "0000年90月90日";
            this.m_dtpOldDiagnoseDat.Name = "m_dtpOldDiagnoseDat";
            this.m_dtpOldDiagnoseDat.Size = new System.Drawing.Size(129, 23);
            this.m_dtpOldDiagnoseDat.TabIndex = 3;
            this.m_dtpOldDiagnoseDat.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtOldDiagnose
            // 
            this.m_txtOldDiagnose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtOldDiagnose.Location = new System.Drawing.Point(88, 26);
            this.m_txtOldDiagnose.MaxLength = 50;
            this.m_txtOldDiagnose.Name = "m_txtOldDiagnose";
            this.m_txtOldDiagnose.Size = new System.Drawing.Size(576, 23);
            this.m_txtOldDiagnose.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(23, 30);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 14);
            this.label22.TabIndex = 0;
            this.label22.Text = "原诊断:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(663, 30);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(84, 14);
            this.label23.TabIndex = 2;
            this.label23.Text = "原诊断日期:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(670, 61);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 14);
            this.label21.TabIndex = 12;
            this.label21.Text = "*报告日期:";
            // 
            // m_dtpReportDate
            // 
            this.m_dtpReportDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpReportDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpReportDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpReportDate.Location = new System.Drawing.Point(745, 56);
            this.m_dtpReportDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpReportDate.Mask = "0000年90月90日";
            this.m_dtpReportDate.Name = "m_dtpReportDate";
            this.m_dtpReportDate.Size = new System.Drawing.Size(129, 23);
            this.m_dtpReportDate.TabIndex = 13;
            this.m_dtpReportDate.ValidatingType = typeof(System.DateTime);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(239, 61);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 14);
            this.label20.TabIndex = 8;
            this.label20.Text = "*报告医师:";
            // 
            // m_txtdanwei
            // 
            this.m_txtdanwei.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtdanwei.Location = new System.Drawing.Point(514, 56);
            this.m_txtdanwei.MaxLength = 100;
            this.m_txtdanwei.Name = "m_txtdanwei";
            this.m_txtdanwei.Size = new System.Drawing.Size(150, 23);
            this.m_txtdanwei.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(442, 61);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 14);
            this.label19.TabIndex = 10;
            this.label19.Text = "*报告单位:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(677, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 14);
            this.label18.TabIndex = 4;
            this.label18.Text = "死亡日期:";
            // 
            // m_dtpDeathDate
            // 
            this.m_dtpDeathDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpDeathDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpDeathDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDeathDate.Location = new System.Drawing.Point(745, 17);
            this.m_dtpDeathDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpDeathDate.Mask = "0000年90月90日";
            this.m_dtpDeathDate.Name = "m_dtpDeathDate";
            this.m_dtpDeathDate.Size = new System.Drawing.Size(129, 23);
            this.m_dtpDeathDate.TabIndex = 5;
            this.m_dtpDeathDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtDeathReason
            // 
            this.m_txtDeathReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDeathReason.Location = new System.Drawing.Point(313, 17);
            this.m_txtDeathReason.MaxLength = 100;
            this.m_txtDeathReason.Name = "m_txtDeathReason";
            this.m_txtDeathReason.Size = new System.Drawing.Size(351, 23);
            this.m_txtDeathReason.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(246, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 14);
            this.label17.TabIndex = 2;
            this.label17.Text = "死亡原因:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(32, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 14);
            this.label16.TabIndex = 0;
            this.label16.Text = "*诊断日期:";
            // 
            // m_dtpDiagnoseDat
            // 
            this.m_dtpDiagnoseDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpDiagnoseDat.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpDiagnoseDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDiagnoseDat.Location = new System.Drawing.Point(109, 17);
            this.m_dtpDiagnoseDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpDiagnoseDat.Mask = "0000年90月90日";
            this.m_dtpDiagnoseDat.Name = "m_dtpDiagnoseDat";
            this.m_dtpDiagnoseDat.Size = new System.Drawing.Size(126, 23);
            this.m_dtpDiagnoseDat.TabIndex = 1;
            this.m_dtpDiagnoseDat.ValidatingType = typeof(System.DateTime);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_chkParticular);
            this.groupBox2.Controls.Add(this.m_chkpathologyji);
            this.groupBox2.Controls.Add(this.m_chkpathologyyuan);
            this.groupBox2.Controls.Add(this.m_chkAutno);
            this.groupBox2.Controls.Add(this.m_chkAutyes);
            this.groupBox2.Controls.Add(this.m_chkSell);
            this.groupBox2.Controls.Add(this.m_chkLung);
            this.groupBox2.Controls.Add(this.m_chkimmunity);
            this.groupBox2.Controls.Add(this.m_chkXxian);
            this.groupBox2.Controls.Add(this.m_chkPhysicalexamination);
            this.groupBox2.Location = new System.Drawing.Point(21, 185);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(845, 73);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "* 诊断依据";
            // 
            // m_chkParticular
            // 
            this.m_chkParticular.AutoSize = true;
            this.m_chkParticular.Location = new System.Drawing.Point(548, 45);
            this.m_chkParticular.Name = "m_chkParticular";
            this.m_chkParticular.Size = new System.Drawing.Size(48, 16);
            this.m_chkParticular.TabIndex = 9;
            this.m_chkParticular.Text = "不详";
            this.m_chkParticular.UseVisualStyleBackColor = true;
            this.m_chkParticular.CheckedChanged += new System.EventHandler(this.m_chkParticular_CheckedChanged);
            // 
            // m_chkpathologyji
            // 
            this.m_chkpathologyji.AutoSize = true;
            this.m_chkpathologyji.Location = new System.Drawing.Point(434, 45);
            this.m_chkpathologyji.Name = "m_chkpathologyji";
            this.m_chkpathologyji.Size = new System.Drawing.Size(84, 16);
            this.m_chkpathologyji.TabIndex = 8;
            this.m_chkpathologyji.Text = "病理(继发)";
            this.m_chkpathologyji.UseVisualStyleBackColor = true;
            // 
            // m_chkpathologyyuan
            // 
            this.m_chkpathologyyuan.AutoSize = true;
            this.m_chkpathologyyuan.Location = new System.Drawing.Point(320, 45);
            this.m_chkpathologyyuan.Name = "m_chkpathologyyuan";
            this.m_chkpathologyyuan.Size = new System.Drawing.Size(84, 16);
            this.m_chkpathologyyuan.TabIndex = 7;
            this.m_chkpathologyyuan.Text = "病理(原发)";
            this.m_chkpathologyyuan.UseVisualStyleBackColor = true;
            // 
            // m_chkAutno
            // 
            this.m_chkAutno.AutoSize = true;
            this.m_chkAutno.Location = new System.Drawing.Point(164, 45);
            this.m_chkAutno.Name = "m_chkAutno";
            this.m_chkAutno.Size = new System.Drawing.Size(120, 16);
            this.m_chkAutno.TabIndex = 6;
            this.m_chkAutno.Text = "手术尸检(无病理)";
            this.m_chkAutno.UseVisualStyleBackColor = true;
            // 
            // m_chkAutyes
            // 
            this.m_chkAutyes.AutoSize = true;
            this.m_chkAutyes.Location = new System.Drawing.Point(8, 45);
            this.m_chkAutyes.Name = "m_chkAutyes";
            this.m_chkAutyes.Size = new System.Drawing.Size(120, 16);
            this.m_chkAutyes.TabIndex = 5;
            this.m_chkAutyes.Text = "手术尸检(有病理)";
            this.m_chkAutyes.UseVisualStyleBackColor = true;
            // 
            // m_chkSell
            // 
            this.m_chkSell.AutoSize = true;
            this.m_chkSell.Location = new System.Drawing.Point(505, 17);
            this.m_chkSell.Name = "m_chkSell";
            this.m_chkSell.Size = new System.Drawing.Size(84, 16);
            this.m_chkSell.TabIndex = 4;
            this.m_chkSell.Text = "细胞学血片";
            this.m_chkSell.UseVisualStyleBackColor = true;
            // 
            // m_chkLung
            // 
            this.m_chkLung.AutoSize = true;
            this.m_chkLung.Location = new System.Drawing.Point(393, 17);
            this.m_chkLung.Name = "m_chkLung";
            this.m_chkLung.Size = new System.Drawing.Size(84, 16);
            this.m_chkLung.TabIndex = 3;
            this.m_chkLung.Text = "肺功能测定";
            this.m_chkLung.UseVisualStyleBackColor = true;
            // 
            // m_chkimmunity
            // 
            this.m_chkimmunity.AutoSize = true;
            this.m_chkimmunity.Location = new System.Drawing.Point(295, 19);
            this.m_chkimmunity.Name = "m_chkimmunity";
            this.m_chkimmunity.Size = new System.Drawing.Size(72, 16);
            this.m_chkimmunity.TabIndex = 2;
            this.m_chkimmunity.Text = "生化免疫";
            this.m_chkimmunity.UseVisualStyleBackColor = true;
            // 
            // m_chkXxian
            // 
            this.m_chkXxian.AutoSize = true;
            this.m_chkXxian.Location = new System.Drawing.Point(106, 17);
            this.m_chkXxian.Name = "m_chkXxian";
            this.m_chkXxian.Size = new System.Drawing.Size(150, 16);
            this.m_chkXxian.TabIndex = 1;
            this.m_chkXxian.Text = "X线CT超声心电图内窥镜";
            this.m_chkXxian.UseVisualStyleBackColor = true;
            // 
            // m_chkPhysicalexamination
            // 
            this.m_chkPhysicalexamination.AutoSize = true;
            this.m_chkPhysicalexamination.Location = new System.Drawing.Point(8, 17);
            this.m_chkPhysicalexamination.Name = "m_chkPhysicalexamination";
            this.m_chkPhysicalexamination.Size = new System.Drawing.Size(72, 16);
            this.m_chkPhysicalexamination.TabIndex = 0;
            this.m_chkPhysicalexamination.Text = "临床体检";
            this.m_chkPhysicalexamination.UseVisualStyleBackColor = true;
            // 
            // m_txtlsvWork
            // 
            this.m_txtlsvWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvWork.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtlsvWork.Location = new System.Drawing.Point(447, 120);
            this.m_txtlsvWork.m_blnFocuseShow = true;
            this.m_txtlsvWork.m_blnIsReGetData = false;
            this.m_txtlsvWork.m_blnPagination = false;
            this.m_txtlsvWork.m_BlnSendTabSelectOK = true;
            this.m_txtlsvWork.m_dtbDataSourse = null;
            this.m_txtlsvWork.m_intDelayTime = 300;
            this.m_txtlsvWork.m_intPageRows = 5;
            this.m_txtlsvWork.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtlsvWork.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtlsvWork.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvWork.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvWork.m_strShowField = "dictname_vchr";
            this.m_txtlsvWork.m_strSQL = null;
            this.m_txtlsvWork.Name = "m_txtlsvWork";
            this.m_txtlsvWork.Size = new System.Drawing.Size(96, 23);
            this.m_txtlsvWork.TabIndex = 27;
            this.m_txtlsvWork.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvWork_GetListDataSource);
            // 
            // m_txtlsvNation
            // 
            this.m_txtlsvNation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvNation.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtlsvNation.Location = new System.Drawing.Point(271, 88);
            this.m_txtlsvNation.m_blnFocuseShow = true;
            this.m_txtlsvNation.m_blnIsReGetData = false;
            this.m_txtlsvNation.m_blnPagination = false;
            this.m_txtlsvNation.m_BlnSendTabSelectOK = true;
            this.m_txtlsvNation.m_dtbDataSourse = null;
            this.m_txtlsvNation.m_intDelayTime = 300;
            this.m_txtlsvNation.m_intPageRows = 5;
            this.m_txtlsvNation.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtlsvNation.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtlsvNation.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvNation.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvNation.m_strShowField = "dictname_vchr";
            this.m_txtlsvNation.m_strSQL = null;
            this.m_txtlsvNation.Name = "m_txtlsvNation";
            this.m_txtlsvNation.Size = new System.Drawing.Size(116, 23);
            this.m_txtlsvNation.TabIndex = 17;
            this.m_txtlsvNation.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvNation_GetListDataSource);
            // 
            // m_txtlsvSex
            // 
            this.m_txtlsvSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvSex.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtlsvSex.Location = new System.Drawing.Point(75, 88);
            this.m_txtlsvSex.m_blnFocuseShow = true;
            this.m_txtlsvSex.m_blnIsReGetData = false;
            this.m_txtlsvSex.m_blnPagination = false;
            this.m_txtlsvSex.m_BlnSendTabSelectOK = true;
            this.m_txtlsvSex.m_dtbDataSourse = null;
            this.m_txtlsvSex.m_intDelayTime = 300;
            this.m_txtlsvSex.m_intPageRows = 5;
            this.m_txtlsvSex.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtlsvSex.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtlsvSex.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvSex.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvSex.m_strShowField = "dictname_vchr";
            this.m_txtlsvSex.m_strSQL = null;
            this.m_txtlsvSex.Name = "m_txtlsvSex";
            this.m_txtlsvSex.Size = new System.Drawing.Size(108, 23);
            this.m_txtlsvSex.TabIndex = 15;
            this.m_txtlsvSex.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvSex_GetListDataSource);
            // 
            // m_txtnumberhao
            // 
            this.m_txtnumberhao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtnumberhao.Location = new System.Drawing.Point(734, 153);
            this.m_txtnumberhao.MaxLength = 20;
            this.m_txtnumberhao.Name = "m_txtnumberhao";
            this.m_txtnumberhao.Size = new System.Drawing.Size(75, 23);
            this.m_txtnumberhao.TabIndex = 41;
            // 
            // m_txtListVillage
            // 
            this.m_txtListVillage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListVillage.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtListVillage.Location = new System.Drawing.Point(627, 153);
            this.m_txtListVillage.m_blnFocuseShow = true;
            this.m_txtListVillage.m_blnIsReGetData = false;
            this.m_txtListVillage.m_blnPagination = false;
            this.m_txtListVillage.m_BlnSendTabSelectOK = true;
            this.m_txtListVillage.m_dtbDataSourse = null;
            this.m_txtListVillage.m_intDelayTime = 50;
            this.m_txtListVillage.m_intPageRows = 10;
            this.m_txtListVillage.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.CenterBottom;
            this.m_txtListVillage.m_listViewSize = new System.Drawing.Point(200, 360);
            this.m_txtListVillage.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListVillage.m_strSaveField = "dictseqid_chr";
            this.m_txtListVillage.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListVillage.m_strSQL = null;
            this.m_txtListVillage.MaxLength = 20;
            this.m_txtListVillage.Name = "m_txtListVillage";
            this.m_txtListVillage.Size = new System.Drawing.Size(78, 23);
            this.m_txtListVillage.TabIndex = 39;
            this.m_txtListVillage.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListVillage_GetListDataSource);
            // 
            // m_txtListTown
            // 
            this.m_txtListTown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListTown.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtListTown.Location = new System.Drawing.Point(457, 153);
            this.m_txtListTown.m_blnFocuseShow = true;
            this.m_txtListTown.m_blnIsReGetData = false;
            this.m_txtListTown.m_blnPagination = false;
            this.m_txtListTown.m_BlnSendTabSelectOK = true;
            this.m_txtListTown.m_dtbDataSourse = null;
            this.m_txtListTown.m_intDelayTime = 50;
            this.m_txtListTown.m_intPageRows = 10;
            this.m_txtListTown.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.CenterBottom;
            this.m_txtListTown.m_listViewSize = new System.Drawing.Point(200, 360);
            this.m_txtListTown.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListTown.m_strSaveField = "dictseqid_chr";
            this.m_txtListTown.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListTown.m_strSQL = null;
            this.m_txtListTown.MaxLength = 20;
            this.m_txtListTown.Name = "m_txtListTown";
            this.m_txtListTown.Size = new System.Drawing.Size(74, 23);
            this.m_txtListTown.TabIndex = 37;
            this.m_txtListTown.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListTown_ItemSelectedOK);
            this.m_txtListTown.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListTown_GetListDataSource);
            // 
            // m_txtListCounty
            // 
            this.m_txtListCounty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListCounty.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtListCounty.Location = new System.Drawing.Point(325, 153);
            this.m_txtListCounty.m_blnFocuseShow = true;
            this.m_txtListCounty.m_blnIsReGetData = false;
            this.m_txtListCounty.m_blnPagination = false;
            this.m_txtListCounty.m_BlnSendTabSelectOK = true;
            this.m_txtListCounty.m_dtbDataSourse = null;
            this.m_txtListCounty.m_intDelayTime = 50;
            this.m_txtListCounty.m_intPageRows = 10;
            this.m_txtListCounty.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.CenterBottom;
            this.m_txtListCounty.m_listViewSize = new System.Drawing.Point(200, 360);
            this.m_txtListCounty.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListCounty.m_strSaveField = "dictseqid_chr";
            this.m_txtListCounty.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListCounty.m_strSQL = null;
            this.m_txtListCounty.MaxLength = 20;
            this.m_txtListCounty.Name = "m_txtListCounty";
            this.m_txtListCounty.Size = new System.Drawing.Size(74, 23);
            this.m_txtListCounty.TabIndex = 35;
            this.m_txtListCounty.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListCounty_ItemSelectedOK);
            this.m_txtListCounty.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCounty_GetListDataSource);
            // 
            // m_txtListCity
            // 
            this.m_txtListCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListCity.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtListCity.Location = new System.Drawing.Point(212, 153);
            this.m_txtListCity.m_blnFocuseShow = true;
            this.m_txtListCity.m_blnIsReGetData = false;
            this.m_txtListCity.m_blnPagination = false;
            this.m_txtListCity.m_BlnSendTabSelectOK = true;
            this.m_txtListCity.m_dtbDataSourse = null;
            this.m_txtListCity.m_intDelayTime = 50;
            this.m_txtListCity.m_intPageRows = 10;
            this.m_txtListCity.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.CenterBottom;
            this.m_txtListCity.m_listViewSize = new System.Drawing.Point(200, 360);
            this.m_txtListCity.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListCity.m_strSaveField = "dictseqid_chr";
            this.m_txtListCity.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListCity.m_strSQL = null;
            this.m_txtListCity.MaxLength = 20;
            this.m_txtListCity.Name = "m_txtListCity";
            this.m_txtListCity.Size = new System.Drawing.Size(74, 23);
            this.m_txtListCity.TabIndex = 33;
            this.m_txtListCity.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListCity_ItemSelectedOK);
            this.m_txtListCity.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCity_GetListDataSource);
            // 
            // m_txtListProvince
            // 
            this.m_txtListProvince.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListProvince.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtListProvince.Location = new System.Drawing.Point(75, 153);
            this.m_txtListProvince.m_blnFocuseShow = true;
            this.m_txtListProvince.m_blnIsReGetData = false;
            this.m_txtListProvince.m_blnPagination = false;
            this.m_txtListProvince.m_BlnSendTabSelectOK = true;
            this.m_txtListProvince.m_dtbDataSourse = null;
            this.m_txtListProvince.m_intDelayTime = 50;
            this.m_txtListProvince.m_intPageRows = 10;
            this.m_txtListProvince.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtListProvince.m_listViewSize = new System.Drawing.Point(200, 360);
            this.m_txtListProvince.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListProvince.m_strSaveField = "dictseqid_chr";
            this.m_txtListProvince.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListProvince.m_strSQL = null;
            this.m_txtListProvince.MaxLength = 20;
            this.m_txtListProvince.Name = "m_txtListProvince";
            this.m_txtListProvince.Size = new System.Drawing.Size(108, 23);
            this.m_txtListProvince.TabIndex = 31;
            this.m_txtListProvince.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListProvince_ItemSelectedOK);
            this.m_txtListProvince.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListProvince_GetListDataSource);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(812, 157);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(63, 14);
            this.label26.TabIndex = 42;
            this.label26.Text = "(门牌号)";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(708, 157);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(21, 14);
            this.label27.TabIndex = 40;
            this.label27.Text = "村";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(536, 157);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(84, 14);
            this.label28.TabIndex = 38;
            this.label28.Text = "乡(镇,街道)";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(401, 157);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(49, 14);
            this.label29.TabIndex = 36;
            this.label29.Text = "县(区)";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(286, 157);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(21, 14);
            this.label30.TabIndex = 34;
            this.label30.Text = "市";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(187, 157);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(21, 14);
            this.label31.TabIndex = 32;
            this.label31.Text = "省";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 157);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(63, 14);
            this.label32.TabIndex = 30;
            this.label32.Text = "*现住址:";
            // 
            // m_txtlsvCulture
            // 
            this.m_txtlsvCulture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvCulture.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtlsvCulture.Location = new System.Drawing.Point(717, 88);
            this.m_txtlsvCulture.m_blnFocuseShow = true;
            this.m_txtlsvCulture.m_blnIsReGetData = false;
            this.m_txtlsvCulture.m_blnPagination = false;
            this.m_txtlsvCulture.m_BlnSendTabSelectOK = true;
            this.m_txtlsvCulture.m_dtbDataSourse = null;
            this.m_txtlsvCulture.m_intDelayTime = 300;
            this.m_txtlsvCulture.m_intPageRows = 5;
            this.m_txtlsvCulture.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtlsvCulture.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtlsvCulture.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvCulture.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvCulture.m_strShowField = "dictname_vchr";
            this.m_txtlsvCulture.m_strSQL = null;
            this.m_txtlsvCulture.Name = "m_txtlsvCulture";
            this.m_txtlsvCulture.Size = new System.Drawing.Size(149, 23);
            this.m_txtlsvCulture.TabIndex = 21;
            this.m_txtlsvCulture.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCulture_GetListDataSource_1);
            // 
            // m_txtWorkAdress
            // 
            this.m_txtWorkAdress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtWorkAdress.Location = new System.Drawing.Point(612, 120);
            this.m_txtWorkAdress.MaxLength = 50;
            this.m_txtWorkAdress.Name = "m_txtWorkAdress";
            this.m_txtWorkAdress.Size = new System.Drawing.Size(254, 23);
            this.m_txtWorkAdress.TabIndex = 29;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(545, 124);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 14);
            this.label15.TabIndex = 28;
            this.label15.Text = "工作单位:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(395, 124);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(49, 14);
            this.label14.TabIndex = 26;
            this.label14.Text = "*职业:";
            // 
            // m_txtphone
            // 
            this.m_txtphone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtphone.Location = new System.Drawing.Point(271, 120);
            this.m_txtphone.MaxLength = 20;
            this.m_txtphone.Name = "m_txtphone";
            this.m_txtphone.Size = new System.Drawing.Size(116, 23);
            this.m_txtphone.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(192, 124);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 14);
            this.label13.TabIndex = 24;
            this.label13.Text = "*联系电话:";
            // 
            // m_txtYoubian
            // 
            this.m_txtYoubian.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtYoubian.Location = new System.Drawing.Point(75, 120);
            this.m_txtYoubian.MaxLength = 6;
            this.m_txtYoubian.Name = "m_txtYoubian";
            this.m_txtYoubian.Size = new System.Drawing.Size(108, 23);
            this.m_txtYoubian.TabIndex = 23;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 124);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 14);
            this.label12.TabIndex = 22;
            this.label12.Text = "邮  编:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(638, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "*文化程度:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(399, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 14);
            this.label9.TabIndex = 18;
            this.label9.Text = "*出生日期:";
            // 
            // m_dtpBorndDat
            // 
            this.m_dtpBorndDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpBorndDat.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpBorndDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpBorndDat.Location = new System.Drawing.Point(478, 88);
            this.m_dtpBorndDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpBorndDat.Mask = "0000年90月90日";
            this.m_dtpBorndDat.Name = "m_dtpBorndDat";
            this.m_dtpBorndDat.Size = new System.Drawing.Size(143, 23);
            this.m_dtpBorndDat.TabIndex = 19;
            this.m_dtpBorndDat.ValidatingType = typeof(System.DateTime);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(192, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 14);
            this.label8.TabIndex = 16;
            this.label8.Text = "*民    族:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.TabIndex = 14;
            this.label7.Text = "*性  别:";
            // 
            // m_txtname
            // 
            this.m_txtname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtname.Location = new System.Drawing.Point(717, 57);
            this.m_txtname.MaxLength = 10;
            this.m_txtname.Name = "m_txtname";
            this.m_txtname.Size = new System.Drawing.Size(149, 23);
            this.m_txtname.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(638, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 12;
            this.label6.Text = "*姓    名:";
            // 
            // m_txtIdentity
            // 
            this.m_txtIdentity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtIdentity.Location = new System.Drawing.Point(478, 57);
            this.m_txtIdentity.MaxLength = 18;
            this.m_txtIdentity.Name = "m_txtIdentity";
            this.m_txtIdentity.Size = new System.Drawing.Size(143, 23);
            this.m_txtIdentity.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(406, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 10;
            this.label5.Text = "身份证号:";
            // 
            // m_inthjalririaid
            // 
            this.m_inthjalririaid.BackColor = System.Drawing.Color.SkyBlue;
            this.m_inthjalririaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_inthjalririaid.Location = new System.Drawing.Point(271, 57);
            this.m_inthjalririaid.MaxLength = 10;
            this.m_inthjalririaid.Name = "m_inthjalririaid";
            this.m_inthjalririaid.ReadOnly = true;
            this.m_inthjalririaid.Size = new System.Drawing.Size(116, 23);
            this.m_inthjalririaid.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(199, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "住 院 号:";
            // 
            // m_txtPatientclinic
            // 
            this.m_txtPatientclinic.BackColor = System.Drawing.Color.SkyBlue;
            this.m_txtPatientclinic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPatientclinic.Location = new System.Drawing.Point(75, 57);
            this.m_txtPatientclinic.MaxLength = 10;
            this.m_txtPatientclinic.Name = "m_txtPatientclinic";
            this.m_txtPatientclinic.ReadOnly = true;
            this.m_txtPatientclinic.Size = new System.Drawing.Size(108, 23);
            this.m_txtPatientclinic.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "门诊号:";
            // 
            // m_txtnuber
            // 
            this.m_txtnuber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtnuber.Location = new System.Drawing.Point(344, 22);
            this.m_txtnuber.MaxLength = 6;
            this.m_txtnuber.Name = "m_txtnuber";
            this.m_txtnuber.Size = new System.Drawing.Size(165, 23);
            this.m_txtnuber.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(285, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "编  号:";
            // 
            // m_rdbDeath
            // 
            this.m_rdbDeath.AutoSize = true;
            this.m_rdbDeath.Location = new System.Drawing.Point(126, 7);
            this.m_rdbDeath.Name = "m_rdbDeath";
            this.m_rdbDeath.Size = new System.Drawing.Size(53, 18);
            this.m_rdbDeath.TabIndex = 2;
            this.m_rdbDeath.TabStop = true;
            this.m_rdbDeath.Text = "死亡";
            this.m_rdbDeath.UseVisualStyleBackColor = true;
            // 
            // m_rdbCorrect
            // 
            this.m_rdbCorrect.AutoSize = true;
            this.m_rdbCorrect.Location = new System.Drawing.Point(62, 8);
            this.m_rdbCorrect.Name = "m_rdbCorrect";
            this.m_rdbCorrect.Size = new System.Drawing.Size(53, 18);
            this.m_rdbCorrect.TabIndex = 1;
            this.m_rdbCorrect.TabStop = true;
            this.m_rdbCorrect.Text = "订正";
            this.m_rdbCorrect.UseVisualStyleBackColor = true;
            // 
            // m_rdbComeDisease
            // 
            this.m_rdbComeDisease.AutoSize = true;
            this.m_rdbComeDisease.Location = new System.Drawing.Point(5, 8);
            this.m_rdbComeDisease.Name = "m_rdbComeDisease";
            this.m_rdbComeDisease.Size = new System.Drawing.Size(53, 18);
            this.m_rdbComeDisease.TabIndex = 0;
            this.m_rdbComeDisease.TabStop = true;
            this.m_rdbComeDisease.Text = "发病";
            this.m_rdbComeDisease.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "*类  别:";
            // 
            // m_txtlsvTallHjalriria
            // 
            this.m_txtlsvTallHjalriria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlsvTallHjalriria.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataBase;
            this.m_txtlsvTallHjalriria.Location = new System.Drawing.Point(109, 56);
            this.m_txtlsvTallHjalriria.m_blnFocuseShow = true;
            this.m_txtlsvTallHjalriria.m_blnIsReGetData = false;
            this.m_txtlsvTallHjalriria.m_blnPagination = false;
            this.m_txtlsvTallHjalriria.m_BlnSendTabSelectOK = true;
            this.m_txtlsvTallHjalriria.m_dtbDataSourse = null;
            this.m_txtlsvTallHjalriria.m_intDelayTime = 50;
            this.m_txtlsvTallHjalriria.m_intPageRows = 10;
            this.m_txtlsvTallHjalriria.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.RightBottom;
            this.m_txtlsvTallHjalriria.m_listViewSize = new System.Drawing.Point(260, 160);
            this.m_txtlsvTallHjalriria.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
            this.m_txtlsvTallHjalriria.m_strSaveField = "dictseqid_chr";
            this.m_txtlsvTallHjalriria.m_strShowField = "dictname_vchr";
            this.m_txtlsvTallHjalriria.m_strSQL = null;
            this.m_txtlsvTallHjalriria.Name = "m_txtlsvTallHjalriria";
            this.m_txtlsvTallHjalriria.Size = new System.Drawing.Size(126, 23);
            this.m_txtlsvTallHjalriria.TabIndex = 7;
            this.m_txtlsvTallHjalriria.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlsvTallHjalriria_GetListDataSource);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(4, 61);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(105, 14);
            this.label33.TabIndex = 6;
            this.label33.Text = "*最高诊断医院:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_rdbComeDisease);
            this.panel1.Controls.Add(this.m_rdbCorrect);
            this.panel1.Controls.Add(this.m_rdbDeath);
            this.panel1.Location = new System.Drawing.Point(75, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 29);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_rdbwaiProvice);
            this.panel2.Controls.Add(this.m_rdbContry);
            this.panel2.Controls.Add(this.m_rdbCity);
            this.panel2.Controls.Add(this.m_rdbProvince);
            this.panel2.Location = new System.Drawing.Point(593, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(273, 30);
            this.panel2.TabIndex = 5;
            // 
            // m_rdbwaiProvice
            // 
            this.m_rdbwaiProvice.AutoSize = true;
            this.m_rdbwaiProvice.Location = new System.Drawing.Point(204, 6);
            this.m_rdbwaiProvice.Name = "m_rdbwaiProvice";
            this.m_rdbwaiProvice.Size = new System.Drawing.Size(53, 18);
            this.m_rdbwaiProvice.TabIndex = 3;
            this.m_rdbwaiProvice.TabStop = true;
            this.m_rdbwaiProvice.Text = "外省";
            this.m_rdbwaiProvice.UseVisualStyleBackColor = true;
            // 
            // m_rdbContry
            // 
            this.m_rdbContry.AutoSize = true;
            this.m_rdbContry.Location = new System.Drawing.Point(15, 7);
            this.m_rdbContry.Name = "m_rdbContry";
            this.m_rdbContry.Size = new System.Drawing.Size(53, 18);
            this.m_rdbContry.TabIndex = 0;
            this.m_rdbContry.TabStop = true;
            this.m_rdbContry.Text = "本区";
            this.m_rdbContry.UseVisualStyleBackColor = true;
            // 
            // m_rdbCity
            // 
            this.m_rdbCity.AutoSize = true;
            this.m_rdbCity.Location = new System.Drawing.Point(78, 7);
            this.m_rdbCity.Name = "m_rdbCity";
            this.m_rdbCity.Size = new System.Drawing.Size(53, 18);
            this.m_rdbCity.TabIndex = 1;
            this.m_rdbCity.TabStop = true;
            this.m_rdbCity.Text = "本市";
            this.m_rdbCity.UseVisualStyleBackColor = true;
            // 
            // m_rdbProvince
            // 
            this.m_rdbProvince.AutoSize = true;
            this.m_rdbProvince.Location = new System.Drawing.Point(141, 6);
            this.m_rdbProvince.Name = "m_rdbProvince";
            this.m_rdbProvince.Size = new System.Drawing.Size(53, 18);
            this.m_rdbProvince.TabIndex = 2;
            this.m_rdbProvince.TabStop = true;
            this.m_rdbProvince.Text = "本省";
            this.m_rdbProvince.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(529, 26);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(63, 14);
            this.label34.TabIndex = 4;
            this.label34.Text = "*户  籍:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_dtpReportDate);
            this.groupBox1.Controls.Add(this.m_dtpDeathDate);
            this.groupBox1.Controls.Add(this.m_txtlsvTallHjalriria);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.m_txtlsvReportDoc);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.m_txtdanwei);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.m_txtDeathReason);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.m_dtpDiagnoseDat);
            this.groupBox1.Location = new System.Drawing.Point(6, 265);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(882, 88);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(466, 517);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(65, 33);
            this.cmdClose.TabIndex = 49;
            this.cmdClose.Text = "退出";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // frmChronicDiseasesReportcard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.ClientSize = new System.Drawing.Size(893, 556);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_cmdSave);
            this.Controls.Add(this.m_txtlsvCulture);
            this.Controls.Add(this.m_txtname);
            this.Controls.Add(this.m_txtnuber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.m_txtnumberhao);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.m_txtlsvWork);
            this.Controls.Add(this.m_txtlsvNation);
            this.Controls.Add(this.m_txtlsvSex);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.m_txtWorkAdress);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.m_txtphone);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.m_txtYoubian);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.m_dtpBorndDat);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_txtIdentity);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_inthjalririaid);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.m_txtPatientclinic);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_txtListVillage);
            this.Controls.Add(this.m_txtListTown);
            this.Controls.Add(this.m_txtListCounty);
            this.Controls.Add(this.m_txtListProvince);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.m_txtListCity);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmChronicDiseasesReportcard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "慢性非传染性疾病监测报告";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChronicDiseasesReportcard_FormClosing);
            this.Load += new System.EventHandler(this.frmChronicDiseasesReportcard_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_cmdSave;
        private jalmeDor.Ehr.Control.txtListView m_txtlsvReportDoc;
        private System.Windows.Forms.GroupBox groupBox4;
        private jalmeDor.Ehr.Control.txtListView m_txtlsvPathologyType;
        private jalmeDor.Ehr.Control.txtListView m_txtlsvDiagnose;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label11;
        private jalmeDor.Ehr.Control.txtListView m_txtlsvEntity;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label23;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpOldDiagnoseDat;
        private System.Windows.Forms.TextBox m_txtOldDiagnose;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpReportDate;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox m_txtdanwei;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDeathDate;
        private System.Windows.Forms.TextBox m_txtDeathReason;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDiagnoseDat;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox m_chkParticular;
        private System.Windows.Forms.CheckBox m_chkpathologyji;
        private System.Windows.Forms.CheckBox m_chkpathologyyuan;
        private System.Windows.Forms.CheckBox m_chkAutno;
        private System.Windows.Forms.CheckBox m_chkAutyes;
        private System.Windows.Forms.CheckBox m_chkSell;
        private System.Windows.Forms.CheckBox m_chkLung;
        private System.Windows.Forms.CheckBox m_chkimmunity;
        private System.Windows.Forms.CheckBox m_chkXxian;
        private System.Windows.Forms.CheckBox m_chkPhysicalexamination;
        private jalmeDor.Ehr.Control.txtListView m_txtlsvWork;
        private jalmeDor.Ehr.Control.txtListView m_txtlsvNation;
        private jalmeDor.Ehr.Control.txtListView m_txtlsvSex;
        private System.Windows.Forms.TextBox m_txtnumberhao;
        internal jalmeDor.Ehr.Control.txtListView m_txtListVillage;
        internal jalmeDor.Ehr.Control.txtListView m_txtListTown;
        internal jalmeDor.Ehr.Control.txtListView m_txtListCounty;
        internal jalmeDor.Ehr.Control.txtListView m_txtListCity;
        internal jalmeDor.Ehr.Control.txtListView m_txtListProvince;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private jalmeDor.Ehr.Control.txtListView m_txtlsvCulture;
        private System.Windows.Forms.TextBox m_txtWorkAdress;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox m_txtphone;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox m_txtYoubian;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpBorndDat;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox m_txtname;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox m_txtIdentity;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox m_inthjalririaid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_txtPatientclinic;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_txtnuber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton m_rdbDeath;
        private System.Windows.Forms.RadioButton m_rdbCorrect;
        private System.Windows.Forms.RadioButton m_rdbComeDisease;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Ehr.Control.txtListView m_txtlsvTallHjalriria;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton m_rdbwaiProvice;
        private System.Windows.Forms.RadioButton m_rdbContry;
        private System.Windows.Forms.RadioButton m_rdbCity;
        private System.Windows.Forms.RadioButton m_rdbProvince;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button cmdClose;
    }
}
