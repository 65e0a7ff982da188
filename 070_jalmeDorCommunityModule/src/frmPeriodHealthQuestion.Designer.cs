namespace jalmeDor.CommunityModule
{
    partial class frmPeriodHealthQuestion 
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPeriodHealthQuestion));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_lblSeries = new System.Windows.Forms.Label();
            this.m_txtSex = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtOccupation = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpBirthday = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.m_txtMemberFileCode = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_lblFlag = new System.Windows.Forms.Label();
            this.m_chkAbnormity = new System.Windows.Forms.CheckBox();
            this.m_txtHerbalist = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label22 = new System.Windows.Forms.Label();
            this.m_txtDiagnose = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.m_txtHealthCare = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.m_txtMainHealth = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.m_txtTestImage = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.m_txtDoctor = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpCheckDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_txtOther = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.m_txtSpleen = new System.Windows.Forms.TextBox();
            this.m_txtLiver = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.m_txtLung = new System.Windows.Forms.TextBox();
            this.m_txtHeart = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.m_txtExtend = new System.Windows.Forms.TextBox();
            this.m_txtShrink = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtAvoirdupois = new System.Windows.Forms.TextBox();
            this.m_txtStature = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_cboFeel = new System.Windows.Forms.ComboBox();
            this.m_txtNotFeel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_dgvPeriodHeath = new System.Windows.Forms.DataGridView();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_int1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STATURE_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AVOIRDUPOIS_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SHRINK_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXTEND_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HEART_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LUNG_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LIVER_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPLEEN_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OTHER_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TESTIMAGE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MAINHEALTH_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HEALTHCARE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HERBALISTDOCTOR_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DIAGNOSE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STATUS_INT1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RECORDTIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_cmdNewMake = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdPre = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPeriodHeath)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Shell32 007.ico");
            this.imageList1.Images.SetKeyName(1, "Shell32 028.ico");
            this.imageList1.Images.SetKeyName(2, "Shell32 132.ico");
            this.imageList1.Images.SetKeyName(3, "Shell32 148.ico");
            this.imageList1.Images.SetKeyName(4, "Shell32 058.ico");
            this.imageList1.Images.SetKeyName(5, "m_cmdRefresh.Image.png");
            this.imageList1.Images.SetKeyName(6, "Shell32 137.ico");
            this.imageList1.Images.SetKeyName(7, "Shell32 177.ico");
            this.imageList1.Images.SetKeyName(8, "Shell32 136.ico");
            this.imageList1.Images.SetKeyName(9, "Shell32 055.ico");
            this.imageList1.Images.SetKeyName(10, "Shell32 147.ico");
            this.imageList1.Images.SetKeyName(11, "Shell32 133.ico");
            this.imageList1.Images.SetKeyName(12, "Shell32 088.ico");
            this.imageList1.Images.SetKeyName(13, "Shell32 023.ico");
            this.imageList1.Images.SetKeyName(14, "Shell32 161.ico");
            this.imageList1.Images.SetKeyName(15, "Shell32 177.bmp");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_lblSeries);
            this.groupBox1.Controls.Add(this.m_txtSex);
            this.groupBox1.Controls.Add(this.m_txtOccupation);
            this.groupBox1.Controls.Add(this.m_dtpBirthday);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.m_txtName);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.m_txtMemberFileCode);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Location = new System.Drawing.Point(5, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(933, 48);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "居民基本情况";
            // 
            // m_lblSeries
            // 
            this.m_lblSeries.AutoSize = true;
            this.m_lblSeries.Location = new System.Drawing.Point(16, 35);
            this.m_lblSeries.Name = "m_lblSeries";
            this.m_lblSeries.Size = new System.Drawing.Size(0, 14);
            this.m_lblSeries.TabIndex = 101;
            this.m_lblSeries.Visible = false;
            // 
            // m_txtSex
            // 
            this.m_txtSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSex.Enabled = false;
            this.m_txtSex.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Filter;
            this.m_txtSex.Location = new System.Drawing.Point(429, 16);
            this.m_txtSex.m_blnFocuseShow = true;
            this.m_txtSex.m_blnIsReGetData = false;
            this.m_txtSex.m_blnPagination = false;
            this.m_txtSex.m_BlnSendTabSelectOK = true;
            this.m_txtSex.m_dtbDataSourse = null;
            this.m_txtSex.m_intDelayTime = 100;
            this.m_txtSex.m_intPageRows = 10;
            this.m_txtSex.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.CtlText_L_Align;
            this.m_txtSex.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtSex.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtSex.m_strSaveField = "DICTID_CHR";
            this.m_txtSex.m_strShowField = "DICTNAME_VCHR";
            this.m_txtSex.m_strSQL = null;
            this.m_txtSex.Name = "m_txtSex";
            this.m_txtSex.Size = new System.Drawing.Size(114, 23);
            this.m_txtSex.TabIndex = 102;
            this.m_txtSex.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtSex_GetListDataSource);
            // 
            // m_txtOccupation
            // 
            this.m_txtOccupation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtOccupation.Enabled = false;
            this.m_txtOccupation.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Filter;
            this.m_txtOccupation.Location = new System.Drawing.Point(820, 15);
            this.m_txtOccupation.m_blnFocuseShow = true;
            this.m_txtOccupation.m_blnIsReGetData = false;
            this.m_txtOccupation.m_blnPagination = false;
            this.m_txtOccupation.m_BlnSendTabSelectOK = true;
            this.m_txtOccupation.m_dtbDataSourse = null;
            this.m_txtOccupation.m_intDelayTime = 100;
            this.m_txtOccupation.m_intPageRows = 10;
            this.m_txtOccupation.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.CtlText_L_Align;
            this.m_txtOccupation.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtOccupation.m_strFieldsArr = new string[] {
        "dictid_chr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtOccupation.m_strSaveField = "dictid_chr";
            this.m_txtOccupation.m_strShowField = "dictname_vchr";
            this.m_txtOccupation.m_strSQL = null;
            this.m_txtOccupation.Name = "m_txtOccupation";
            this.m_txtOccupation.Size = new System.Drawing.Size(107, 23);
            this.m_txtOccupation.TabIndex = 131;
            this.m_txtOccupation.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtOccupation_GetListDataSource);
            // 
            // m_dtpBirthday
            // 
            this.m_dtpBirthday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpBirthday.Enabled = false;
            this.m_dtpBirthday.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpBirthday.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpBirthday.Location = new System.Drawing.Point(619, 15);
            this.m_dtpBirthday.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YYYY_MM_DD;
            this.m_dtpBirthday.Mask = "0000年90月90日";
            this.m_dtpBirthday.Name = "m_dtpBirthday";
            this.m_dtpBirthday.Size = new System.Drawing.Size(140, 23);
            this.m_dtpBirthday.TabIndex = 101;
            this.m_dtpBirthday.ValidatingType = typeof(System.DateTime);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(787, 20);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(35, 14);
            this.label27.TabIndex = 99;
            this.label27.Text = "职业";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(553, 21);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(63, 14);
            this.label26.TabIndex = 97;
            this.label26.Text = "出生日期";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(388, 20);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(35, 14);
            this.label25.TabIndex = 95;
            this.label25.Text = "性别";
            // 
            // m_txtName
            // 
            this.m_txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtName.Enabled = false;
            this.m_txtName.Location = new System.Drawing.Point(253, 16);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(116, 23);
            this.m_txtName.TabIndex = 94;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(215, 20);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(35, 14);
            this.label24.TabIndex = 93;
            this.label24.Text = "姓名";
            // 
            // m_txtMemberFileCode
            // 
            this.m_txtMemberFileCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMemberFileCode.Enabled = false;
            this.m_txtMemberFileCode.Location = new System.Drawing.Point(85, 16);
            this.m_txtMemberFileCode.Name = "m_txtMemberFileCode";
            this.m_txtMemberFileCode.Size = new System.Drawing.Size(116, 23);
            this.m_txtMemberFileCode.TabIndex = 92;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 20);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 14);
            this.label23.TabIndex = 91;
            this.label23.Text = "居民档案号";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_lblFlag);
            this.groupBox2.Controls.Add(this.m_chkAbnormity);
            this.groupBox2.Controls.Add(this.m_txtHerbalist);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.m_txtDiagnose);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.m_txtHealthCare);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.m_txtMainHealth);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.m_txtTestImage);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.m_txtDoctor);
            this.groupBox2.Controls.Add(this.m_dtpCheckDate);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(3, 94);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(933, 356);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "健康检查情况";
            // 
            // m_lblFlag
            // 
            this.m_lblFlag.AutoSize = true;
            this.m_lblFlag.Location = new System.Drawing.Point(449, 22);
            this.m_lblFlag.Name = "m_lblFlag";
            this.m_lblFlag.Size = new System.Drawing.Size(0, 14);
            this.m_lblFlag.TabIndex = 132;
            this.m_lblFlag.Visible = false;
            // 
            // m_chkAbnormity
            // 
            this.m_chkAbnormity.AutoSize = true;
            this.m_chkAbnormity.Location = new System.Drawing.Point(583, 77);
            this.m_chkAbnormity.Name = "m_chkAbnormity";
            this.m_chkAbnormity.Size = new System.Drawing.Size(48, 16);
            this.m_chkAbnormity.TabIndex = 75;
            this.m_chkAbnormity.Text = "异常";
            this.m_chkAbnormity.UseVisualStyleBackColor = true;
            // 
            // m_txtHerbalist
            // 
            this.m_txtHerbalist.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtHerbalist.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Filter;
            this.m_txtHerbalist.Location = new System.Drawing.Point(584, 231);
            this.m_txtHerbalist.m_blnFocuseShow = true;
            this.m_txtHerbalist.m_blnIsReGetData = false;
            this.m_txtHerbalist.m_blnPagination = false;
            this.m_txtHerbalist.m_BlnSendTabSelectOK = true;
            this.m_txtHerbalist.m_dtbDataSourse = null;
            this.m_txtHerbalist.m_intDelayTime = 100;
            this.m_txtHerbalist.m_intPageRows = 10;
            this.m_txtHerbalist.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.CtlText_L_Align;
            this.m_txtHerbalist.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtHerbalist.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtHerbalist.m_strSaveField = "DICTID_CHR";
            this.m_txtHerbalist.m_strShowField = "DICTNAME_VCHR";
            this.m_txtHerbalist.m_strSQL = null;
            this.m_txtHerbalist.Name = "m_txtHerbalist";
            this.m_txtHerbalist.Size = new System.Drawing.Size(158, 23);
            this.m_txtHerbalist.TabIndex = 90;
            this.m_txtHerbalist.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtHerbalist_GetListDataSource);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(476, 236);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 14);
            this.label22.TabIndex = 98;
            this.label22.Text = "中医药适宜技术";
            // 
            // m_txtDiagnose
            // 
            this.m_txtDiagnose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDiagnose.Location = new System.Drawing.Point(583, 261);
            this.m_txtDiagnose.Multiline = true;
            this.m_txtDiagnose.Name = "m_txtDiagnose";
            this.m_txtDiagnose.Size = new System.Drawing.Size(341, 75);
            this.m_txtDiagnose.TabIndex = 95;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(518, 266);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(63, 14);
            this.label21.TabIndex = 96;
            this.label21.Text = "中医诊断";
            // 
            // m_txtHealthCare
            // 
            this.m_txtHealthCare.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtHealthCare.Location = new System.Drawing.Point(583, 169);
            this.m_txtHealthCare.Multiline = true;
            this.m_txtHealthCare.Name = "m_txtHealthCare";
            this.m_txtHealthCare.Size = new System.Drawing.Size(341, 58);
            this.m_txtHealthCare.TabIndex = 85;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(517, 175);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 14);
            this.label20.TabIndex = 94;
            this.label20.Text = "保健指导";
            // 
            // m_txtMainHealth
            // 
            this.m_txtMainHealth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMainHealth.Location = new System.Drawing.Point(583, 100);
            this.m_txtMainHealth.Multiline = true;
            this.m_txtMainHealth.Name = "m_txtMainHealth";
            this.m_txtMainHealth.Size = new System.Drawing.Size(341, 58);
            this.m_txtMainHealth.TabIndex = 80;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(491, 80);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(91, 14);
            this.label19.TabIndex = 92;
            this.label19.Text = "主要健康问题";
            // 
            // m_txtTestImage
            // 
            this.m_txtTestImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTestImage.Location = new System.Drawing.Point(583, 14);
            this.m_txtTestImage.Multiline = true;
            this.m_txtTestImage.Name = "m_txtTestImage";
            this.m_txtTestImage.Size = new System.Drawing.Size(341, 58);
            this.m_txtTestImage.TabIndex = 70;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(492, 17);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 14);
            this.label18.TabIndex = 90;
            this.label18.Text = "化验影象检查";
            // 
            // m_txtDoctor
            // 
            this.m_txtDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDoctor.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Filter;
            this.m_txtDoctor.Location = new System.Drawing.Point(321, 17);
            this.m_txtDoctor.m_blnFocuseShow = true;
            this.m_txtDoctor.m_blnIsReGetData = false;
            this.m_txtDoctor.m_blnPagination = false;
            this.m_txtDoctor.m_BlnSendTabSelectOK = true;
            this.m_txtDoctor.m_dtbDataSourse = null;
            this.m_txtDoctor.m_intDelayTime = 100;
            this.m_txtDoctor.m_intPageRows = 10;
            this.m_txtDoctor.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.CtlText_L_Align;
            this.m_txtDoctor.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtDoctor.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_txtDoctor.m_strSaveField = "empid_chr";
            this.m_txtDoctor.m_strShowField = "lastname_vchr";
            this.m_txtDoctor.m_strSQL = null;
            this.m_txtDoctor.Name = "m_txtDoctor";
            this.m_txtDoctor.Size = new System.Drawing.Size(114, 23);
            this.m_txtDoctor.TabIndex = 10;
            this.m_txtDoctor.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDoctor_GetListDataSource);
            // 
            // m_dtpCheckDate
            // 
            this.m_dtpCheckDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCheckDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCheckDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCheckDate.Location = new System.Drawing.Point(92, 17);
            this.m_dtpCheckDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YYYY_MM_DD;
            this.m_dtpCheckDate.Mask = "0000年90月90日";
            this.m_dtpCheckDate.Name = "m_dtpCheckDate";
            this.m_dtpCheckDate.Size = new System.Drawing.Size(140, 23);
            this.m_dtpCheckDate.TabIndex = 0;
            this.m_dtpCheckDate.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(259, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "负责医生";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "检查日期";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_txtOther);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.m_txtSpleen);
            this.groupBox4.Controls.Add(this.m_txtLiver);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.m_txtLung);
            this.groupBox4.Controls.Add(this.m_txtHeart);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.m_txtExtend);
            this.groupBox4.Controls.Add(this.m_txtShrink);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.m_txtAvoirdupois);
            this.groupBox4.Controls.Add(this.m_txtStature);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Location = new System.Drawing.Point(13, 148);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(429, 197);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "一般检查";
            // 
            // m_txtOther
            // 
            this.m_txtOther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtOther.Location = new System.Drawing.Point(50, 131);
            this.m_txtOther.Multiline = true;
            this.m_txtOther.Name = "m_txtOther";
            this.m_txtOther.Size = new System.Drawing.Size(333, 58);
            this.m_txtOther.TabIndex = 65;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(13, 133);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 14);
            this.label17.TabIndex = 109;
            this.label17.Text = "其他";
            // 
            // m_txtSpleen
            // 
            this.m_txtSpleen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSpleen.Location = new System.Drawing.Point(267, 100);
            this.m_txtSpleen.Name = "m_txtSpleen";
            this.m_txtSpleen.Size = new System.Drawing.Size(116, 23);
            this.m_txtSpleen.TabIndex = 60;
            // 
            // m_txtLiver
            // 
            this.m_txtLiver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLiver.Location = new System.Drawing.Point(50, 103);
            this.m_txtLiver.Name = "m_txtLiver";
            this.m_txtLiver.Size = new System.Drawing.Size(116, 23);
            this.m_txtLiver.TabIndex = 55;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(240, 106);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 14);
            this.label15.TabIndex = 105;
            this.label15.Text = "脾";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(27, 106);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 14);
            this.label16.TabIndex = 104;
            this.label16.Text = "肝";
            // 
            // m_txtLung
            // 
            this.m_txtLung.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLung.Location = new System.Drawing.Point(267, 69);
            this.m_txtLung.Name = "m_txtLung";
            this.m_txtLung.Size = new System.Drawing.Size(116, 23);
            this.m_txtLung.TabIndex = 50;
            // 
            // m_txtHeart
            // 
            this.m_txtHeart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtHeart.Location = new System.Drawing.Point(50, 71);
            this.m_txtHeart.Name = "m_txtHeart";
            this.m_txtHeart.Size = new System.Drawing.Size(116, 23);
            this.m_txtHeart.TabIndex = 45;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(241, 75);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 14);
            this.label13.TabIndex = 101;
            this.label13.Text = "肺";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(27, 75);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(21, 14);
            this.label14.TabIndex = 100;
            this.label14.Text = "心";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(388, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 14);
            this.label9.TabIndex = 99;
            this.label9.Text = "mmhg";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(173, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 14);
            this.label10.TabIndex = 98;
            this.label10.Text = "mmhg";
            // 
            // m_txtExtend
            // 
            this.m_txtExtend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtExtend.Location = new System.Drawing.Point(267, 42);
            this.m_txtExtend.Name = "m_txtExtend";
            this.m_txtExtend.Size = new System.Drawing.Size(116, 23);
            this.m_txtExtend.TabIndex = 40;
            this.m_txtExtend.TextChanged += new System.EventHandler(this.m_txtExtend_TextChanged);
            this.m_txtExtend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtExtend_KeyPress);
            // 
            // m_txtShrink
            // 
            this.m_txtShrink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtShrink.Location = new System.Drawing.Point(50, 44);
            this.m_txtShrink.Name = "m_txtShrink";
            this.m_txtShrink.Size = new System.Drawing.Size(116, 23);
            this.m_txtShrink.TabIndex = 35;
            this.m_txtShrink.TextChanged += new System.EventHandler(this.m_txtShrink_TextChanged);
            this.m_txtShrink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtShrink_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(217, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 14);
            this.label11.TabIndex = 95;
            this.label11.Text = "舒张压";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(1, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 14);
            this.label12.TabIndex = 94;
            this.label12.Text = "收缩压";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(388, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 14);
            this.label8.TabIndex = 93;
            this.label8.Text = "kg";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(173, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 14);
            this.label7.TabIndex = 92;
            this.label7.Text = "cm";
            // 
            // m_txtAvoirdupois
            // 
            this.m_txtAvoirdupois.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtAvoirdupois.Location = new System.Drawing.Point(267, 14);
            this.m_txtAvoirdupois.Name = "m_txtAvoirdupois";
            this.m_txtAvoirdupois.Size = new System.Drawing.Size(116, 23);
            this.m_txtAvoirdupois.TabIndex = 30;
            this.m_txtAvoirdupois.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtAvoirdupois_KeyPress);
            // 
            // m_txtStature
            // 
            this.m_txtStature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtStature.Location = new System.Drawing.Point(50, 16);
            this.m_txtStature.Name = "m_txtStature";
            this.m_txtStature.Size = new System.Drawing.Size(116, 23);
            this.m_txtStature.TabIndex = 25;
            this.m_txtStature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtStature_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(230, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 14);
            this.label6.TabIndex = 89;
            this.label6.Text = "体重";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 88;
            this.label5.Text = "身高";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_cboFeel);
            this.groupBox3.Controls.Add(this.m_txtNotFeel);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(13, 42);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(429, 106);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            // 
            // m_cboFeel
            // 
            this.m_cboFeel.FormattingEnabled = true;
            this.m_cboFeel.Items.AddRange(new object[] {
            "良好",
            "一般",
            "不适"});
            this.m_cboFeel.Location = new System.Drawing.Point(78, 13);
            this.m_cboFeel.Name = "m_cboFeel";
            this.m_cboFeel.Size = new System.Drawing.Size(140, 22);
            this.m_cboFeel.TabIndex = 15;
            // 
            // m_txtNotFeel
            // 
            this.m_txtNotFeel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtNotFeel.Location = new System.Drawing.Point(78, 41);
            this.m_txtNotFeel.Multiline = true;
            this.m_txtNotFeel.Name = "m_txtNotFeel";
            this.m_txtNotFeel.Size = new System.Drawing.Size(344, 58);
            this.m_txtNotFeel.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 88;
            this.label4.Text = "不适情况";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 87;
            this.label3.Text = "自我感觉";
            // 
            // m_dgvPeriodHeath
            // 
            this.m_dgvPeriodHeath.AllowUserToAddRows = false;
            this.m_dgvPeriodHeath.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvPeriodHeath.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column11,
            this.Column19,
            this.id_int1,
            this.Column14,
            this.Column15,
            this.Column17,
            this.Column12,
            this.Column13,
            this.Column16,
            this.STATURE_INT,
            this.AVOIRDUPOIS_INT,
            this.SHRINK_INT,
            this.EXTEND_INT,
            this.HEART_VCHR,
            this.LUNG_VCHR,
            this.LIVER_VCHR,
            this.SPLEEN_VCHR,
            this.OTHER_VCHR,
            this.TESTIMAGE_VCHR,
            this.MAINHEALTH_VCHR,
            this.HEALTHCARE_VCHR,
            this.HERBALISTDOCTOR_VCHR,
            this.Column18,
            this.DIAGNOSE_VCHR,
            this.STATUS_INT1,
            this.RECORDTIME});
            this.m_dgvPeriodHeath.Location = new System.Drawing.Point(3, 462);
            this.m_dgvPeriodHeath.MultiSelect = false;
            this.m_dgvPeriodHeath.Name = "m_dgvPeriodHeath";
            this.m_dgvPeriodHeath.ReadOnly = true;
            this.m_dgvPeriodHeath.RowHeadersVisible = false;
            this.m_dgvPeriodHeath.RowTemplate.Height = 23;
            this.m_dgvPeriodHeath.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvPeriodHeath.Size = new System.Drawing.Size(934, 175);
            this.m_dgvPeriodHeath.TabIndex = 516;
            this.m_dgvPeriodHeath.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvPeriodHeath_CellClick);
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "memberfilecodeid_chr";
            this.Column11.HeaderText = "居民档案号";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 110;
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "seriesid_int2";
            this.Column19.HeaderText = "序列号";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            this.Column19.Visible = false;
            // 
            // id_int1
            // 
            this.id_int1.DataPropertyName = "id_int";
            this.id_int1.HeaderText = "标识号";
            this.id_int1.Name = "id_int1";
            this.id_int1.ReadOnly = true;
            this.id_int1.Visible = false;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "unwell_vchr";
            this.Column14.HeaderText = "不适情况";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "maindoctor_vchr";
            this.Column15.HeaderText = "负责医生编号";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Visible = false;
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "lastname_vchr";
            this.Column17.HeaderText = "负责医生";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "checkdate_dat";
            this.Column12.HeaderText = "检查日期";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "feelself_vchr";
            this.Column13.HeaderText = "自我感觉编号";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Visible = false;
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "feel";
            this.Column16.HeaderText = "自我感觉";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            // 
            // STATURE_INT
            // 
            this.STATURE_INT.DataPropertyName = "STATURE_INT";
            this.STATURE_INT.HeaderText = "身高";
            this.STATURE_INT.Name = "STATURE_INT";
            this.STATURE_INT.ReadOnly = true;
            // 
            // AVOIRDUPOIS_INT
            // 
            this.AVOIRDUPOIS_INT.DataPropertyName = "avoirdupois_int";
            this.AVOIRDUPOIS_INT.HeaderText = "体重";
            this.AVOIRDUPOIS_INT.Name = "AVOIRDUPOIS_INT";
            this.AVOIRDUPOIS_INT.ReadOnly = true;
            // 
            // SHRINK_INT
            // 
            this.SHRINK_INT.DataPropertyName = "shrink_int";
            this.SHRINK_INT.HeaderText = "收缩压";
            this.SHRINK_INT.Name = "SHRINK_INT";
            this.SHRINK_INT.ReadOnly = true;
            // 
            // EXTEND_INT
            // 
            this.EXTEND_INT.DataPropertyName = "extend_int";
            this.EXTEND_INT.HeaderText = "舒张压";
            this.EXTEND_INT.Name = "EXTEND_INT";
            this.EXTEND_INT.ReadOnly = true;
            // 
            // HEART_VCHR
            // 
            this.HEART_VCHR.DataPropertyName = "heart_vchr";
            this.HEART_VCHR.HeaderText = "心";
            this.HEART_VCHR.Name = "HEART_VCHR";
            this.HEART_VCHR.ReadOnly = true;
            // 
            // LUNG_VCHR
            // 
            this.LUNG_VCHR.DataPropertyName = "lung_vchr";
            this.LUNG_VCHR.HeaderText = "肺";
            this.LUNG_VCHR.Name = "LUNG_VCHR";
            this.LUNG_VCHR.ReadOnly = true;
            // 
            // LIVER_VCHR
            // 
            this.LIVER_VCHR.DataPropertyName = "liver_vchr";
            this.LIVER_VCHR.HeaderText = "肝";
            this.LIVER_VCHR.Name = "LIVER_VCHR";
            this.LIVER_VCHR.ReadOnly = true;
            // 
            // SPLEEN_VCHR
            // 
            this.SPLEEN_VCHR.DataPropertyName = "spleen_vchr";
            this.SPLEEN_VCHR.HeaderText = "脾";
            this.SPLEEN_VCHR.Name = "SPLEEN_VCHR";
            this.SPLEEN_VCHR.ReadOnly = true;
            // 
            // OTHER_VCHR
            // 
            this.OTHER_VCHR.DataPropertyName = "other_vchr";
            this.OTHER_VCHR.HeaderText = "其他";
            this.OTHER_VCHR.Name = "OTHER_VCHR";
            this.OTHER_VCHR.ReadOnly = true;
            // 
            // TESTIMAGE_VCHR
            // 
            this.TESTIMAGE_VCHR.DataPropertyName = "testimage_vchr";
            this.TESTIMAGE_VCHR.HeaderText = "化验影象检查";
            this.TESTIMAGE_VCHR.Name = "TESTIMAGE_VCHR";
            this.TESTIMAGE_VCHR.ReadOnly = true;
            this.TESTIMAGE_VCHR.Width = 120;
            // 
            // MAINHEALTH_VCHR
            // 
            this.MAINHEALTH_VCHR.DataPropertyName = "mainhealth_vchr";
            this.MAINHEALTH_VCHR.HeaderText = "主要健康问题";
            this.MAINHEALTH_VCHR.Name = "MAINHEALTH_VCHR";
            this.MAINHEALTH_VCHR.ReadOnly = true;
            this.MAINHEALTH_VCHR.Width = 120;
            // 
            // HEALTHCARE_VCHR
            // 
            this.HEALTHCARE_VCHR.DataPropertyName = "healthcare_vchr";
            this.HEALTHCARE_VCHR.HeaderText = "保健指导";
            this.HEALTHCARE_VCHR.Name = "HEALTHCARE_VCHR";
            this.HEALTHCARE_VCHR.ReadOnly = true;
            // 
            // HERBALISTDOCTOR_VCHR
            // 
            this.HERBALISTDOCTOR_VCHR.DataPropertyName = "herbalistdoctor_vchr";
            this.HERBALISTDOCTOR_VCHR.HeaderText = "中医药适宜技术编号";
            this.HERBALISTDOCTOR_VCHR.Name = "HERBALISTDOCTOR_VCHR";
            this.HERBALISTDOCTOR_VCHR.ReadOnly = true;
            this.HERBALISTDOCTOR_VCHR.Visible = false;
            // 
            // Column18
            // 
            this.Column18.DataPropertyName = "dictname_vchr";
            this.Column18.HeaderText = "中医药适宜技术";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.Width = 150;
            // 
            // DIAGNOSE_VCHR
            // 
            this.DIAGNOSE_VCHR.DataPropertyName = "diagnose_vchr";
            this.DIAGNOSE_VCHR.HeaderText = "诊断";
            this.DIAGNOSE_VCHR.Name = "DIAGNOSE_VCHR";
            this.DIAGNOSE_VCHR.ReadOnly = true;
            // 
            // STATUS_INT1
            // 
            this.STATUS_INT1.DataPropertyName = "status_int";
            this.STATUS_INT1.HeaderText = "状态";
            this.STATUS_INT1.Name = "STATUS_INT1";
            this.STATUS_INT1.ReadOnly = true;
            this.STATUS_INT1.Visible = false;
            // 
            // RECORDTIME
            // 
            this.RECORDTIME.DataPropertyName = "RECORDTIME_DAT";
            this.RECORDTIME.HeaderText = "记录日期";
            this.RECORDTIME.Name = "RECORDTIME";
            this.RECORDTIME.ReadOnly = true;
            this.RECORDTIME.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdNewMake,
            this.toolStripSeparator1,
            this.m_cmdSave,
            this.toolStripSeparator2,
            this.m_cmdDelete,
            this.toolStripSeparator3,
            this.m_cmdPre,
            this.toolStripSeparator4,
            this.m_cmdNext,
            this.toolStripSeparator5,
            this.m_cmdExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(953, 25);
            this.toolStrip1.TabIndex = 517;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_cmdNewMake
            // 
            this.m_cmdNewMake.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdNewMake.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdNewMake.Name = "m_cmdNewMake";
            this.m_cmdNewMake.Size = new System.Drawing.Size(60, 22);
            this.m_cmdNewMake.Text = "新增(&A)";
            this.m_cmdNewMake.Click += new System.EventHandler(this.m_cmdNewMake_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(60, 22);
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(60, 22);
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdPre
            // 
            this.m_cmdPre.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdPre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdPre.Name = "m_cmdPre";
            this.m_cmdPre.Size = new System.Drawing.Size(74, 22);
            this.m_cmdPre.Text = "上一条(&B)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdNext
            // 
            this.m_cmdNext.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdNext.Name = "m_cmdNext";
            this.m_cmdNext.Size = new System.Drawing.Size(74, 22);
            this.m_cmdNext.Text = "下一条(&N)";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(60, 22);
            this.m_cmdExit.Text = "退出(&Q)";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // frmPeriodHealthQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(953, 658);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.m_dgvPeriodHeath);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPeriodHealthQuestion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "周期性健康检查";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPeriodHealthQuestion_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPeriodHeath)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCheckDate;
        internal jalmeDor.Ehr.Control.txtListView m_txtDoctor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox m_cboFeel;
        internal System.Windows.Forms.TextBox m_txtNotFeel;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox m_txtAvoirdupois;
        internal System.Windows.Forms.TextBox m_txtStature;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.TextBox m_txtSpleen;
        internal System.Windows.Forms.TextBox m_txtLiver;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        internal System.Windows.Forms.TextBox m_txtLung;
        internal System.Windows.Forms.TextBox m_txtHeart;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        internal System.Windows.Forms.TextBox m_txtExtend;
        internal System.Windows.Forms.TextBox m_txtShrink;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        internal System.Windows.Forms.TextBox m_txtOther;
        private System.Windows.Forms.Label label17;
        internal System.Windows.Forms.TextBox m_txtTestImage;
        private System.Windows.Forms.Label label18;
        internal System.Windows.Forms.TextBox m_txtDiagnose;
        private System.Windows.Forms.Label label21;
        internal System.Windows.Forms.TextBox m_txtHealthCare;
        private System.Windows.Forms.Label label20;
        internal System.Windows.Forms.TextBox m_txtMainHealth;
        private System.Windows.Forms.Label label19;
        internal jalmeDor.Ehr.Control.txtListView m_txtHerbalist;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        internal System.Windows.Forms.TextBox m_txtName;
        private System.Windows.Forms.Label label24;
        internal System.Windows.Forms.TextBox m_txtMemberFileCode;
        private System.Windows.Forms.Label label23;
        internal System.Windows.Forms.CheckBox m_chkAbnormity;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpBirthday;
        internal jalmeDor.Ehr.Control.txtListView m_txtOccupation;
        internal jalmeDor.Ehr.Control.txtListView m_txtSex;
        internal System.Windows.Forms.Label m_lblSeries;
        internal System.Windows.Forms.Label m_lblFlag;
        internal System.Windows.Forms.DataGridView m_dgvPeriodHeath;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_cmdNewMake;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_cmdSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_cmdDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_cmdPre;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton m_cmdNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton m_cmdExit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_int1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn STATURE_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn AVOIRDUPOIS_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn SHRINK_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXTEND_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn HEART_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn LUNG_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn LIVER_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPLEEN_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn OTHER_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn TESTIMAGE_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn MAINHEALTH_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn HEALTHCARE_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn HERBALISTDOCTOR_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIAGNOSE_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn STATUS_INT1;
        private System.Windows.Forms.DataGridViewTextBoxColumn RECORDTIME;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
