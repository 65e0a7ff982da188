namespace jalmeDor.CommunityModule
{
    partial class ctlChildDeathManageCS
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_Query = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_rdbGJ = new System.Windows.Forms.RadioButton();
            this.m_rdbCL = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_rdbFGZHK = new System.Windows.Forms.RadioButton();
            this.m_rdbGZHK = new System.Windows.Forms.RadioButton();
            this.m_txtGZHKJwc = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtGZHKTown = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtmGZDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtFGZHKCounty = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtFGZHKPro = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtGZHKCounty = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_lkLJMBH = new System.Windows.Forms.LinkLabel();
            this.m_txtTJDXTown = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtChildCode = new System.Windows.Forms.TextBox();
            this.m_txtSex = new System.Windows.Forms.TextBox();
            this.m_txtChieldName = new System.Windows.Forms.TextBox();
            this.m_txtBrithWeight = new System.Windows.Forms.TextBox();
            this.m_txtTJDXCounty = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label29 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.m_cboBirthPlace = new System.Windows.Forms.ComboBox();
            this.m_txtMotherName = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.m_txtFatherName = new System.Windows.Forms.TextBox();
            this.m_txtJMType = new System.Windows.Forms.TextBox();
            this.m_txtBirthDay = new System.Windows.Forms.TextBox();
            this.m_txtPregnancyWeek = new System.Windows.Forms.TextBox();
            this.m_txtInhabitantID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_cboCensusType = new System.Windows.Forms.ComboBox();
            this.m_cboChildSex = new System.Windows.Forms.ComboBox();
            this.m_dtpBirthDay = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cboNoDocOtherReason = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboDeathAge = new jalmeDor.Base.Control.ctlComboBox();
            this.m_dtpDeathDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_cboDieReasonGist = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.m_txtDeathDist = new System.Windows.Forms.TextBox();
            this.m_lblDeathDist = new System.Windows.Forms.Label();
            this.m_txtDiereasonInferGist = new System.Windows.Forms.TextBox();
            this.m_cboDeathPlace = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.m_cboDeathFrontCare = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.m_cboNoDocReason = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.m_cboDiagnoseLevel = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.m_cboDeathReasonType = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.m_cboFillCardUint = new jalmeDor.Base.Control.ctlComboBox();
            this.label174 = new System.Windows.Forms.Label();
            this.m_dtpCheckedDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtFillCard = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdSave,
            this.toolStripSeparator4,
            this.m_cmdPrint,
            this.toolStripSeparator2,
            this.m_cmdDel,
            this.toolStripSeparator6,
            this.m_Query,
            this.toolStripSeparator1,
            this.m_cmdExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(964, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(66, 24);
            this.m_cmdSave.Text = "保存(F3)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(66, 24);
            this.m_cmdPrint.Text = "打印(F6)";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(66, 24);
            this.m_cmdDel.Text = "删除(F4)";
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
            // 
            // m_Query
            // 
            this.m_Query.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_Query.Name = "m_Query";
            this.m_Query.Size = new System.Drawing.Size(94, 24);
            this.m_Query.Text = "综合查询(F5)";
            this.m_Query.Click += new System.EventHandler(this.m_Query_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(72, 24);
            this.m_cmdExit.Text = "退出(Esc)";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.m_lkLJMBH);
            this.groupBox1.Controls.Add(this.m_txtTJDXTown);
            this.groupBox1.Controls.Add(this.m_txtChildCode);
            this.groupBox1.Controls.Add(this.m_txtSex);
            this.groupBox1.Controls.Add(this.m_txtChieldName);
            this.groupBox1.Controls.Add(this.m_txtBrithWeight);
            this.groupBox1.Controls.Add(this.m_txtTJDXCounty);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.m_cboBirthPlace);
            this.groupBox1.Controls.Add(this.m_txtMotherName);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.m_txtFatherName);
            this.groupBox1.Controls.Add(this.m_txtJMType);
            this.groupBox1.Controls.Add(this.m_txtBirthDay);
            this.groupBox1.Controls.Add(this.m_txtPregnancyWeek);
            this.groupBox1.Controls.Add(this.m_txtInhabitantID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox1.Location = new System.Drawing.Point(0, 27);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(964, 252);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本信息";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_rdbGJ);
            this.panel2.Controls.Add(this.m_rdbCL);
            this.panel2.Location = new System.Drawing.Point(286, 202);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(178, 41);
            this.panel2.TabIndex = 13;
            // 
            // m_rdbGJ
            // 
            this.m_rdbGJ.AutoSize = true;
            this.m_rdbGJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGJ.Location = new System.Drawing.Point(94, 8);
            this.m_rdbGJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGJ.Name = "m_rdbGJ";
            this.m_rdbGJ.Size = new System.Drawing.Size(72, 24);
            this.m_rdbGJ.TabIndex = 1;
            this.m_rdbGJ.TabStop = true;
            this.m_rdbGJ.Text = "(2)估计";
            this.m_rdbGJ.UseVisualStyleBackColor = true;
            this.m_rdbGJ.CheckedChanged += new System.EventHandler(this.m_rdbCL_CheckedChanged);
            // 
            // m_rdbCL
            // 
            this.m_rdbCL.AutoSize = true;
            this.m_rdbCL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCL.Location = new System.Drawing.Point(9, 8);
            this.m_rdbCL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCL.Name = "m_rdbCL";
            this.m_rdbCL.Size = new System.Drawing.Size(72, 24);
            this.m_rdbCL.TabIndex = 0;
            this.m_rdbCL.TabStop = true;
            this.m_rdbCL.Text = "(1)测量";
            this.m_rdbCL.UseVisualStyleBackColor = true;
            this.m_rdbCL.CheckedChanged += new System.EventHandler(this.m_rdbCL_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_rdbFGZHK);
            this.panel1.Controls.Add(this.m_rdbGZHK);
            this.panel1.Controls.Add(this.m_txtGZHKJwc);
            this.panel1.Controls.Add(this.m_txtGZHKTown);
            this.panel1.Controls.Add(this.m_dtmGZDate);
            this.panel1.Controls.Add(this.m_txtFGZHKCounty);
            this.panel1.Controls.Add(this.m_txtFGZHKPro);
            this.panel1.Controls.Add(this.m_txtGZHKCounty);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(4, 86);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(970, 83);
            this.panel1.TabIndex = 8;
            // 
            // m_rdbFGZHK
            // 
            this.m_rdbFGZHK.AutoSize = true;
            this.m_rdbFGZHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFGZHK.Location = new System.Drawing.Point(11, 47);
            this.m_rdbFGZHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFGZHK.Name = "m_rdbFGZHK";
            this.m_rdbFGZHK.Size = new System.Drawing.Size(96, 24);
            this.m_rdbFGZHK.TabIndex = 4;
            this.m_rdbFGZHK.TabStop = true;
            this.m_rdbFGZHK.Text = "非广州户口";
            this.m_rdbFGZHK.UseVisualStyleBackColor = true;
            this.m_rdbFGZHK.CheckedChanged += new System.EventHandler(this.m_rdbGZHK_CheckedChanged);
            // 
            // m_rdbGZHK
            // 
            this.m_rdbGZHK.AutoSize = true;
            this.m_rdbGZHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGZHK.Location = new System.Drawing.Point(11, 10);
            this.m_rdbGZHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGZHK.Name = "m_rdbGZHK";
            this.m_rdbGZHK.Size = new System.Drawing.Size(94, 24);
            this.m_rdbGZHK.TabIndex = 0;
            this.m_rdbGZHK.TabStop = true;
            this.m_rdbGZHK.Text = "广 州 户 口";
            this.m_rdbGZHK.UseVisualStyleBackColor = true;
            this.m_rdbGZHK.CheckedChanged += new System.EventHandler(this.m_rdbGZHK_CheckedChanged);
            // 
            // m_txtGZHKJwc
            // 
            this.m_txtGZHKJwc.Enabled = false;
            this.m_txtGZHKJwc.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.selectCombine;
            this.m_txtGZHKJwc.Location = new System.Drawing.Point(711, 9);
            this.m_txtGZHKJwc.m_blnFocuseShow = true;
            this.m_txtGZHKJwc.m_blnIsReGetData = false;
            this.m_txtGZHKJwc.m_blnPagination = false;
            this.m_txtGZHKJwc.m_BlnSendTabSelectOK = true;
            this.m_txtGZHKJwc.m_dtbDataSourse = null;
            this.m_txtGZHKJwc.m_intDelayTime = 100;
            this.m_txtGZHKJwc.m_intPageRows = 10;
            this.m_txtGZHKJwc.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.topLeft;
            this.m_txtGZHKJwc.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtGZHKJwc.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtGZHKJwc.m_strSaveField = "dictseqid_chr";
            this.m_txtGZHKJwc.m_strShowField = "dictname_vchr";
            this.m_txtGZHKJwc.m_strSQL = null;
            this.m_txtGZHKJwc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGZHKJwc.MaxLength = 10;
            this.m_txtGZHKJwc.Name = "m_txtGZHKJwc";
            this.m_txtGZHKJwc.Size = new System.Drawing.Size(197, 26);
            this.m_txtGZHKJwc.TabIndex = 3;
            // 
            // m_txtGZHKTown
            // 
            this.m_txtGZHKTown.Enabled = false;
            this.m_txtGZHKTown.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.selectCombine;
            this.m_txtGZHKTown.Location = new System.Drawing.Point(375, 9);
            this.m_txtGZHKTown.m_blnFocuseShow = true;
            this.m_txtGZHKTown.m_blnIsReGetData = false;
            this.m_txtGZHKTown.m_blnPagination = false;
            this.m_txtGZHKTown.m_BlnSendTabSelectOK = true;
            this.m_txtGZHKTown.m_dtbDataSourse = null;
            this.m_txtGZHKTown.m_intDelayTime = 100;
            this.m_txtGZHKTown.m_intPageRows = 10;
            this.m_txtGZHKTown.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.topLeft;
            this.m_txtGZHKTown.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtGZHKTown.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtGZHKTown.m_strSaveField = "dictseqid_chr";
            this.m_txtGZHKTown.m_strShowField = "dictname_vchr";
            this.m_txtGZHKTown.m_strSQL = null;
            this.m_txtGZHKTown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGZHKTown.MaxLength = 10;
            this.m_txtGZHKTown.Name = "m_txtGZHKTown";
            this.m_txtGZHKTown.Size = new System.Drawing.Size(227, 26);
            this.m_txtGZHKTown.TabIndex = 2;
            // 
            // m_dtmGZDate
            // 
            this.m_dtmGZDate.Enabled = false;
            this.m_dtmGZDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtmGZDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtmGZDate.Location = new System.Drawing.Point(711, 46);
            this.m_dtmGZDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthInChi;
            this.m_dtmGZDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtmGZDate.Mask = "0000年90月";
            this.m_dtmGZDate.Name = "m_dtmGZDate";
            this.m_dtmGZDate.Size = new System.Drawing.Size(197, 26);
            this.m_dtmGZDate.TabIndex = 7;
            this.m_dtmGZDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtFGZHKCounty
            // 
            this.m_txtFGZHKCounty.Enabled = false;
            this.m_txtFGZHKCounty.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.selectCombine;
            this.m_txtFGZHKCounty.Location = new System.Drawing.Point(375, 46);
            this.m_txtFGZHKCounty.m_blnFocuseShow = true;
            this.m_txtFGZHKCounty.m_blnIsReGetData = false;
            this.m_txtFGZHKCounty.m_blnPagination = false;
            this.m_txtFGZHKCounty.m_BlnSendTabSelectOK = true;
            this.m_txtFGZHKCounty.m_dtbDataSourse = null;
            this.m_txtFGZHKCounty.m_intDelayTime = 100;
            this.m_txtFGZHKCounty.m_intPageRows = 10;
            this.m_txtFGZHKCounty.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.topLeft;
            this.m_txtFGZHKCounty.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtFGZHKCounty.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtFGZHKCounty.m_strSaveField = "dictseqid_chr";
            this.m_txtFGZHKCounty.m_strShowField = "dictname_vchr";
            this.m_txtFGZHKCounty.m_strSQL = null;
            this.m_txtFGZHKCounty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFGZHKCounty.MaxLength = 10;
            this.m_txtFGZHKCounty.Name = "m_txtFGZHKCounty";
            this.m_txtFGZHKCounty.Size = new System.Drawing.Size(227, 26);
            this.m_txtFGZHKCounty.TabIndex = 6;
            // 
            // m_txtFGZHKPro
            // 
            this.m_txtFGZHKPro.Enabled = false;
            this.m_txtFGZHKPro.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.selectCombine;
            this.m_txtFGZHKPro.Location = new System.Drawing.Point(109, 47);
            this.m_txtFGZHKPro.m_blnFocuseShow = true;
            this.m_txtFGZHKPro.m_blnIsReGetData = false;
            this.m_txtFGZHKPro.m_blnPagination = false;
            this.m_txtFGZHKPro.m_BlnSendTabSelectOK = true;
            this.m_txtFGZHKPro.m_dtbDataSourse = null;
            this.m_txtFGZHKPro.m_intDelayTime = 100;
            this.m_txtFGZHKPro.m_intPageRows = 10;
            this.m_txtFGZHKPro.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.topLeft;
            this.m_txtFGZHKPro.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtFGZHKPro.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtFGZHKPro.m_strSaveField = "dictseqid_chr";
            this.m_txtFGZHKPro.m_strShowField = "dictname_vchr";
            this.m_txtFGZHKPro.m_strSQL = null;
            this.m_txtFGZHKPro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFGZHKPro.MaxLength = 10;
            this.m_txtFGZHKPro.Name = "m_txtFGZHKPro";
            this.m_txtFGZHKPro.Size = new System.Drawing.Size(197, 26);
            this.m_txtFGZHKPro.TabIndex = 5;
            // 
            // m_txtGZHKCounty
            // 
            this.m_txtGZHKCounty.Enabled = false;
            this.m_txtGZHKCounty.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.selectCombine;
            this.m_txtGZHKCounty.Location = new System.Drawing.Point(109, 9);
            this.m_txtGZHKCounty.m_blnFocuseShow = true;
            this.m_txtGZHKCounty.m_blnIsReGetData = false;
            this.m_txtGZHKCounty.m_blnPagination = false;
            this.m_txtGZHKCounty.m_BlnSendTabSelectOK = true;
            this.m_txtGZHKCounty.m_dtbDataSourse = null;
            this.m_txtGZHKCounty.m_intDelayTime = 100;
            this.m_txtGZHKCounty.m_intPageRows = 10;
            this.m_txtGZHKCounty.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.topLeft;
            this.m_txtGZHKCounty.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtGZHKCounty.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtGZHKCounty.m_strSaveField = "dictseqid_chr";
            this.m_txtGZHKCounty.m_strShowField = "dictname_vchr";
            this.m_txtGZHKCounty.m_strSQL = null;
            this.m_txtGZHKCounty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGZHKCounty.MaxLength = 10;
            this.m_txtGZHKCounty.Name = "m_txtGZHKCounty";
            this.m_txtGZHKCounty.Size = new System.Drawing.Size(197, 26);
            this.m_txtGZHKCounty.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(640, 49);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 20);
            this.label14.TabIndex = 10;
            this.label14.Text = "广州时间";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(607, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 20);
            this.label13.TabIndex = 10;
            this.label13.Text = "市，";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(607, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "街(镇)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(310, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 20);
            this.label12.TabIndex = 10;
            this.label12.Text = "省";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(310, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "(县级市)";
            // 
            // m_lkLJMBH
            // 
            this.m_lkLJMBH.AutoSize = true;
            this.m_lkLJMBH.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.m_lkLJMBH.LinkColor = System.Drawing.Color.Black;
            this.m_lkLJMBH.Location = new System.Drawing.Point(19, 23);
            this.m_lkLJMBH.Name = "m_lkLJMBH";
            this.m_lkLJMBH.Size = new System.Drawing.Size(85, 20);
            this.m_lkLJMBH.TabIndex = 0;
            this.m_lkLJMBH.TabStop = true;
            this.m_lkLJMBH.Text = "居 民  编  号";
            this.m_lkLJMBH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lkLJMBH_LinkClicked);
            // 
            // m_txtTJDXTown
            // 
            this.m_txtTJDXTown.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.selectCombine;
            this.m_txtTJDXTown.Location = new System.Drawing.Point(411, 55);
            this.m_txtTJDXTown.m_blnFocuseShow = true;
            this.m_txtTJDXTown.m_blnIsReGetData = false;
            this.m_txtTJDXTown.m_blnPagination = false;
            this.m_txtTJDXTown.m_BlnSendTabSelectOK = true;
            this.m_txtTJDXTown.m_dtbDataSourse = null;
            this.m_txtTJDXTown.m_intDelayTime = 100;
            this.m_txtTJDXTown.m_intPageRows = 10;
            this.m_txtTJDXTown.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.topLeft;
            this.m_txtTJDXTown.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtTJDXTown.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtTJDXTown.m_strSaveField = "dictseqid_chr";
            this.m_txtTJDXTown.m_strShowField = "dictname_vchr";
            this.m_txtTJDXTown.m_strSQL = null;
            this.m_txtTJDXTown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTJDXTown.MaxLength = 10;
            this.m_txtTJDXTown.Name = "m_txtTJDXTown";
            this.m_txtTJDXTown.Size = new System.Drawing.Size(227, 26);
            this.m_txtTJDXTown.TabIndex = 7;
            // 
            // m_txtChildCode
            // 
            this.m_txtChildCode.Location = new System.Drawing.Point(513, 21);
            this.m_txtChildCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtChildCode.MaxLength = 8;
            this.m_txtChildCode.Name = "m_txtChildCode";
            this.m_txtChildCode.Size = new System.Drawing.Size(126, 26);
            this.m_txtChildCode.TabIndex = 3;
            // 
            // m_txtSex
            // 
            this.m_txtSex.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_txtSex.ForeColor = System.Drawing.SystemColors.InfoText;
            this.m_txtSex.Location = new System.Drawing.Point(687, 21);
            this.m_txtSex.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtSex.Name = "m_txtSex";
            this.m_txtSex.ReadOnly = true;
            this.m_txtSex.Size = new System.Drawing.Size(58, 26);
            this.m_txtSex.TabIndex = 4;
            // 
            // m_txtChieldName
            // 
            this.m_txtChieldName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtChieldName.ForeColor = System.Drawing.SystemColors.InfoText;
            this.m_txtChieldName.Location = new System.Drawing.Point(329, 21);
            this.m_txtChieldName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtChieldName.Name = "m_txtChieldName";
            this.m_txtChieldName.ReadOnly = true;
            this.m_txtChieldName.Size = new System.Drawing.Size(101, 26);
            this.m_txtChieldName.TabIndex = 2;
            // 
            // m_txtBrithWeight
            // 
            this.m_txtBrithWeight.Enabled = false;
            this.m_txtBrithWeight.Location = new System.Drawing.Point(110, 209);
            this.m_txtBrithWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtBrithWeight.Name = "m_txtBrithWeight";
            this.m_txtBrithWeight.Size = new System.Drawing.Size(139, 26);
            this.m_txtBrithWeight.TabIndex = 12;
            // 
            // m_txtTJDXCounty
            // 
            this.m_txtTJDXCounty.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.selectCombine;
            this.m_txtTJDXCounty.Location = new System.Drawing.Point(107, 55);
            this.m_txtTJDXCounty.m_blnFocuseShow = true;
            this.m_txtTJDXCounty.m_blnIsReGetData = false;
            this.m_txtTJDXCounty.m_blnPagination = false;
            this.m_txtTJDXCounty.m_BlnSendTabSelectOK = true;
            this.m_txtTJDXCounty.m_dtbDataSourse = null;
            this.m_txtTJDXCounty.m_intDelayTime = 100;
            this.m_txtTJDXCounty.m_intPageRows = 10;
            this.m_txtTJDXCounty.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.topLeft;
            this.m_txtTJDXCounty.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtTJDXCounty.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtTJDXCounty.m_strSaveField = "dictseqid_chr";
            this.m_txtTJDXCounty.m_strShowField = "dictname_vchr";
            this.m_txtTJDXCounty.m_strSQL = null;
            this.m_txtTJDXCounty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTJDXCounty.MaxLength = 10;
            this.m_txtTJDXCounty.Name = "m_txtTJDXCounty";
            this.m_txtTJDXCounty.Size = new System.Drawing.Size(198, 26);
            this.m_txtTJDXCounty.TabIndex = 6;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(445, 24);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 20);
            this.label29.TabIndex = 8;
            this.label29.Text = "儿童编号";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(641, 58);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 20);
            this.label15.TabIndex = 10;
            this.label15.Text = "街(镇)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(757, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "出生日期";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(647, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 20);
            this.label7.TabIndex = 9;
            this.label7.Text = "性别";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(333, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 20);
            this.label11.TabIndex = 10;
            this.label11.Text = "区(县级市)";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(687, 213);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(65, 20);
            this.label37.TabIndex = 112;
            this.label37.Text = "出生地点";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(261, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 8;
            this.label6.Text = "儿童姓名";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 57);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 20);
            this.label10.TabIndex = 10;
            this.label10.Text = "统  计 对  象";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(687, 177);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 20);
            this.label24.TabIndex = 112;
            this.label24.Text = "居民类型";
            // 
            // m_cboBirthPlace
            // 
            this.m_cboBirthPlace.DisplayMember = "dictname_vchr";
            this.m_cboBirthPlace.IntegralHeight = false;
            this.m_cboBirthPlace.Items.AddRange(new object[] {
            "",
            "奋斗"});
            this.m_cboBirthPlace.Location = new System.Drawing.Point(758, 209);
            this.m_cboBirthPlace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboBirthPlace.Name = "m_cboBirthPlace";
            this.m_cboBirthPlace.Size = new System.Drawing.Size(197, 28);
            this.m_cboBirthPlace.TabIndex = 15;
            this.m_cboBirthPlace.ValueMember = "dictseqid_chr";
            // 
            // m_txtMotherName
            // 
            this.m_txtMotherName.Location = new System.Drawing.Point(404, 174);
            this.m_txtMotherName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtMotherName.Name = "m_txtMotherName";
            this.m_txtMotherName.Size = new System.Drawing.Size(227, 26);
            this.m_txtMotherName.TabIndex = 10;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(253, 212);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(23, 20);
            this.label30.TabIndex = 108;
            this.label30.Text = "克";
            // 
            // m_txtFatherName
            // 
            this.m_txtFatherName.Location = new System.Drawing.Point(110, 174);
            this.m_txtFatherName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFatherName.Name = "m_txtFatherName";
            this.m_txtFatherName.Size = new System.Drawing.Size(197, 26);
            this.m_txtFatherName.TabIndex = 9;
            // 
            // m_txtJMType
            // 
            this.m_txtJMType.BackColor = System.Drawing.Color.White;
            this.m_txtJMType.ForeColor = System.Drawing.SystemColors.InfoText;
            this.m_txtJMType.Location = new System.Drawing.Point(758, 174);
            this.m_txtJMType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtJMType.Name = "m_txtJMType";
            this.m_txtJMType.ReadOnly = true;
            this.m_txtJMType.Size = new System.Drawing.Size(197, 26);
            this.m_txtJMType.TabIndex = 11;
            // 
            // m_txtBirthDay
            // 
            this.m_txtBirthDay.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtBirthDay.ForeColor = System.Drawing.SystemColors.InfoText;
            this.m_txtBirthDay.Location = new System.Drawing.Point(825, 21);
            this.m_txtBirthDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtBirthDay.Name = "m_txtBirthDay";
            this.m_txtBirthDay.ReadOnly = true;
            this.m_txtBirthDay.Size = new System.Drawing.Size(139, 26);
            this.m_txtBirthDay.TabIndex = 5;
            // 
            // m_txtPregnancyWeek
            // 
            this.m_txtPregnancyWeek.Location = new System.Drawing.Point(514, 209);
            this.m_txtPregnancyWeek.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPregnancyWeek.MaxLength = 2;
            this.m_txtPregnancyWeek.Name = "m_txtPregnancyWeek";
            this.m_txtPregnancyWeek.Size = new System.Drawing.Size(126, 26);
            this.m_txtPregnancyWeek.TabIndex = 14;
            // 
            // m_txtInhabitantID
            // 
            this.m_txtInhabitantID.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInhabitantID.Location = new System.Drawing.Point(107, 21);
            this.m_txtInhabitantID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtInhabitantID.Name = "m_txtInhabitantID";
            this.m_txtInhabitantID.ReadOnly = true;
            this.m_txtInhabitantID.Size = new System.Drawing.Size(139, 26);
            this.m_txtInhabitantID.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(333, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "母亲姓名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 176);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "父  亲 姓  名";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(19, 212);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 20);
            this.label17.TabIndex = 10;
            this.label17.Text = "出  生 体  重";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(472, 212);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 20);
            this.label18.TabIndex = 10;
            this.label18.Text = "孕周";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(643, 212);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 20);
            this.label9.TabIndex = 10;
            this.label9.Text = "周";
            // 
            // m_cboCensusType
            // 
            this.m_cboCensusType.BackColor = System.Drawing.Color.White;
            this.m_cboCensusType.DisplayMember = "dictname_vchr";
            this.m_cboCensusType.Enabled = false;
            this.m_cboCensusType.FormattingEnabled = true;
            this.m_cboCensusType.Items.AddRange(new object[] {
            "",
            "0月-5月以下",
            "5月-1岁以下",
            "1岁-2岁以下",
            "2岁-3岁以下",
            "3岁-4岁以下",
            "4岁-5岁以下",
            "5岁-6岁以下"});
            this.m_cboCensusType.Location = new System.Drawing.Point(507, 705);
            this.m_cboCensusType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCensusType.Name = "m_cboCensusType";
            this.m_cboCensusType.Size = new System.Drawing.Size(117, 28);
            this.m_cboCensusType.TabIndex = 9;
            this.m_cboCensusType.ValueMember = "dictseqid_chr";
            this.m_cboCensusType.Visible = false;
            // 
            // m_cboChildSex
            // 
            this.m_cboChildSex.BackColor = System.Drawing.Color.White;
            this.m_cboChildSex.DisplayMember = "dictname_vchr";
            this.m_cboChildSex.Enabled = false;
            this.m_cboChildSex.ForeColor = System.Drawing.Color.Red;
            this.m_cboChildSex.FormattingEnabled = true;
            this.m_cboChildSex.Items.AddRange(new object[] {
            "",
            "0月-5月以下",
            "5月-1岁以下",
            "1岁-2岁以下",
            "2岁-3岁以下",
            "3岁-4岁以下",
            "4岁-5岁以下",
            "5岁-6岁以下"});
            this.m_cboChildSex.Location = new System.Drawing.Point(113, 705);
            this.m_cboChildSex.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboChildSex.Name = "m_cboChildSex";
            this.m_cboChildSex.Size = new System.Drawing.Size(65, 28);
            this.m_cboChildSex.TabIndex = 3;
            this.m_cboChildSex.ValueMember = "dictseqid_chr";
            this.m_cboChildSex.Visible = false;
            // 
            // m_dtpBirthDay
            // 
            this.m_dtpBirthDay.BackColor = System.Drawing.Color.White;
            this.m_dtpBirthDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpBirthDay.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpBirthDay.Location = new System.Drawing.Point(234, 705);
            this.m_dtpBirthDay.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateInChi;
            this.m_dtpBirthDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpBirthDay.Mask = "0000年90月90日";
            this.m_dtpBirthDay.Name = "m_dtpBirthDay";
            this.m_dtpBirthDay.ReadOnly = true;
            this.m_dtpBirthDay.Size = new System.Drawing.Size(150, 26);
            this.m_dtpBirthDay.TabIndex = 3;
            this.m_dtpBirthDay.ValidatingType = typeof(System.DateTime);
            this.m_dtpBirthDay.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.m_cboNoDocOtherReason);
            this.groupBox2.Controls.Add(this.m_cboDeathAge);
            this.groupBox2.Controls.Add(this.m_dtpDeathDate);
            this.groupBox2.Controls.Add(this.m_cboDieReasonGist);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.m_txtDeathDist);
            this.groupBox2.Controls.Add(this.m_lblDeathDist);
            this.groupBox2.Controls.Add(this.m_txtDiereasonInferGist);
            this.groupBox2.Controls.Add(this.m_cboDeathPlace);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.m_cboDeathFrontCare);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.m_cboNoDocReason);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.m_cboDiagnoseLevel);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.m_cboDeathReasonType);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox2.Location = new System.Drawing.Point(0, 282);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(1174, 379);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "死亡记录";
            // 
            // m_cboNoDocOtherReason
            // 
            this.m_cboNoDocOtherReason.AccessibleDescription = "";
            this.m_cboNoDocOtherReason.BorderColor = System.Drawing.Color.Silver;
            this.m_cboNoDocOtherReason.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboNoDocOtherReason.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboNoDocOtherReason.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboNoDocOtherReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboNoDocOtherReason.Enabled = false;
            this.m_cboNoDocOtherReason.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNoDocOtherReason.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNoDocOtherReason.ListBackColor = System.Drawing.Color.White;
            this.m_cboNoDocOtherReason.ListForeColor = System.Drawing.Color.Black;
            this.m_cboNoDocOtherReason.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboNoDocOtherReason.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboNoDocOtherReason.Location = new System.Drawing.Point(690, 173);
            this.m_cboNoDocOtherReason.m_BlnEnableItemEventMenu = true;
            this.m_cboNoDocOtherReason.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboNoDocOtherReason.MaxLength = 25;
            this.m_cboNoDocOtherReason.Name = "m_cboNoDocOtherReason";
            this.m_cboNoDocOtherReason.SelectedIndex = -1;
            this.m_cboNoDocOtherReason.SelectedItem = null;
            this.m_cboNoDocOtherReason.SelectionStart = 0;
            this.m_cboNoDocOtherReason.Size = new System.Drawing.Size(275, 26);
            this.m_cboNoDocOtherReason.TabIndex = 8;
            this.m_cboNoDocOtherReason.TextBackColor = System.Drawing.Color.White;
            this.m_cboNoDocOtherReason.TextForeColor = System.Drawing.Color.Black;
            this.m_cboNoDocOtherReason.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboNoDocOtherReason.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboNoDocOtherReason.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboNoDocOtherReason.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboDeathAge
            // 
            this.m_cboDeathAge.AccessibleDescription = "";
            this.m_cboDeathAge.BorderColor = System.Drawing.Color.Silver;
            this.m_cboDeathAge.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboDeathAge.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboDeathAge.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboDeathAge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboDeathAge.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDeathAge.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDeathAge.ListBackColor = System.Drawing.Color.White;
            this.m_cboDeathAge.ListForeColor = System.Drawing.Color.Black;
            this.m_cboDeathAge.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboDeathAge.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboDeathAge.Location = new System.Drawing.Point(389, 24);
            this.m_cboDeathAge.m_BlnEnableItemEventMenu = true;
            this.m_cboDeathAge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboDeathAge.MaxLength = 25;
            this.m_cboDeathAge.Name = "m_cboDeathAge";
            this.m_cboDeathAge.SelectedIndex = -1;
            this.m_cboDeathAge.SelectedItem = null;
            this.m_cboDeathAge.SelectionStart = 0;
            this.m_cboDeathAge.Size = new System.Drawing.Size(187, 26);
            this.m_cboDeathAge.TabIndex = 1;
            this.m_cboDeathAge.TextBackColor = System.Drawing.Color.White;
            this.m_cboDeathAge.TextForeColor = System.Drawing.Color.Black;
            this.m_cboDeathAge.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboDeathAge.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboDeathAge.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboDeathAge.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_dtpDeathDate
            // 
            this.m_dtpDeathDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpDeathDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDeathDate.Location = new System.Drawing.Point(115, 23);
            this.m_dtpDeathDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateInChi;
            this.m_dtpDeathDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpDeathDate.Mask = "0000年90月90日";
            this.m_dtpDeathDate.Name = "m_dtpDeathDate";
            this.m_dtpDeathDate.Size = new System.Drawing.Size(134, 26);
            this.m_dtpDeathDate.TabIndex = 0;
            this.m_dtpDeathDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpDeathDate.Validating += new System.ComponentModel.CancelEventHandler(this.m_dtpDeathDate_Validating);
            // 
            // m_cboDieReasonGist
            // 
            this.m_cboDieReasonGist.DisplayMember = "dictname_vchr";
            this.m_cboDieReasonGist.Location = new System.Drawing.Point(115, 208);
            this.m_cboDieReasonGist.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboDieReasonGist.Name = "m_cboDieReasonGist";
            this.m_cboDieReasonGist.Size = new System.Drawing.Size(461, 28);
            this.m_cboDieReasonGist.TabIndex = 9;
            this.m_cboDieReasonGist.ValueMember = "dictseqid_chr";
            this.m_cboDieReasonGist.SelectedIndexChanged += new System.EventHandler(this.m_cboDieReasonGist_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(19, 211);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(93, 20);
            this.label20.TabIndex = 211;
            this.label20.Text = "死因诊断依据";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(19, 249);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(93, 20);
            this.label22.TabIndex = 211;
            this.label22.Text = "死因推断依据";
            // 
            // m_txtDeathDist
            // 
            this.m_txtDeathDist.AccessibleDescription = "死亡记录>>死亡诊断";
            this.m_txtDeathDist.Location = new System.Drawing.Point(115, 58);
            this.m_txtDeathDist.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDeathDist.Name = "m_txtDeathDist";
            this.m_txtDeathDist.Size = new System.Drawing.Size(851, 26);
            this.m_txtDeathDist.TabIndex = 2;
            // 
            // m_lblDeathDist
            // 
            this.m_lblDeathDist.AutoSize = true;
            this.m_lblDeathDist.Location = new System.Drawing.Point(24, 59);
            this.m_lblDeathDist.Name = "m_lblDeathDist";
            this.m_lblDeathDist.Size = new System.Drawing.Size(81, 20);
            this.m_lblDeathDist.TabIndex = 209;
            this.m_lblDeathDist.Text = "死  亡 诊 断";
            // 
            // m_txtDiereasonInferGist
            // 
            this.m_txtDiereasonInferGist.AccessibleDescription = "死亡记录>>死因推断依据";
            this.m_txtDiereasonInferGist.Enabled = false;
            this.m_txtDiereasonInferGist.Location = new System.Drawing.Point(115, 247);
            this.m_txtDiereasonInferGist.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDiereasonInferGist.Multiline = true;
            this.m_txtDiereasonInferGist.Name = "m_txtDiereasonInferGist";
            this.m_txtDiereasonInferGist.Size = new System.Drawing.Size(851, 125);
            this.m_txtDiereasonInferGist.TabIndex = 10;
            // 
            // m_cboDeathPlace
            // 
            this.m_cboDeathPlace.DisplayMember = "dictname_vchr";
            this.m_cboDeathPlace.Location = new System.Drawing.Point(689, 94);
            this.m_cboDeathPlace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboDeathPlace.Name = "m_cboDeathPlace";
            this.m_cboDeathPlace.Size = new System.Drawing.Size(277, 28);
            this.m_cboDeathPlace.TabIndex = 4;
            this.m_cboDeathPlace.ValueMember = "dictseqid_chr";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(616, 97);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 20);
            this.label19.TabIndex = 207;
            this.label19.Text = "死亡地点";
            // 
            // m_cboDeathFrontCare
            // 
            this.m_cboDeathFrontCare.DisplayMember = "dictname_vchr";
            this.m_cboDeathFrontCare.Location = new System.Drawing.Point(115, 132);
            this.m_cboDeathFrontCare.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboDeathFrontCare.Name = "m_cboDeathFrontCare";
            this.m_cboDeathFrontCare.Size = new System.Drawing.Size(461, 28);
            this.m_cboDeathFrontCare.TabIndex = 5;
            this.m_cboDeathFrontCare.ValueMember = "dictseqid_chr";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(23, 136);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(81, 20);
            this.label33.TabIndex = 207;
            this.label33.Text = "死  前 治 疗";
            // 
            // m_cboNoDocReason
            // 
            this.m_cboNoDocReason.DisplayMember = "dictname_vchr";
            this.m_cboNoDocReason.Location = new System.Drawing.Point(209, 170);
            this.m_cboNoDocReason.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboNoDocReason.Name = "m_cboNoDocReason";
            this.m_cboNoDocReason.Size = new System.Drawing.Size(367, 28);
            this.m_cboNoDocReason.TabIndex = 7;
            this.m_cboNoDocReason.ValueMember = "dictseqid_chr";
            this.m_cboNoDocReason.SelectedIndexChanged += new System.EventHandler(this.m_cboNoDocReason_SelectedIndexChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(22, 173);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(177, 20);
            this.label35.TabIndex = 207;
            this.label35.Text = "未治疗或未就医的主要原因";
            // 
            // m_cboDiagnoseLevel
            // 
            this.m_cboDiagnoseLevel.DisplayMember = "dictname_vchr";
            this.m_cboDiagnoseLevel.Location = new System.Drawing.Point(689, 132);
            this.m_cboDiagnoseLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboDiagnoseLevel.Name = "m_cboDiagnoseLevel";
            this.m_cboDiagnoseLevel.Size = new System.Drawing.Size(277, 28);
            this.m_cboDiagnoseLevel.TabIndex = 6;
            this.m_cboDiagnoseLevel.ValueMember = "dictseqid_chr";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(616, 135);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 20);
            this.label32.TabIndex = 207;
            this.label32.Text = "诊断级别";
            // 
            // m_cboDeathReasonType
            // 
            this.m_cboDeathReasonType.DisplayMember = "dictname_vchr";
            this.m_cboDeathReasonType.Location = new System.Drawing.Point(115, 94);
            this.m_cboDeathReasonType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboDeathReasonType.Name = "m_cboDeathReasonType";
            this.m_cboDeathReasonType.Size = new System.Drawing.Size(461, 28);
            this.m_cboDeathReasonType.TabIndex = 3;
            this.m_cboDeathReasonType.ValueMember = "dictseqid_chr";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label31.Location = new System.Drawing.Point(23, 97);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(81, 20);
            this.label31.TabIndex = 207;
            this.label31.Text = "死  因 分 类";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(319, 26);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 20);
            this.label26.TabIndex = 207;
            this.label26.Text = "死亡年龄";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(23, 26);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(83, 20);
            this.label34.TabIndex = 206;
            this.label34.Text = "*   死亡日期";
            // 
            // m_cboFillCardUint
            // 
            this.m_cboFillCardUint.AccessibleDescription = "";
            this.m_cboFillCardUint.BorderColor = System.Drawing.Color.Silver;
            this.m_cboFillCardUint.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboFillCardUint.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFillCardUint.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFillCardUint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFillCardUint.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboFillCardUint.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboFillCardUint.ListBackColor = System.Drawing.Color.White;
            this.m_cboFillCardUint.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFillCardUint.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFillCardUint.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFillCardUint.Location = new System.Drawing.Point(112, 669);
            this.m_cboFillCardUint.m_BlnEnableItemEventMenu = true;
            this.m_cboFillCardUint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboFillCardUint.MaxLength = 25;
            this.m_cboFillCardUint.Name = "m_cboFillCardUint";
            this.m_cboFillCardUint.SelectedIndex = -1;
            this.m_cboFillCardUint.SelectedItem = null;
            this.m_cboFillCardUint.SelectionStart = 0;
            this.m_cboFillCardUint.Size = new System.Drawing.Size(395, 26);
            this.m_cboFillCardUint.TabIndex = 2;
            this.m_cboFillCardUint.TextBackColor = System.Drawing.Color.White;
            this.m_cboFillCardUint.TextForeColor = System.Drawing.Color.Black;
            this.m_cboFillCardUint.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboFillCardUint.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboFillCardUint.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboFillCardUint.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label174.Location = new System.Drawing.Point(523, 671);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(51, 20);
            this.label174.TabIndex = 217;
            this.label174.Text = "填卡人";
            // 
            // m_dtpCheckedDate
            // 
            this.m_dtpCheckedDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCheckedDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCheckedDate.Location = new System.Drawing.Point(819, 668);
            this.m_dtpCheckedDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateInChi;
            this.m_dtpCheckedDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCheckedDate.Mask = "0000年90月90日";
            this.m_dtpCheckedDate.Name = "m_dtpCheckedDate";
            this.m_dtpCheckedDate.Size = new System.Drawing.Size(145, 26);
            this.m_dtpCheckedDate.TabIndex = 4;
            this.m_dtpCheckedDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtFillCard
            // 
            this.m_txtFillCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtFillCard.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.selectCombine;
            this.m_txtFillCard.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtFillCard.Location = new System.Drawing.Point(580, 668);
            this.m_txtFillCard.m_blnFocuseShow = true;
            this.m_txtFillCard.m_blnIsReGetData = false;
            this.m_txtFillCard.m_blnPagination = true;
            this.m_txtFillCard.m_BlnSendTabSelectOK = true;
            this.m_txtFillCard.m_dtbDataSourse = null;
            this.m_txtFillCard.m_intDelayTime = 100;
            this.m_txtFillCard.m_intPageRows = 10;
            this.m_txtFillCard.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.topRight;
            this.m_txtFillCard.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtFillCard.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtFillCard.m_strSaveField = "empid_chr";
            this.m_txtFillCard.m_strShowField = "lastname_vchr";
            this.m_txtFillCard.m_strSQL = null;
            this.m_txtFillCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFillCard.Name = "m_txtFillCard";
            this.m_txtFillCard.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtFillCard.Size = new System.Drawing.Size(179, 23);
            this.m_txtFillCard.TabIndex = 3;
            this.m_txtFillCard.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtFillCard_GetListDataSource);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label16.Location = new System.Drawing.Point(38, 671);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 20);
            this.label16.TabIndex = 211;
            this.label16.Text = "填卡单位";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label5.Location = new System.Drawing.Point(776, 671);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "日期";
            // 
            // ctlChildDeathManageCS
            // 
            this.AccessibleDescription = "儿童死亡管理";
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_cboFillCardUint);
            this.Controls.Add(this.label174);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.m_dtpCheckedDate);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_txtFillCard);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_cboCensusType);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.m_dtpBirthDay);
            this.Controls.Add(this.m_cboChildSex);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctlChildDeathManageCS";
            this.Size = new System.Drawing.Size(871, 518);
            this.Load += new System.EventHandler(this.ctlChildDeathManageCS_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 主界面对象
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_cmdSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton m_cmdDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton m_Query;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_cmdExit;
        private System.Windows.Forms.ToolStripButton m_cmdPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel m_lkLJMBH;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox m_cboCensusType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox m_cboChildSex;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpBirthDay;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label174;
        internal jalmeDor.Ehr.Control.txtListView m_txtFillCard;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label m_lblDeathDist;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        internal jalmeDor.Ehr.Control.txtListView m_txtGZHKJwc;
        internal jalmeDor.Ehr.Control.txtListView m_txtGZHKTown;
        internal jalmeDor.Ehr.Control.txtListView m_txtFGZHKCounty;
        internal jalmeDor.Ehr.Control.txtListView m_txtFGZHKPro;
        internal jalmeDor.Ehr.Control.txtListView m_txtGZHKCounty;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label1;
        internal jalmeDor.Ehr.Control.txtListView m_txtTJDXTown;
        internal jalmeDor.Ehr.Control.txtListView m_txtTJDXCounty;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        internal jalmeDor.Base.Control.ctlComboBox m_cboFillCardUint;
        private System.Windows.Forms.Label label16;
        internal System.Windows.Forms.TextBox m_txtChildCode;
        internal System.Windows.Forms.TextBox m_txtSex;
        internal System.Windows.Forms.TextBox m_txtChieldName;
        internal System.Windows.Forms.TextBox m_txtBirthDay;
        internal System.Windows.Forms.TextBox m_txtInhabitantID;
        internal System.Windows.Forms.TextBox m_txtJMType;
        internal System.Windows.Forms.TextBox m_txtMotherName;
        internal System.Windows.Forms.TextBox m_txtFatherName;
        internal System.Windows.Forms.TextBox m_txtPregnancyWeek;
        internal System.Windows.Forms.TextBox m_txtBrithWeight;
        internal System.Windows.Forms.ComboBox m_cboBirthPlace;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCheckedDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDeathDate;
        internal System.Windows.Forms.ComboBox m_cboDieReasonGist;
        internal System.Windows.Forms.TextBox m_txtDeathDist;
        internal System.Windows.Forms.TextBox m_txtDiereasonInferGist;
        internal System.Windows.Forms.ComboBox m_cboDeathPlace;
        internal System.Windows.Forms.ComboBox m_cboDeathFrontCare;
        internal System.Windows.Forms.ComboBox m_cboNoDocReason;
        internal System.Windows.Forms.ComboBox m_cboDiagnoseLevel;
        internal System.Windows.Forms.ComboBox m_cboDeathReasonType;
        internal System.Windows.Forms.RadioButton m_rdbGJ;
        internal System.Windows.Forms.RadioButton m_rdbCL;
        internal System.Windows.Forms.RadioButton m_rdbFGZHK;
        internal System.Windows.Forms.RadioButton m_rdbGZHK;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtmGZDate;
        internal jalmeDor.Base.Control.ctlComboBox m_cboDeathAge;
        internal jalmeDor.Base.Control.ctlComboBox m_cboNoDocOtherReason;

        #endregion
    }
}
