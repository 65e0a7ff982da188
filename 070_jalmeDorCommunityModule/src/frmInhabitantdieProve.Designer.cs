namespace jalmeDor.CommunityModule
{
    partial class frmInhabitantdieProve
    {
        public override void CreateController()
        {
            m_objController = new clsCtl_InhabitantdieProve();
            //设置屏幕自适应缩放
            m_objController.Set_GUI_Apperance(this);
        }
         
        /// <summary>
        /// 必须的设计器变量。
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInhabitantdieProve));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtlvculture = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label36 = new System.Windows.Forms.Label();
            this.m_txtLvJob = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtlvNation = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtlvSex = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_txtWorkOrg = new System.Windows.Forms.TextBox();
            this.m_txtdieaddress_int = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtlvMarrage = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtBirthday = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtIdCard = new System.Windows.Forms.TextBox();
            this.m_dtpDieDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.m_txtpermanentaddress_vchr = new System.Windows.Forms.TextBox();
            this.m_txtbeforedieinwhere_vchr = new System.Windows.Forms.TextBox();
            this.m_txtrelationername_vchr = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.m_txtDiename = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_txtleadothersickdate_vchr = new System.Windows.Forms.TextBox();
            this.m_txtleadcccdate_vchr = new System.Windows.Forms.TextBox();
            this.m_txtleadbbbdate_vchr = new System.Windows.Forms.TextBox();
            this.m_txtleadaaadate_vchr = new System.Windows.Forms.TextBox();
            this.m_txtleadbbbsickorsituaction_vchr = new System.Windows.Forms.TextBox();
            this.m_txtleadaaasickbbb_vchr = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.m_txtortherleadtodiereason_vchr = new System.Windows.Forms.TextBox();
            this.m_txtICDSec = new System.Windows.Forms.TextBox();
            this.m_txtICDThird = new System.Windows.Forms.TextBox();
            this.m_txtICD = new System.Windows.Forms.TextBox();
            this.m_txtleaddiereasonsaaa_vchr = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_txtmarreason_vchr = new System.Windows.Forms.TextBox();
            this.m_txthighaccording_int = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txthighdiagnoseorg_int = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.m_txtdocsign_chr = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label20 = new System.Windows.Forms.Label();
            this.m_txtstatid_vchr = new System.Windows.Forms.TextBox();
            this.m_txtreportdate_dat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtstatseqid_vchr = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.m_txticdcode_vchr = new System.Windows.Forms.TextBox();
            this.m_txtecode_vchr = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.m_txtdiereason_vchr = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_txtlvculture);
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Controls.Add(this.m_txtLvJob);
            this.groupBox1.Controls.Add(this.m_txtlvNation);
            this.groupBox1.Controls.Add(this.m_txtlvSex);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.m_txtWorkOrg);
            this.groupBox1.Controls.Add(this.m_txtdieaddress_int);
            this.groupBox1.Controls.Add(this.m_txtlvMarrage);
            this.groupBox1.Controls.Add(this.m_txtBirthday);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtIdCard);
            this.groupBox1.Controls.Add(this.m_dtpDieDate);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.m_txtpermanentaddress_vchr);
            this.groupBox1.Controls.Add(this.m_txtbeforedieinwhere_vchr);
            this.groupBox1.Controls.Add(this.m_txtrelationername_vchr);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.m_txtDiename);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(821, 155);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本情况";
            // 
            // m_txtlvculture
            // 
            this.m_txtlvculture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlvculture.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Normal;
            this.m_txtlvculture.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtlvculture.Location = new System.Drawing.Point(277, 46);
            this.m_txtlvculture.m_blnFocuseShow = true;
            this.m_txtlvculture.m_blnIsReGetData = false;
            this.m_txtlvculture.m_blnPagination = true;
            this.m_txtlvculture.m_BlnSendTabSelectOK = true;
            this.m_txtlvculture.m_dtbDataSourse = null;
            this.m_txtlvculture.m_intDelayTime = 100;
            this.m_txtlvculture.m_intPageRows = 10;
            this.m_txtlvculture.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.AlignTextBoxBelow;
            this.m_txtlvculture.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtlvculture.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtlvculture.m_strSaveField = "dictseqid_chr";
            this.m_txtlvculture.m_strShowField = "dictname_vchr";
            this.m_txtlvculture.m_strSQL = null;
            this.m_txtlvculture.Name = "m_txtlvculture";
            this.m_txtlvculture.ReadOnly = true;
            this.m_txtlvculture.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtlvculture.Size = new System.Drawing.Size(120, 23);
            this.m_txtlvculture.TabIndex = 5;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(210, 50);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(63, 14);
            this.label36.TabIndex = 16;
            this.label36.Text = "文化程度";
            // 
            // m_txtLvJob
            // 
            this.m_txtLvJob.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLvJob.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Normal;
            this.m_txtLvJob.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtLvJob.Location = new System.Drawing.Point(82, 72);
            this.m_txtLvJob.m_blnFocuseShow = true;
            this.m_txtLvJob.m_blnIsReGetData = false;
            this.m_txtLvJob.m_blnPagination = true;
            this.m_txtLvJob.m_BlnSendTabSelectOK = true;
            this.m_txtLvJob.m_dtbDataSourse = null;
            this.m_txtLvJob.m_intDelayTime = 100;
            this.m_txtLvJob.m_intPageRows = 10;
            this.m_txtLvJob.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.AlignTextBoxBelow;
            this.m_txtLvJob.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtLvJob.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtLvJob.m_strSaveField = "dictseqid_chr";
            this.m_txtLvJob.m_strShowField = "dictname_vchr";
            this.m_txtLvJob.m_strSQL = null;
            this.m_txtLvJob.Name = "m_txtLvJob";
            this.m_txtLvJob.ReadOnly = true;
            this.m_txtLvJob.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtLvJob.Size = new System.Drawing.Size(120, 23);
            this.m_txtLvJob.TabIndex = 7;
            // 
            // m_txtlvNation
            // 
            this.m_txtlvNation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlvNation.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Normal;
            this.m_txtlvNation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtlvNation.Location = new System.Drawing.Point(82, 46);
            this.m_txtlvNation.m_blnFocuseShow = true;
            this.m_txtlvNation.m_blnIsReGetData = false;
            this.m_txtlvNation.m_blnPagination = true;
            this.m_txtlvNation.m_BlnSendTabSelectOK = true;
            this.m_txtlvNation.m_dtbDataSourse = null;
            this.m_txtlvNation.m_intDelayTime = 100;
            this.m_txtlvNation.m_intPageRows = 10;
            this.m_txtlvNation.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.AlignTextBoxBelow;
            this.m_txtlvNation.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtlvNation.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtlvNation.m_strSaveField = "dictseqid_chr";
            this.m_txtlvNation.m_strShowField = "dictname_vchr";
            this.m_txtlvNation.m_strSQL = null;
            this.m_txtlvNation.Name = "m_txtlvNation";
            this.m_txtlvNation.ReadOnly = true;
            this.m_txtlvNation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtlvNation.Size = new System.Drawing.Size(120, 23);
            this.m_txtlvNation.TabIndex = 4;
            // 
            // m_txtlvSex
            // 
            this.m_txtlvSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlvSex.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Normal;
            this.m_txtlvSex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtlvSex.Location = new System.Drawing.Point(277, 20);
            this.m_txtlvSex.m_blnFocuseShow = true;
            this.m_txtlvSex.m_blnIsReGetData = false;
            this.m_txtlvSex.m_blnPagination = true;
            this.m_txtlvSex.m_BlnSendTabSelectOK = true;
            this.m_txtlvSex.m_dtbDataSourse = null;
            this.m_txtlvSex.m_intDelayTime = 100;
            this.m_txtlvSex.m_intPageRows = 10;
            this.m_txtlvSex.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.AlignTextBoxBelow;
            this.m_txtlvSex.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtlvSex.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtlvSex.m_strSaveField = "dictseqid_chr";
            this.m_txtlvSex.m_strShowField = "dictname_vchr";
            this.m_txtlvSex.m_strSQL = null;
            this.m_txtlvSex.Name = "m_txtlvSex";
            this.m_txtlvSex.ReadOnly = true;
            this.m_txtlvSex.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtlvSex.Size = new System.Drawing.Size(120, 23);
            this.m_txtlvSex.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "职    业";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(408, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 12;
            this.label8.Text = "工作单位";
            // 
            // m_txtWorkOrg
            // 
            this.m_txtWorkOrg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtWorkOrg.Location = new System.Drawing.Point(473, 46);
            this.m_txtWorkOrg.Name = "m_txtWorkOrg";
            this.m_txtWorkOrg.ReadOnly = true;
            this.m_txtWorkOrg.Size = new System.Drawing.Size(327, 23);
            this.m_txtWorkOrg.TabIndex = 6;
            // 
            // m_txtdieaddress_int
            // 
            this.m_txtdieaddress_int.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_txtdieaddress_int.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtdieaddress_int.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Normal;
            this.m_txtdieaddress_int.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtdieaddress_int.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlvdieaddress_GetListDataSource);
            this.m_txtdieaddress_int.Location = new System.Drawing.Point(669, 72);
            this.m_txtdieaddress_int.m_blnFocuseShow = true;
            this.m_txtdieaddress_int.m_blnIsReGetData = false;
            this.m_txtdieaddress_int.m_blnPagination = false;
            this.m_txtdieaddress_int.m_BlnSendTabSelectOK = true;
            this.m_txtdieaddress_int.m_dtbDataSourse = null;
            this.m_txtdieaddress_int.m_intDelayTime = 100;
            this.m_txtdieaddress_int.m_intPageRows = 10;
            this.m_txtdieaddress_int.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.AlignTextBoxBelow;
            this.m_txtdieaddress_int.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtdieaddress_int.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtdieaddress_int.m_strSaveField = "dictseqid_chr";
            this.m_txtdieaddress_int.m_strShowField = "dictname_vchr";
            this.m_txtdieaddress_int.m_strSQL = null;
            this.m_txtdieaddress_int.Name = "m_txtdieaddress_int";
            this.m_txtdieaddress_int.ReadOnly = true;
            this.m_txtdieaddress_int.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtdieaddress_int.Size = new System.Drawing.Size(131, 23);
            this.m_txtdieaddress_int.TabIndex = 10;
            // 
            // m_txtlvMarrage
            // 
            this.m_txtlvMarrage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtlvMarrage.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Normal;
            this.m_txtlvMarrage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtlvMarrage.Location = new System.Drawing.Point(473, 20);
            this.m_txtlvMarrage.m_blnFocuseShow = true;
            this.m_txtlvMarrage.m_blnIsReGetData = false;
            this.m_txtlvMarrage.m_blnPagination = true;
            this.m_txtlvMarrage.m_BlnSendTabSelectOK = true;
            this.m_txtlvMarrage.m_dtbDataSourse = null;
            this.m_txtlvMarrage.m_intDelayTime = 100;
            this.m_txtlvMarrage.m_intPageRows = 10;
            this.m_txtlvMarrage.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.AlignTextBoxBelow;
            this.m_txtlvMarrage.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtlvMarrage.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtlvMarrage.m_strSaveField = "dictseqid_chr";
            this.m_txtlvMarrage.m_strShowField = "dictname_vchr";
            this.m_txtlvMarrage.m_strSQL = null;
            this.m_txtlvMarrage.Name = "m_txtlvMarrage";
            this.m_txtlvMarrage.ReadOnly = true;
            this.m_txtlvMarrage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtlvMarrage.Size = new System.Drawing.Size(120, 23);
            this.m_txtlvMarrage.TabIndex = 2;
            // 
            // m_txtBirthday
            // 
            this.m_txtBirthday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBirthday.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtBirthday.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtBirthday.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_txtBirthday.Location = new System.Drawing.Point(277, 72);
            this.m_txtBirthday.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy_yearCHN_MM_monthCHN_dd_dayCHN;
            this.m_txtBirthday.Mask = "0000年90月90日";
            this.m_txtBirthday.Name = "m_txtBirthday";
            this.m_txtBirthday.ReadOnly = true;
            this.m_txtBirthday.Size = new System.Drawing.Size(120, 23);
            this.m_txtBirthday.TabIndex = 8;
            this.m_txtBirthday.ValidatingType = typeof(System.DateTime);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(604, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 8;
            this.label9.Text = "身份证号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "民    族";
            // 
            // m_txtIdCard
            // 
            this.m_txtIdCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtIdCard.Location = new System.Drawing.Point(669, 20);
            this.m_txtIdCard.Name = "m_txtIdCard";
            this.m_txtIdCard.ReadOnly = true;
            this.m_txtIdCard.Size = new System.Drawing.Size(131, 23);
            this.m_txtIdCard.TabIndex = 3;
            // 
            // m_dtpDieDate
            // 
            this.m_dtpDieDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpDieDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpDieDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_dtpDieDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDieDate.Location = new System.Drawing.Point(473, 72);
            this.m_dtpDieDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy_yearCHN_MM_monthCHN_dd_dayCHN;
            this.m_dtpDieDate.Mask = "0000年90月90日";
            this.m_dtpDieDate.Name = "m_dtpDieDate";
            this.m_dtpDieDate.ReadOnly = true;
            this.m_dtpDieDate.Size = new System.Drawing.Size(122, 23);
            this.m_dtpDieDate.TabIndex = 9;
            this.m_dtpDieDate.ValidatingType = typeof(System.DateTime);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(408, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "婚姻状况";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(597, 76);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 14);
            this.label11.TabIndex = 20;
            this.label11.Text = "*死亡地点";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(408, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 14);
            this.label10.TabIndex = 18;
            this.label10.Text = "死亡日期";
            // 
            // m_txtpermanentaddress_vchr
            // 
            this.m_txtpermanentaddress_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtpermanentaddress_vchr.Location = new System.Drawing.Point(82, 124);
            this.m_txtpermanentaddress_vchr.Name = "m_txtpermanentaddress_vchr";
            this.m_txtpermanentaddress_vchr.Size = new System.Drawing.Size(718, 23);
            this.m_txtpermanentaddress_vchr.TabIndex = 13;
            // 
            // m_txtbeforedieinwhere_vchr
            // 
            this.m_txtbeforedieinwhere_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtbeforedieinwhere_vchr.Location = new System.Drawing.Point(277, 98);
            this.m_txtbeforedieinwhere_vchr.Name = "m_txtbeforedieinwhere_vchr";
            this.m_txtbeforedieinwhere_vchr.Size = new System.Drawing.Size(523, 23);
            this.m_txtbeforedieinwhere_vchr.TabIndex = 12;
            // 
            // m_txtrelationername_vchr
            // 
            this.m_txtrelationername_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtrelationername_vchr.Location = new System.Drawing.Point(82, 98);
            this.m_txtrelationername_vchr.Name = "m_txtrelationername_vchr";
            this.m_txtrelationername_vchr.Size = new System.Drawing.Size(120, 23);
            this.m_txtrelationername_vchr.TabIndex = 11;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(17, 128);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(63, 14);
            this.label32.TabIndex = 26;
            this.label32.Text = "户口地址";
            // 
            // m_txtDiename
            // 
            this.m_txtDiename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDiename.Location = new System.Drawing.Point(82, 20);
            this.m_txtDiename.Name = "m_txtDiename";
            this.m_txtDiename.ReadOnly = true;
            this.m_txtDiename.Size = new System.Drawing.Size(120, 23);
            this.m_txtDiename.TabIndex = 0;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(212, 102);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(63, 14);
            this.label31.TabIndex = 24;
            this.label31.Text = "联系方式";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(212, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 14;
            this.label5.Text = "出生日期";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(17, 102);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(63, 14);
            this.label30.TabIndex = 22;
            this.label30.Text = "联 系 人";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(212, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "性    别";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "死者姓名";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_txtleadothersickdate_vchr);
            this.groupBox2.Controls.Add(this.m_txtleadcccdate_vchr);
            this.groupBox2.Controls.Add(this.m_txtleadbbbdate_vchr);
            this.groupBox2.Controls.Add(this.m_txtleadaaadate_vchr);
            this.groupBox2.Controls.Add(this.m_txtleadbbbsickorsituaction_vchr);
            this.groupBox2.Controls.Add(this.m_txtleadaaasickbbb_vchr);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.m_txtortherleadtodiereason_vchr);
            this.groupBox2.Controls.Add(this.m_txtICDSec);
            this.groupBox2.Controls.Add(this.m_txtICDThird);
            this.groupBox2.Controls.Add(this.m_txtICD);
            this.groupBox2.Controls.Add(this.m_txtleaddiereasonsaaa_vchr);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 165);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(821, 274);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "致死的主要疾病诊断(请填写具体的内容，勿填症状体征)";
            // 
            // m_txtleadothersickdate_vchr
            // 
            this.m_txtleadothersickdate_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtleadothersickdate_vchr.Location = new System.Drawing.Point(249, 245);
            this.m_txtleadothersickdate_vchr.Name = "m_txtleadothersickdate_vchr";
            this.m_txtleadothersickdate_vchr.Size = new System.Drawing.Size(551, 23);
            this.m_txtleadothersickdate_vchr.TabIndex = 21;
            // 
            // m_txtleadcccdate_vchr
            // 
            this.m_txtleadcccdate_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtleadcccdate_vchr.Location = new System.Drawing.Point(249, 150);
            this.m_txtleadcccdate_vchr.Name = "m_txtleadcccdate_vchr";
            this.m_txtleadcccdate_vchr.Size = new System.Drawing.Size(551, 23);
            this.m_txtleadcccdate_vchr.TabIndex = 17;
            // 
            // m_txtleadbbbdate_vchr
            // 
            this.m_txtleadbbbdate_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtleadbbbdate_vchr.Location = new System.Drawing.Point(249, 98);
            this.m_txtleadbbbdate_vchr.Name = "m_txtleadbbbdate_vchr";
            this.m_txtleadbbbdate_vchr.Size = new System.Drawing.Size(551, 23);
            this.m_txtleadbbbdate_vchr.TabIndex = 11;
            // 
            // m_txtleadaaadate_vchr
            // 
            this.m_txtleadaaadate_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtleadaaadate_vchr.Location = new System.Drawing.Point(249, 46);
            this.m_txtleadaaadate_vchr.Name = "m_txtleadaaadate_vchr";
            this.m_txtleadaaadate_vchr.Size = new System.Drawing.Size(551, 23);
            this.m_txtleadaaadate_vchr.TabIndex = 5;
            // 
            // m_txtleadbbbsickorsituaction_vchr
            // 
            this.m_txtleadbbbsickorsituaction_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtleadbbbsickorsituaction_vchr.Location = new System.Drawing.Point(249, 124);
            this.m_txtleadbbbsickorsituaction_vchr.Name = "m_txtleadbbbsickorsituaction_vchr";
            this.m_txtleadbbbsickorsituaction_vchr.Size = new System.Drawing.Size(345, 23);
            this.m_txtleadbbbsickorsituaction_vchr.TabIndex = 13;
            this.m_txtleadbbbsickorsituaction_vchr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtleadbbbsickorsituaction_vchr_KeyDown);
            // 
            // m_txtleadaaasickbbb_vchr
            // 
            this.m_txtleadaaasickbbb_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtleadaaasickbbb_vchr.Location = new System.Drawing.Point(249, 72);
            this.m_txtleadaaasickbbb_vchr.Name = "m_txtleadaaasickbbb_vchr";
            this.m_txtleadaaasickbbb_vchr.Size = new System.Drawing.Size(345, 23);
            this.m_txtleadaaasickbbb_vchr.TabIndex = 7;
            this.m_txtleadaaasickbbb_vchr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtleadaaasickbbb_vchr_KeyDown);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(65, 249);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(182, 14);
            this.label19.TabIndex = 20;
            this.label19.Text = "发病到死亡的大概时间间隔:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(65, 154);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(182, 14);
            this.label17.TabIndex = 16;
            this.label17.Text = "发病到死亡的大概时间间隔:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(65, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(182, 14);
            this.label15.TabIndex = 10;
            this.label15.Text = "发病到死亡的大概时间间隔:";
            // 
            // m_txtortherleadtodiereason_vchr
            // 
            this.m_txtortherleadtodiereason_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtortherleadtodiereason_vchr.Location = new System.Drawing.Point(36, 196);
            this.m_txtortherleadtodiereason_vchr.Multiline = true;
            this.m_txtortherleadtodiereason_vchr.Name = "m_txtortherleadtodiereason_vchr";
            this.m_txtortherleadtodiereason_vchr.Size = new System.Drawing.Size(764, 46);
            this.m_txtortherleadtodiereason_vchr.TabIndex = 19;
            // 
            // m_txtICDSec
            // 
            this.m_txtICDSec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtICDSec.Location = new System.Drawing.Point(674, 72);
            this.m_txtICDSec.Name = "m_txtICDSec";
            this.m_txtICDSec.Size = new System.Drawing.Size(126, 23);
            this.m_txtICDSec.TabIndex = 9;
            // 
            // m_txtICDThird
            // 
            this.m_txtICDThird.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtICDThird.Location = new System.Drawing.Point(674, 124);
            this.m_txtICDThird.Name = "m_txtICDThird";
            this.m_txtICDThird.Size = new System.Drawing.Size(126, 23);
            this.m_txtICDThird.TabIndex = 15;
            // 
            // m_txtICD
            // 
            this.m_txtICD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtICD.Location = new System.Drawing.Point(674, 20);
            this.m_txtICD.Name = "m_txtICD";
            this.m_txtICD.Size = new System.Drawing.Size(126, 23);
            this.m_txtICD.TabIndex = 3;
            // 
            // m_txtleaddiereasonsaaa_vchr
            // 
            this.m_txtleaddiereasonsaaa_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtleaddiereasonsaaa_vchr.Location = new System.Drawing.Point(249, 20);
            this.m_txtleaddiereasonsaaa_vchr.Name = "m_txtleaddiereasonsaaa_vchr";
            this.m_txtleaddiereasonsaaa_vchr.Size = new System.Drawing.Size(344, 23);
            this.m_txtleaddiereasonsaaa_vchr.TabIndex = 1;
            this.m_txtleaddiereasonsaaa_vchr.TextChanged += new System.EventHandler(this.m_txtleaddiereasonsaaa_vchr_TextChanged);
            this.m_txtleaddiereasonsaaa_vchr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtleaddiereasonsaaa_vchr_KeyDown);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(609, 76);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(63, 14);
            this.label35.TabIndex = 8;
            this.label35.Text = "ICD编码:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(609, 128);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(63, 14);
            this.label34.TabIndex = 14;
            this.label34.Text = "ICD编码:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(608, 24);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(63, 14);
            this.label33.TabIndex = 2;
            this.label33.Text = "ICD编码:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(79, 128);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(168, 14);
            this.label16.TabIndex = 12;
            this.label16.Text = "(c)引起(b)的疾病或情况:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(79, 76);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(168, 14);
            this.label14.TabIndex = 6;
            this.label14.Text = "(b)引起(a)的疾病或情况:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 179);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(413, 14);
            this.label18.TabIndex = 18;
            this.label18.Text = "Ⅱ、其他疾病诊断(促进死亡,但与导致死亡无关的其他重要情况):";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(65, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(182, 14);
            this.label13.TabIndex = 4;
            this.label13.Text = "发病到死亡的大概时间间隔:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(238, 14);
            this.label12.TabIndex = 0;
            this.label12.Text = "Ⅰ、*(a)直接导致死亡的疾病或情况:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_txtmarreason_vchr);
            this.groupBox3.Controls.Add(this.m_txthighaccording_int);
            this.groupBox3.Controls.Add(this.m_txthighdiagnoseorg_int);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.m_txtdocsign_chr);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.m_txtstatid_vchr);
            this.groupBox3.Controls.Add(this.m_txtreportdate_dat);
            this.groupBox3.Controls.Add(this.m_txtstatseqid_vchr);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.m_txticdcode_vchr);
            this.groupBox3.Controls.Add(this.m_txtecode_vchr);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.m_txtdiereason_vchr);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 439);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(821, 122);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // m_txtmarreason_vchr
            // 
            this.m_txtmarreason_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtmarreason_vchr.Location = new System.Drawing.Point(165, 92);
            this.m_txtmarreason_vchr.Name = "m_txtmarreason_vchr";
            this.m_txtmarreason_vchr.Size = new System.Drawing.Size(235, 23);
            this.m_txtmarreason_vchr.TabIndex = 16;
            // 
            // m_txthighaccording_int
            // 
            this.m_txthighaccording_int.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txthighaccording_int.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Normal;
            this.m_txthighaccording_int.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txthighaccording_int.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlvhighaccording_GetListDataSource);
            this.m_txthighaccording_int.Location = new System.Drawing.Point(249, 40);
            this.m_txthighaccording_int.m_blnFocuseShow = true;
            this.m_txthighaccording_int.m_blnIsReGetData = false;
            this.m_txthighaccording_int.m_blnPagination = false;
            this.m_txthighaccording_int.m_BlnSendTabSelectOK = true;
            this.m_txthighaccording_int.m_dtbDataSourse = null;
            this.m_txthighaccording_int.m_intDelayTime = 100;
            this.m_txthighaccording_int.m_intPageRows = 10;
            this.m_txthighaccording_int.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.AlignTextBoxAbove;
            this.m_txthighaccording_int.m_listViewSize = new System.Drawing.Point(345, 100);
            this.m_txthighaccording_int.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txthighaccording_int.m_strSaveField = "dictseqid_chr";
            this.m_txthighaccording_int.m_strShowField = "dictname_vchr";
            this.m_txthighaccording_int.m_strSQL = null;
            this.m_txthighaccording_int.Name = "m_txthighaccording_int";
            this.m_txthighaccording_int.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txthighaccording_int.Size = new System.Drawing.Size(345, 23);
            this.m_txthighaccording_int.TabIndex = 5;
            // 
            // m_txthighdiagnoseorg_int
            // 
            this.m_txthighdiagnoseorg_int.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txthighdiagnoseorg_int.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Normal;
            this.m_txthighdiagnoseorg_int.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txthighdiagnoseorg_int.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlvhighdiagnoseorg_GetListDataSource);
            this.m_txthighdiagnoseorg_int.Location = new System.Drawing.Point(249, 14);
            this.m_txthighdiagnoseorg_int.m_blnFocuseShow = true;
            this.m_txthighdiagnoseorg_int.m_blnIsReGetData = false;
            this.m_txthighdiagnoseorg_int.m_blnPagination = false;
            this.m_txthighdiagnoseorg_int.m_BlnSendTabSelectOK = true;
            this.m_txthighdiagnoseorg_int.m_dtbDataSourse = null;
            this.m_txthighdiagnoseorg_int.m_intDelayTime = 100;
            this.m_txthighdiagnoseorg_int.m_intPageRows = 10;
            this.m_txthighdiagnoseorg_int.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.AlignTextBoxAbove;
            this.m_txthighdiagnoseorg_int.m_listViewSize = new System.Drawing.Point(345, 100);
            this.m_txthighdiagnoseorg_int.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txthighdiagnoseorg_int.m_strSaveField = "dictseqid_chr";
            this.m_txthighdiagnoseorg_int.m_strShowField = "dictname_vchr";
            this.m_txthighdiagnoseorg_int.m_strSQL = null;
            this.m_txthighdiagnoseorg_int.Name = "m_txthighdiagnoseorg_int";
            this.m_txthighdiagnoseorg_int.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txthighdiagnoseorg_int.Size = new System.Drawing.Size(345, 23);
            this.m_txthighdiagnoseorg_int.TabIndex = 1;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(23, 44);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(224, 14);
            this.label21.TabIndex = 4;
            this.label21.Text = "死者生前上述疾病的最高诊断依据:";
            // 
            // m_txtdocsign_chr
            // 
            this.m_txtdocsign_chr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtdocsign_chr.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Normal;
            this.m_txtdocsign_chr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtdocsign_chr.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtlvdocsign_GetListDataSource);
            this.m_txtdocsign_chr.Location = new System.Drawing.Point(674, 40);
            this.m_txtdocsign_chr.m_blnFocuseShow = true;
            this.m_txtdocsign_chr.m_blnIsReGetData = false;
            this.m_txtdocsign_chr.m_blnPagination = false;
            this.m_txtdocsign_chr.m_BlnSendTabSelectOK = true;
            this.m_txtdocsign_chr.m_dtbDataSourse = null;
            this.m_txtdocsign_chr.m_intDelayTime = 100;
            this.m_txtdocsign_chr.m_intPageRows = 10;
            this.m_txtdocsign_chr.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.AlignTextBoxBelow;
            this.m_txtdocsign_chr.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtdocsign_chr.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr"};
            this.m_txtdocsign_chr.m_strSaveField = "empid_chr";
            this.m_txtdocsign_chr.m_strShowField = "lastname_vchr";
            this.m_txtdocsign_chr.m_strSQL = null;
            this.m_txtdocsign_chr.Name = "m_txtdocsign_chr";
            this.m_txtdocsign_chr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtdocsign_chr.Size = new System.Drawing.Size(126, 23);
            this.m_txtdocsign_chr.TabIndex = 7;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(23, 18);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(224, 14);
            this.label20.TabIndex = 0;
            this.label20.Text = "死者生前上述疾病的最高诊断单位:";
            // 
            // m_txtstatid_vchr
            // 
            this.m_txtstatid_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtstatid_vchr.Location = new System.Drawing.Point(674, 66);
            this.m_txtstatid_vchr.Name = "m_txtstatid_vchr";
            this.m_txtstatid_vchr.Size = new System.Drawing.Size(126, 23);
            this.m_txtstatid_vchr.TabIndex = 13;
            // 
            // m_txtreportdate_dat
            // 
            this.m_txtreportdate_dat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtreportdate_dat.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtreportdate_dat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtreportdate_dat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_txtreportdate_dat.Location = new System.Drawing.Point(674, 14);
            this.m_txtreportdate_dat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy_yearCHN_MM_monthCHN_dd_dayCHN;
            this.m_txtreportdate_dat.Mask = "0000年90月90日";
            this.m_txtreportdate_dat.Name = "m_txtreportdate_dat";
            this.m_txtreportdate_dat.Size = new System.Drawing.Size(126, 23);
            this.m_txtreportdate_dat.TabIndex = 3;
            this.m_txtreportdate_dat.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtstatseqid_vchr
            // 
            this.m_txtstatseqid_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtstatseqid_vchr.Location = new System.Drawing.Point(674, 92);
            this.m_txtstatseqid_vchr.Name = "m_txtstatseqid_vchr";
            this.m_txtstatseqid_vchr.Size = new System.Drawing.Size(126, 23);
            this.m_txtstatseqid_vchr.TabIndex = 20;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(589, 70);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(84, 14);
            this.label27.TabIndex = 12;
            this.label27.Text = "统计分类号:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(589, 96);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(84, 14);
            this.label24.TabIndex = 19;
            this.label24.Text = "统计分类号:";
            // 
            // m_txticdcode_vchr
            // 
            this.m_txticdcode_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txticdcode_vchr.Location = new System.Drawing.Point(472, 66);
            this.m_txticdcode_vchr.Name = "m_txticdcode_vchr";
            this.m_txticdcode_vchr.Size = new System.Drawing.Size(108, 23);
            this.m_txticdcode_vchr.TabIndex = 11;
            // 
            // m_txtecode_vchr
            // 
            this.m_txtecode_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtecode_vchr.Location = new System.Drawing.Point(472, 92);
            this.m_txtecode_vchr.Name = "m_txtecode_vchr";
            this.m_txtecode_vchr.Size = new System.Drawing.Size(108, 23);
            this.m_txtecode_vchr.TabIndex = 18;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(407, 70);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(63, 14);
            this.label26.TabIndex = 10;
            this.label26.Text = "ICD编码:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(603, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 14);
            this.label7.TabIndex = 6;
            this.label7.Text = "医生签名:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(421, 96);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(49, 14);
            this.label23.TabIndex = 17;
            this.label23.Text = "E编号:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(596, 18);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(77, 14);
            this.label28.TabIndex = 2;
            this.label28.Text = "*填报日期:";
            // 
            // m_txtdiereason_vchr
            // 
            this.m_txtdiereason_vchr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtdiereason_vchr.Location = new System.Drawing.Point(130, 66);
            this.m_txtdiereason_vchr.Name = "m_txtdiereason_vchr";
            this.m_txtdiereason_vchr.Size = new System.Drawing.Size(270, 23);
            this.m_txtdiereason_vchr.TabIndex = 9;
            this.m_txtdiereason_vchr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtdiereason_vchr_KeyDown);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(23, 70);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(105, 14);
            this.label25.TabIndex = 8;
            this.label25.Text = "*根本死亡原因:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(23, 96);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(140, 14);
            this.label22.TabIndex = 15;
            this.label22.Text = "损伤中毒的外部原因:";
            // 
            // m_btnOk
            // 
            this.m_btnOk.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnOk.Location = new System.Drawing.Point(300, 12);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(82, 32);
            this.m_btnOk.TabIndex = 21;
            this.m_btnOk.Text = "保  存(&S)";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(609, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(105, 14);
            this.label29.TabIndex = 14;
            this.label29.Text = "填报单位盖章：";
            this.label29.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 155);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(821, 10);
            this.panel1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_btnClose);
            this.panel2.Controls.Add(this.m_btnOk);
            this.panel2.Controls.Add(this.label29);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 562);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(821, 54);
            this.panel2.TabIndex = 4;
            // 
            // m_btnClose
            // 
            this.m_btnClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnClose.Location = new System.Drawing.Point(430, 12);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(82, 32);
            this.m_btnClose.TabIndex = 21;
            this.m_btnClose.Text = "返  回(&C)";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // frmInhabitantdieProve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(821, 616);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmInhabitantdieProve";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "居民死亡医学证明书";
            this.Load += new System.EventHandler(this.frmInhabitantdieProve_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        internal jalmeDor.Ehr.Control.txtListView m_txtlvculture;
        private System.Windows.Forms.Label label36;
        internal jalmeDor.Ehr.Control.txtListView m_txtLvJob;
        internal jalmeDor.Ehr.Control.txtListView m_txtlvNation;
        internal jalmeDor.Ehr.Control.txtListView m_txtlvSex;
        internal jalmeDor.Ehr.Control.txtListView m_txtdieaddress_int;
        internal jalmeDor.Ehr.Control.txtListView m_txtlvMarrage;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_txtBirthday;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDieDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_txtWorkOrg;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox m_txtIdCard;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox m_txtpermanentaddress_vchr;
        private System.Windows.Forms.TextBox m_txtbeforedieinwhere_vchr;
        private System.Windows.Forms.TextBox m_txtrelationername_vchr;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox m_txtDiename;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox m_txtleadothersickdate_vchr;
        private System.Windows.Forms.TextBox m_txtleadcccdate_vchr;
        private System.Windows.Forms.TextBox m_txtleadbbbdate_vchr;
        private System.Windows.Forms.TextBox m_txtleadaaadate_vchr;
        private System.Windows.Forms.TextBox m_txtleadbbbsickorsituaction_vchr;
        private System.Windows.Forms.TextBox m_txtleadaaasickbbb_vchr;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox m_txtortherleadtodiereason_vchr;
        private System.Windows.Forms.TextBox m_txtICDSec;
        private System.Windows.Forms.TextBox m_txtICDThird;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox m_txtmarreason_vchr;
        private System.Windows.Forms.Button m_btnOk;
        internal jalmeDor.Ehr.Control.txtListView m_txthighaccording_int;
        internal jalmeDor.Ehr.Control.txtListView m_txthighdiagnoseorg_int;
        private System.Windows.Forms.Label label21;
        internal jalmeDor.Ehr.Control.txtListView m_txtdocsign_chr;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox m_txtstatid_vchr;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_txtreportdate_dat;
        private System.Windows.Forms.TextBox m_txtstatseqid_vchr;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox m_txticdcode_vchr;
        private System.Windows.Forms.TextBox m_txtecode_vchr;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox m_txtdiereason_vchr;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label22;
        internal System.Windows.Forms.TextBox m_txtICD;
        internal System.Windows.Forms.TextBox m_txtleaddiereasonsaaa_vchr;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_btnClose;

    }
}
