namespace jalmeDor.CommunityModule
{
    partial class frmMedicalRecord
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMedicalRecord));
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.m_txtCarrear = new System.Windows.Forms.TextBox();
            this.m_txtBirthDat = new System.Windows.Forms.TextBox();
            this.m_txtMemberSex = new System.Windows.Forms.TextBox();
            this.m_txtMemberName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtListDiseaseType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListDiseaseClassly = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtDiseaseICD = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.m_listClinic = new System.Windows.Forms.ListView();
            this.columnHeader16 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader17 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader18 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader19 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader21 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader23 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader24 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_txtDieaseType = new System.Windows.Forms.TextBox();
            this.m_txtDiseaseName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_dtpHealDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpHappenDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbeRemark = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_lvMemberMR = new System.Windows.Forms.ListView();
            this.columnHeader29 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader27 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader30 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader31 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader32 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtRemark = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboHjalriria = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtHeelEffect = new System.Windows.Forms.ComboBox();
            this.m_lblJBMC = new System.Windows.Forms.LinkLabel();
            this.m_txtDiseaseCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdCancel.Location = new System.Drawing.Point(472, 19);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(94, 34);
            this.m_cmdCancel.TabIndex = 3;
            this.m_cmdCancel.Text = "返回(&C)";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            this.m_cmdCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdCancel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Location = new System.Drawing.Point(593, 65);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(29, 21);
            this.tabControl2.TabIndex = 1;
            this.tabControl2.Visible = false;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.m_txtCarrear);
            this.tabPage6.Controls.Add(this.m_txtBirthDat);
            this.tabPage6.Controls.Add(this.m_txtMemberSex);
            this.tabPage6.Controls.Add(this.m_txtMemberName);
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.label3);
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.label1);
            this.tabPage6.Controls.Add(this.m_txtListDiseaseType);
            this.tabPage6.Controls.Add(this.m_txtListDiseaseClassly);
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.label4);
            this.tabPage6.Controls.Add(this.m_txtDiseaseICD);
            this.tabPage6.Controls.Add(this.label6);
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(21, 0);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "个人病史";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // m_txtCarrear
            // 
            this.m_txtCarrear.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCarrear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCarrear.Location = new System.Drawing.Point(341, 250);
            this.m_txtCarrear.Name = "m_txtCarrear";
            this.m_txtCarrear.ReadOnly = true;
            this.m_txtCarrear.Size = new System.Drawing.Size(150, 23);
            this.m_txtCarrear.TabIndex = 264;
            // 
            // m_txtBirthDat
            // 
            this.m_txtBirthDat.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtBirthDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBirthDat.Location = new System.Drawing.Point(86, 250);
            this.m_txtBirthDat.Name = "m_txtBirthDat";
            this.m_txtBirthDat.ReadOnly = true;
            this.m_txtBirthDat.Size = new System.Drawing.Size(150, 23);
            this.m_txtBirthDat.TabIndex = 264;
            // 
            // m_txtMemberSex
            // 
            this.m_txtMemberSex.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtMemberSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMemberSex.Location = new System.Drawing.Point(341, 220);
            this.m_txtMemberSex.Name = "m_txtMemberSex";
            this.m_txtMemberSex.ReadOnly = true;
            this.m_txtMemberSex.Size = new System.Drawing.Size(150, 23);
            this.m_txtMemberSex.TabIndex = 264;
            // 
            // m_txtMemberName
            // 
            this.m_txtMemberName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtMemberName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMemberName.Location = new System.Drawing.Point(86, 220);
            this.m_txtMemberName.Name = "m_txtMemberName";
            this.m_txtMemberName.ReadOnly = true;
            this.m_txtMemberName.Size = new System.Drawing.Size(150, 23);
            this.m_txtMemberName.TabIndex = 264;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(275, 255);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 14);
            this.label11.TabIndex = 2;
            this.label11.Text = "职   业:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 255);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "出生日期:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(275, 225);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "性   别:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 225);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "居民姓名:";
            // 
            // m_txtListDiseaseType
            // 
            this.m_txtListDiseaseType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListDiseaseType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LIKE_ANYWHERE;
            this.m_txtListDiseaseType.Location = new System.Drawing.Point(139, 71);
            this.m_txtListDiseaseType.m_blnFocuseShow = true;
            this.m_txtListDiseaseType.m_blnIsReGetData = false;
            this.m_txtListDiseaseType.m_blnPagination = false;
            this.m_txtListDiseaseType.m_BlnSendTabSelectOK = true;
            this.m_txtListDiseaseType.m_dtbDataSourse = null;
            this.m_txtListDiseaseType.m_intDelayTime = 100;
            this.m_txtListDiseaseType.m_intPageRows = 10;
            this.m_txtListDiseaseType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListDiseaseType.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListDiseaseType.m_strFieldsArr = new string[] {
        "icd_code",
        "icd_name"};
            this.m_txtListDiseaseType.m_strSaveField = "icd_path";
            this.m_txtListDiseaseType.m_strShowField = "icd_name";
            this.m_txtListDiseaseType.m_strSQL = null;
            this.m_txtListDiseaseType.Name = "m_txtListDiseaseType";
            this.m_txtListDiseaseType.Size = new System.Drawing.Size(123, 23);
            this.m_txtListDiseaseType.TabIndex = 289;
            this.m_txtListDiseaseType.Visible = false;
            this.m_txtListDiseaseType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDiseaseType_GetListDataSource);
            // 
            // m_txtListDiseaseClassly
            // 
            this.m_txtListDiseaseClassly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListDiseaseClassly.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LIKE_ANYWHERE;
            this.m_txtListDiseaseClassly.Location = new System.Drawing.Point(139, 42);
            this.m_txtListDiseaseClassly.m_blnFocuseShow = true;
            this.m_txtListDiseaseClassly.m_blnIsReGetData = false;
            this.m_txtListDiseaseClassly.m_blnPagination = false;
            this.m_txtListDiseaseClassly.m_BlnSendTabSelectOK = true;
            this.m_txtListDiseaseClassly.m_dtbDataSourse = null;
            this.m_txtListDiseaseClassly.m_intDelayTime = 100;
            this.m_txtListDiseaseClassly.m_intPageRows = 10;
            this.m_txtListDiseaseClassly.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListDiseaseClassly.m_listViewSize = new System.Drawing.Point(320, 100);
            this.m_txtListDiseaseClassly.m_strFieldsArr = new string[] {
        "icd_code",
        "icd_name"};
            this.m_txtListDiseaseClassly.m_strSaveField = "icd_path";
            this.m_txtListDiseaseClassly.m_strShowField = "icd_name";
            this.m_txtListDiseaseClassly.m_strSQL = null;
            this.m_txtListDiseaseClassly.Name = "m_txtListDiseaseClassly";
            this.m_txtListDiseaseClassly.Size = new System.Drawing.Size(123, 23);
            this.m_txtListDiseaseClassly.TabIndex = 289;
            this.m_txtListDiseaseClassly.Visible = false;
            this.m_txtListDiseaseClassly.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListDiseaseClassly_ItemSelectedOK);
            this.m_txtListDiseaseClassly.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDiseaseClassly_GetListDataSource);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(59, 76);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 14);
            this.label12.TabIndex = 2;
            this.label12.Text = "*疾病类型:";
            this.label12.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(66, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "疾病分类:";
            this.label4.Visible = false;
            // 
            // m_txtDiseaseICD
            // 
            this.m_txtDiseaseICD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDiseaseICD.Location = new System.Drawing.Point(10, 10);
            this.m_txtDiseaseICD.Name = "m_txtDiseaseICD";
            this.m_txtDiseaseICD.Size = new System.Drawing.Size(123, 23);
            this.m_txtDiseaseICD.TabIndex = 264;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(59, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 2;
            this.label6.Text = "疾病ICD码:";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.m_listClinic);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(21, 0);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "临床资料";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // m_listClinic
            // 
            this.m_listClinic.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader21,
            this.columnHeader23,
            this.columnHeader24});
            this.m_listClinic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listClinic.FullRowSelect = true;
            this.m_listClinic.GridLines = true;
            this.m_listClinic.Location = new System.Drawing.Point(3, 3);
            this.m_listClinic.MultiSelect = false;
            this.m_listClinic.Name = "m_listClinic";
            this.m_listClinic.Size = new System.Drawing.Size(15, 0);
            this.m_listClinic.TabIndex = 0;
            this.m_listClinic.UseCompatibleStateImageBehavior = false;
            this.m_listClinic.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "病人ＩＤ";
            this.columnHeader16.Width = 100;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "姓名";
            this.columnHeader17.Width = 100;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "就诊/住院日期";
            this.columnHeader18.Width = 150;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "主诉/门诊诊断";
            this.columnHeader19.Width = 200;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "诊断";
            this.columnHeader21.Width = 200;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "是否住院";
            this.columnHeader23.Width = 80;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "医生";
            this.columnHeader24.Width = 100;
            // 
            // m_txtDieaseType
            // 
            this.m_txtDieaseType.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtDieaseType.Location = new System.Drawing.Point(593, 10);
            this.m_txtDieaseType.Name = "m_txtDieaseType";
            this.m_txtDieaseType.Size = new System.Drawing.Size(30, 26);
            this.m_txtDieaseType.TabIndex = 2;
            this.m_txtDieaseType.Visible = false;
            // 
            // m_txtDiseaseName
            // 
            this.m_txtDiseaseName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtDiseaseName.Location = new System.Drawing.Point(141, 9);
            this.m_txtDiseaseName.Name = "m_txtDiseaseName";
            this.m_txtDiseaseName.Size = new System.Drawing.Size(150, 26);
            this.m_txtDiseaseName.TabIndex = 0;
            this.m_txtDiseaseName.DoubleClick += new System.EventHandler(this.m_txtDieaseName_DoubleClick);
            this.m_txtDiseaseName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtDiseaseName_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label13.Location = new System.Drawing.Point(626, 13);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 20);
            this.label13.TabIndex = 292;
            this.label13.Text = "疾病分类:";
            this.label13.Visible = false;
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdAdd.Location = new System.Drawing.Point(109, 19);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(94, 34);
            this.m_cmdAdd.TabIndex = 1;
            this.m_cmdAdd.Text = "新加(&A)";
            this.m_cmdAdd.UseVisualStyleBackColor = true;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            this.m_cmdAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdAdd.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdDel.Location = new System.Drawing.Point(351, 19);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(94, 34);
            this.m_cmdDel.TabIndex = 2;
            this.m_cmdDel.Text = "删除(&D)";
            this.m_cmdDel.UseVisualStyleBackColor = true;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            this.m_cmdDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdDel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSave.Location = new System.Drawing.Point(230, 19);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(94, 34);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_dtpHealDat
            // 
            this.m_dtpHealDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpHealDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpHealDat.Location = new System.Drawing.Point(406, 42);
            this.m_dtpHealDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YYYYMotnthDayDaY;
            this.m_dtpHealDat.Mask = "0000年90月";
            this.m_dtpHealDat.Name = "m_dtpHealDat";
            this.m_dtpHealDat.Size = new System.Drawing.Size(173, 26);
            this.m_dtpHealDat.TabIndex = 4;
            this.m_dtpHealDat.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpHappenDate
            // 
            this.m_dtpHappenDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpHappenDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpHappenDate.Location = new System.Drawing.Point(141, 42);
            this.m_dtpHappenDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YYYYMotnthDayDaY;
            this.m_dtpHappenDate.Mask = "0000年90月";
            this.m_dtpHappenDate.Name = "m_dtpHappenDate";
            this.m_dtpHappenDate.Size = new System.Drawing.Size(150, 26);
            this.m_dtpHappenDate.TabIndex = 3;
            this.m_dtpHappenDate.ValidatingType = typeof(System.DateTime);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label8.Location = new System.Drawing.Point(333, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 20);
            this.label8.TabIndex = 2;
            this.label8.Text = "治愈日期:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label7.Location = new System.Drawing.Point(69, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.TabIndex = 2;
            this.label7.Text = "患病日期:";
            // 
            // lbeRemark
            // 
            this.lbeRemark.AutoSize = true;
            this.lbeRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbeRemark.Location = new System.Drawing.Point(72, 109);
            this.lbeRemark.Name = "lbeRemark";
            this.lbeRemark.Size = new System.Drawing.Size(64, 20);
            this.lbeRemark.TabIndex = 2;
            this.lbeRemark.Text = "备      注:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label9.Location = new System.Drawing.Point(69, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.TabIndex = 2;
            this.label9.Text = "治疗效果:";
            // 
            // m_lvMemberMR
            // 
            this.m_lvMemberMR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lvMemberMR.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader1,
            this.columnHeader27,
            this.columnHeader30,
            this.columnHeader31,
            this.columnHeader2,
            this.columnHeader32});
            this.m_lvMemberMR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvMemberMR.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lvMemberMR.FullRowSelect = true;
            this.m_lvMemberMR.GridLines = true;
            this.m_lvMemberMR.Location = new System.Drawing.Point(0, 140);
            this.m_lvMemberMR.MultiSelect = false;
            this.m_lvMemberMR.Name = "m_lvMemberMR";
            this.m_lvMemberMR.OwnerDraw = true;
            this.m_lvMemberMR.Size = new System.Drawing.Size(772, 245);
            this.m_lvMemberMR.TabIndex = 2;
            this.m_lvMemberMR.TabStop = false;
            this.m_lvMemberMR.UseCompatibleStateImageBehavior = false;
            this.m_lvMemberMR.View = System.Windows.Forms.View.Details;
            this.m_lvMemberMR.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lvMemberMR.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lvMemberMR.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lvMemberMR.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lvMemberMR.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lvMemberMR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_lvMemberMR_MouseClick);
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "疾病名称";
            this.columnHeader29.Width = 113;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "疾病编码";
            this.columnHeader1.Width = 75;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "患病时间";
            this.columnHeader27.Width = 80;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "治愈时间";
            this.columnHeader30.Width = 80;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "治疗效果";
            this.columnHeader31.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "确诊医院";
            this.columnHeader2.Width = 151;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "备注";
            this.columnHeader32.Width = 178;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_txtRemark);
            this.panel1.Controls.Add(this.m_cboHjalriria);
            this.panel1.Controls.Add(this.m_txtHeelEffect);
            this.panel1.Controls.Add(this.m_lblJBMC);
            this.panel1.Controls.Add(this.tabControl2);
            this.panel1.Controls.Add(this.m_txtDieaseType);
            this.panel1.Controls.Add(this.m_dtpHappenDate);
            this.panel1.Controls.Add(this.m_txtDiseaseCode);
            this.panel1.Controls.Add(this.m_dtpHealDat);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.m_txtDiseaseName);
            this.panel1.Controls.Add(this.lbeRemark);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(772, 140);
            this.panel1.TabIndex = 0;
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.AccessibleDescription = "";
            this.m_txtRemark.BorderColor = System.Drawing.Color.Silver;
            this.m_txtRemark.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtRemark.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtRemark.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtRemark.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtRemark.ListBackColor = System.Drawing.Color.White;
            this.m_txtRemark.ListForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtRemark.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtRemark.Location = new System.Drawing.Point(141, 107);
            this.m_txtRemark.m_BlnEnableItemEventMenu = true;
            this.m_txtRemark.MaxLength = 100;
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.SelectedIndex = -1;
            this.m_txtRemark.SelectedItem = null;
            this.m_txtRemark.SelectionStart = 0;
            this.m_txtRemark.Size = new System.Drawing.Size(438, 26);
            this.m_txtRemark.TabIndex = 7;
            this.m_txtRemark.TextBackColor = System.Drawing.Color.White;
            this.m_txtRemark.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboHjalriria
            // 
            this.m_cboHjalriria.AccessibleDescription = "";
            this.m_cboHjalriria.BorderColor = System.Drawing.Color.Silver;
            this.m_cboHjalriria.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboHjalriria.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboHjalriria.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboHjalriria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboHjalriria.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboHjalriria.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboHjalriria.ListBackColor = System.Drawing.Color.White;
            this.m_cboHjalriria.ListForeColor = System.Drawing.Color.Black;
            this.m_cboHjalriria.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboHjalriria.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboHjalriria.Location = new System.Drawing.Point(406, 75);
            this.m_cboHjalriria.m_BlnEnableItemEventMenu = true;
            this.m_cboHjalriria.MaxLength = 100;
            this.m_cboHjalriria.Name = "m_cboHjalriria";
            this.m_cboHjalriria.SelectedIndex = -1;
            this.m_cboHjalriria.SelectedItem = null;
            this.m_cboHjalriria.SelectionStart = 0;
            this.m_cboHjalriria.Size = new System.Drawing.Size(173, 26);
            this.m_cboHjalriria.TabIndex = 6;
            this.m_cboHjalriria.TextBackColor = System.Drawing.Color.White;
            this.m_cboHjalriria.TextForeColor = System.Drawing.Color.Black;
            this.m_cboHjalriria.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboHjalriria.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboHjalriria.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboHjalriria.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_txtHeelEffect
            // 
            this.m_txtHeelEffect.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtHeelEffect.FormattingEnabled = true;
            this.m_txtHeelEffect.Items.AddRange(new object[] {
            "治愈",
            "好转",
            "未愈",
            "死亡",
            "其他",
            "    "});
            this.m_txtHeelEffect.Location = new System.Drawing.Point(141, 75);
            this.m_txtHeelEffect.Name = "m_txtHeelEffect";
            this.m_txtHeelEffect.Size = new System.Drawing.Size(150, 28);
            this.m_txtHeelEffect.TabIndex = 5;
            this.m_txtHeelEffect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_lblJBMC
            // 
            this.m_lblJBMC.AutoSize = true;
            this.m_lblJBMC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lblJBMC.Location = new System.Drawing.Point(69, 11);
            this.m_lblJBMC.Name = "m_lblJBMC";
            this.m_lblJBMC.Size = new System.Drawing.Size(68, 20);
            this.m_lblJBMC.TabIndex = 293;
            this.m_lblJBMC.TabStop = true;
            this.m_lblJBMC.Text = "疾病名称:";
            this.m_lblJBMC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblJBMC_LinkClicked);
            // 
            // m_txtDiseaseCode
            // 
            this.m_txtDiseaseCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_txtDiseaseCode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtDiseaseCode.Location = new System.Drawing.Point(406, 9);
            this.m_txtDiseaseCode.Name = "m_txtDiseaseCode";
            this.m_txtDiseaseCode.ReadOnly = true;
            this.m_txtDiseaseCode.Size = new System.Drawing.Size(173, 26);
            this.m_txtDiseaseCode.TabIndex = 1;
            this.m_txtDiseaseCode.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label10.Location = new System.Drawing.Point(334, 77);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 2;
            this.label10.Text = "确诊医院:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label5.Location = new System.Drawing.Point(333, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "疾病编码:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_cmdAdd);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_cmdCancel);
            this.panel2.Controls.Add(this.m_cmdDel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 385);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(772, 73);
            this.panel2.TabIndex = 1;
            // 
            // frmMedicalRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new System.Drawing.Size(772, 458);
            this.Controls.Add(this.m_lvMemberMR);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "frmMedicalRecord";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "疾病史";
            this.Load += new System.EventHandler(this.frmMedicalRecord_Load);
            this.Shown += new System.EventHandler(this.frmMedicalRecord_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMedicalRecord_KeyDown);
            this.tabControl2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtMemberSex;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtBirthDat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_txtDiseaseICD;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpHealDat;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpHappenDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbeRemark;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Button m_cmdDel;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.TextBox m_txtCarrear;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private jalmeDor.Ehr.Control.txtListView m_txtListDiseaseType;
        private jalmeDor.Ehr.Control.txtListView m_txtListDiseaseClassly;
        internal System.Windows.Forms.TextBox m_txtMemberName;
        internal System.Windows.Forms.ListView m_lvMemberMR;
        internal System.Windows.Forms.ListView m_listClinic;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox m_txtDieaseType;
        private System.Windows.Forms.TextBox m_txtDiseaseName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel m_lblJBMC;
        private System.Windows.Forms.TextBox m_txtDiseaseCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox m_txtHeelEffect;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        internal jalmeDor.Base.Control.ctlComboBox m_cboHjalriria;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        internal jalmeDor.Base.Control.ctlComboBox m_txtRemark;
        private System.Windows.Forms.Label label10;
    }
}
