namespace jalmeDor.CommunityModule
{
    partial class frmChronicDiseasesReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChronicDiseasesReport));
			this.label1 = new System.Windows.Forms.Label();
			this.m_rdbComeDisease = new System.Windows.Forms.RadioButton();
			this.m_rdbCorrect = new System.Windows.Forms.RadioButton();
			this.m_rdbDeath = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.m_txtnuber = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.m_txtPatientclinic = new System.Windows.Forms.TextBox();
			this.m_inthjalririaid = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.m_txtIdentity = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.m_txtname = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.m_dtpBorndDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.m_txtYoubian = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.m_txtphone = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.m_txtWorkAdress = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_chkTown = new System.Windows.Forms.CheckBox();
			this.m_chkcounty = new System.Windows.Forms.CheckBox();
			this.m_chkcity = new System.Windows.Forms.CheckBox();
			this.m_chkProvince = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.m_dtpDiagnoseDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
			this.m_txtDeathReason = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.m_dtpDeathDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.ctlMaskedDateTimePicker_EnterKeyAsTab3 = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label23 = new System.Windows.Forms.Label();
			this.m_dtpOldDiagnoseDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
			this.m_txtOldDiagnose = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtListView3 = new jalmeDor.Ehr.Control.txtListView(this.components);
			this.m_txtlsvDiagnose = new jalmeDor.Ehr.Control.txtListView(this.components);
			this.label25 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.m_txtlsvEntity = new jalmeDor.Ehr.Control.txtListView(this.components);
			this.label24 = new System.Windows.Forms.Label();
			this.m_txtCulture = new jalmeDor.Ehr.Control.txtListView(this.components);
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
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.m_txtlsvSex = new jalmeDor.Ehr.Control.txtListView(this.components);
			this.m_txtlsvNation = new jalmeDor.Ehr.Control.txtListView(this.components);
			this.m_txtlsvWork = new jalmeDor.Ehr.Control.txtListView(this.components);
			this.m_txtReportDoc = new jalmeDor.Ehr.Control.txtListView(this.components);
			this.m_cmdSave = new System.Windows.Forms.Button();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "类别:";
			// 
			// m_rdbComeDisease
			// 
			this.m_rdbComeDisease.AutoSize = true;
			this.m_rdbComeDisease.Location = new System.Drawing.Point(58, 7);
			this.m_rdbComeDisease.Name = "m_rdbComeDisease";
			this.m_rdbComeDisease.Size = new System.Drawing.Size(53, 18);
			this.m_rdbComeDisease.TabIndex = 1;
			this.m_rdbComeDisease.TabStop = true;
			this.m_rdbComeDisease.Text = "发病";
			this.m_rdbComeDisease.UseVisualStyleBackColor = true;
			// 
			// m_rdbCorrect
			// 
			this.m_rdbCorrect.AutoSize = true;
			this.m_rdbCorrect.Location = new System.Drawing.Point(117, 7);
			this.m_rdbCorrect.Name = "m_rdbCorrect";
			this.m_rdbCorrect.Size = new System.Drawing.Size(53, 18);
			this.m_rdbCorrect.TabIndex = 2;
			this.m_rdbCorrect.TabStop = true;
			this.m_rdbCorrect.Text = "订正";
			this.m_rdbCorrect.UseVisualStyleBackColor = true;
			// 
			// m_rdbDeath
			// 
			this.m_rdbDeath.AutoSize = true;
			this.m_rdbDeath.Location = new System.Drawing.Point(182, 7);
			this.m_rdbDeath.Name = "m_rdbDeath";
			this.m_rdbDeath.Size = new System.Drawing.Size(53, 18);
			this.m_rdbDeath.TabIndex = 3;
			this.m_rdbDeath.TabStop = true;
			this.m_rdbDeath.Text = "死亡";
			this.m_rdbDeath.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(497, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 14);
			this.label2.TabIndex = 4;
			this.label2.Text = "编号";
			// 
			// m_txtnuber
			// 
			this.m_txtnuber.Location = new System.Drawing.Point(535, 2);
			this.m_txtnuber.Name = "m_txtnuber";
			this.m_txtnuber.Size = new System.Drawing.Size(178, 23);
			this.m_txtnuber.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 38);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 14);
			this.label3.TabIndex = 6;
			this.label3.Text = "门诊号:";
			// 
			// m_txtPatientclinic
			// 
			this.m_txtPatientclinic.Location = new System.Drawing.Point(64, 34);
			this.m_txtPatientclinic.Name = "m_txtPatientclinic";
			this.m_txtPatientclinic.Size = new System.Drawing.Size(134, 23);
			this.m_txtPatientclinic.TabIndex = 7;
			// 
			// m_inthjalririaid
			// 
			this.m_inthjalririaid.Location = new System.Drawing.Point(264, 33);
			this.m_inthjalririaid.Name = "m_inthjalririaid";
			this.m_inthjalririaid.Size = new System.Drawing.Size(94, 23);
			this.m_inthjalririaid.TabIndex = 9;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(213, 39);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 14);
			this.label4.TabIndex = 8;
			this.label4.Text = "住院号:";
			// 
			// m_txtIdentity
			// 
			this.m_txtIdentity.Location = new System.Drawing.Point(436, 33);
			this.m_txtIdentity.Name = "m_txtIdentity";
			this.m_txtIdentity.Size = new System.Drawing.Size(180, 23);
			this.m_txtIdentity.TabIndex = 11;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(371, 37);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(70, 14);
			this.label5.TabIndex = 10;
			this.label5.Text = "身份证号:";
			// 
			// m_txtname
			// 
			this.m_txtname.Location = new System.Drawing.Point(58, 61);
			this.m_txtname.Name = "m_txtname";
			this.m_txtname.Size = new System.Drawing.Size(64, 23);
			this.m_txtname.TabIndex = 13;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(42, 14);
			this.label6.TabIndex = 12;
			this.label6.Text = "姓名:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(126, 67);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(42, 14);
			this.label7.TabIndex = 14;
			this.label7.Text = "性别:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(233, 68);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(42, 14);
			this.label8.TabIndex = 16;
			this.label8.Text = "民族:";
			// 
			// m_dtpBorndDat
			// 
			this.m_dtpBorndDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_dtpBorndDat.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_dtpBorndDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.m_dtpBorndDat.Location = new System.Drawing.Point(417, 62);
			this.m_dtpBorndDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateChineseDay;
			this.m_dtpBorndDat.Mask = "0000年90月90日";
			this.m_dtpBorndDat.Name = "m_dtpBorndDat";
			this.m_dtpBorndDat.Size = new System.Drawing.Size(120, 23);
			this.m_dtpBorndDat.TabIndex = 19;
			this.m_dtpBorndDat.ValidatingType = typeof(System.DateTime);
			this.m_dtpBorndDat.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.m_dtpCheckedDat_MaskInputRejected);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(345, 67);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(70, 14);
			this.label9.TabIndex = 18;
			this.label9.Text = "出生日期:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(543, 65);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(70, 14);
			this.label10.TabIndex = 20;
			this.label10.Text = "文化程度:";
			// 
			// m_txtYoubian
			// 
			this.m_txtYoubian.Location = new System.Drawing.Point(55, 131);
			this.m_txtYoubian.Name = "m_txtYoubian";
			this.m_txtYoubian.Size = new System.Drawing.Size(76, 23);
			this.m_txtYoubian.TabIndex = 29;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(14, 137);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(42, 14);
			this.label12.TabIndex = 201;
			this.label12.Text = "邮编:";
			// 
			// m_txtphone
			// 
			this.m_txtphone.Location = new System.Drawing.Point(200, 130);
			this.m_txtphone.Name = "m_txtphone";
			this.m_txtphone.Size = new System.Drawing.Size(65, 23);
			this.m_txtphone.TabIndex = 30;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(131, 135);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(70, 14);
			this.label13.TabIndex = 203;
			this.label13.Text = "联系电话:";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(269, 135);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(42, 14);
			this.label14.TabIndex = 205;
			this.label14.Text = "职业:";
			// 
			// m_txtWorkAdress
			// 
			this.m_txtWorkAdress.Location = new System.Drawing.Point(447, 129);
			this.m_txtWorkAdress.Name = "m_txtWorkAdress";
			this.m_txtWorkAdress.Size = new System.Drawing.Size(133, 23);
			this.m_txtWorkAdress.TabIndex = 32;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(380, 135);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(70, 14);
			this.label15.TabIndex = 207;
			this.label15.Text = "工作单位:";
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
			this.groupBox2.Location = new System.Drawing.Point(11, 166);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(543, 63);
			this.groupBox2.TabIndex = 33;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "诊断依据";
			this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
			// 
			// m_chkParticular
			// 
			this.m_chkParticular.AutoSize = true;
			this.m_chkParticular.Location = new System.Drawing.Point(470, 39);
			this.m_chkParticular.Name = "m_chkParticular";
			this.m_chkParticular.Size = new System.Drawing.Size(48, 16);
			this.m_chkParticular.TabIndex = 9;
			this.m_chkParticular.Text = "不详";
			this.m_chkParticular.UseVisualStyleBackColor = true;
			// 
			// m_chkpathologyji
			// 
			this.m_chkpathologyji.AutoSize = true;
			this.m_chkpathologyji.Location = new System.Drawing.Point(375, 39);
			this.m_chkpathologyji.Name = "m_chkpathologyji";
			this.m_chkpathologyji.Size = new System.Drawing.Size(84, 16);
			this.m_chkpathologyji.TabIndex = 8;
			this.m_chkpathologyji.Text = "病理(继发)";
			this.m_chkpathologyji.UseVisualStyleBackColor = true;
			// 
			// m_chkpathologyyuan
			// 
			this.m_chkpathologyyuan.AutoSize = true;
			this.m_chkpathologyyuan.Location = new System.Drawing.Point(281, 39);
			this.m_chkpathologyyuan.Name = "m_chkpathologyyuan";
			this.m_chkpathologyyuan.Size = new System.Drawing.Size(84, 16);
			this.m_chkpathologyyuan.TabIndex = 7;
			this.m_chkpathologyyuan.Text = "病理(原发)";
			this.m_chkpathologyyuan.UseVisualStyleBackColor = true;
			// 
			// m_chkAutno
			// 
			this.m_chkAutno.AutoSize = true;
			this.m_chkAutno.Location = new System.Drawing.Point(145, 39);
			this.m_chkAutno.Name = "m_chkAutno";
			this.m_chkAutno.Size = new System.Drawing.Size(120, 16);
			this.m_chkAutno.TabIndex = 6;
			this.m_chkAutno.Text = "手术尸检(无病理)";
			this.m_chkAutno.UseVisualStyleBackColor = true;
			// 
			// m_chkAutyes
			// 
			this.m_chkAutyes.AutoSize = true;
			this.m_chkAutyes.Location = new System.Drawing.Point(7, 39);
			this.m_chkAutyes.Name = "m_chkAutyes";
			this.m_chkAutyes.Size = new System.Drawing.Size(120, 16);
			this.m_chkAutyes.TabIndex = 5;
			this.m_chkAutyes.Text = "手术尸检(有病理)";
			this.m_chkAutyes.UseVisualStyleBackColor = true;
			// 
			// m_chkSell
			// 
			this.m_chkSell.AutoSize = true;
			this.m_chkSell.Location = new System.Drawing.Point(433, 15);
			this.m_chkSell.Name = "m_chkSell";
			this.m_chkSell.Size = new System.Drawing.Size(84, 16);
			this.m_chkSell.TabIndex = 4;
			this.m_chkSell.Text = "细胞学血片";
			this.m_chkSell.UseVisualStyleBackColor = true;
			// 
			// m_chkLung
			// 
			this.m_chkLung.AutoSize = true;
			this.m_chkLung.Location = new System.Drawing.Point(342, 15);
			this.m_chkLung.Name = "m_chkLung";
			this.m_chkLung.Size = new System.Drawing.Size(84, 16);
			this.m_chkLung.TabIndex = 3;
			this.m_chkLung.Text = "肺功能测定";
			this.m_chkLung.UseVisualStyleBackColor = true;
			// 
			// m_chkimmunity
			// 
			this.m_chkimmunity.AutoSize = true;
			this.m_chkimmunity.Location = new System.Drawing.Point(258, 16);
			this.m_chkimmunity.Name = "m_chkimmunity";
			this.m_chkimmunity.Size = new System.Drawing.Size(72, 16);
			this.m_chkimmunity.TabIndex = 2;
			this.m_chkimmunity.Text = "生化免疫";
			this.m_chkimmunity.UseVisualStyleBackColor = true;
			// 
			// m_chkXxian
			// 
			this.m_chkXxian.AutoSize = true;
			this.m_chkXxian.Location = new System.Drawing.Point(87, 15);
			this.m_chkXxian.Name = "m_chkXxian";
			this.m_chkXxian.Size = new System.Drawing.Size(150, 16);
			this.m_chkXxian.TabIndex = 1;
			this.m_chkXxian.Text = "X线CT超声心电图内窥镜";
			this.m_chkXxian.UseVisualStyleBackColor = true;
			// 
			// m_chkPhysicalexamination
			// 
			this.m_chkPhysicalexamination.AutoSize = true;
			this.m_chkPhysicalexamination.Location = new System.Drawing.Point(7, 15);
			this.m_chkPhysicalexamination.Name = "m_chkPhysicalexamination";
			this.m_chkPhysicalexamination.Size = new System.Drawing.Size(72, 16);
			this.m_chkPhysicalexamination.TabIndex = 0;
			this.m_chkPhysicalexamination.Text = "临床体检";
			this.m_chkPhysicalexamination.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_chkTown);
			this.groupBox1.Controls.Add(this.m_chkcounty);
			this.groupBox1.Controls.Add(this.m_chkcity);
			this.groupBox1.Controls.Add(this.m_chkProvince);
			this.groupBox1.Location = new System.Drawing.Point(567, 166);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(185, 63);
			this.groupBox1.TabIndex = 34;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "最高医院诊断";
			// 
			// m_chkTown
			// 
			this.m_chkTown.AutoSize = true;
			this.m_chkTown.Location = new System.Drawing.Point(90, 39);
			this.m_chkTown.Name = "m_chkTown";
			this.m_chkTown.Size = new System.Drawing.Size(60, 16);
			this.m_chkTown.TabIndex = 3;
			this.m_chkTown.Text = "乡镇级";
			this.m_chkTown.UseVisualStyleBackColor = true;
			// 
			// m_chkcounty
			// 
			this.m_chkcounty.AutoSize = true;
			this.m_chkcounty.Location = new System.Drawing.Point(7, 39);
			this.m_chkcounty.Name = "m_chkcounty";
			this.m_chkcounty.Size = new System.Drawing.Size(60, 16);
			this.m_chkcounty.TabIndex = 2;
			this.m_chkcounty.Text = "县区级";
			this.m_chkcounty.UseVisualStyleBackColor = true;
			// 
			// m_chkcity
			// 
			this.m_chkcity.AutoSize = true;
			this.m_chkcity.Location = new System.Drawing.Point(87, 15);
			this.m_chkcity.Name = "m_chkcity";
			this.m_chkcity.Size = new System.Drawing.Size(60, 16);
			this.m_chkcity.TabIndex = 1;
			this.m_chkcity.Text = "地市级";
			this.m_chkcity.UseVisualStyleBackColor = true;
			// 
			// m_chkProvince
			// 
			this.m_chkProvince.AutoSize = true;
			this.m_chkProvince.Location = new System.Drawing.Point(7, 15);
			this.m_chkProvince.Name = "m_chkProvince";
			this.m_chkProvince.Size = new System.Drawing.Size(60, 16);
			this.m_chkProvince.TabIndex = 0;
			this.m_chkProvince.Text = "省部级";
			this.m_chkProvince.UseVisualStyleBackColor = true;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(15, 241);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(70, 14);
			this.label16.TabIndex = 212;
			this.label16.Text = "诊断日期:";
			// 
			// m_dtpDiagnoseDat
			// 
			this.m_dtpDiagnoseDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_dtpDiagnoseDat.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_dtpDiagnoseDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.m_dtpDiagnoseDat.Location = new System.Drawing.Point(92, 234);
			this.m_dtpDiagnoseDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateChineseDay;
			this.m_dtpDiagnoseDat.Mask = "0000年90月90日";
			this.m_dtpDiagnoseDat.Name = "m_dtpDiagnoseDat";
			this.m_dtpDiagnoseDat.Size = new System.Drawing.Size(120, 23);
			this.m_dtpDiagnoseDat.TabIndex = 35;
			this.m_dtpDiagnoseDat.ValidatingType = typeof(System.DateTime);
			// 
			// m_txtDeathReason
			// 
			this.m_txtDeathReason.Location = new System.Drawing.Point(296, 233);
			this.m_txtDeathReason.Name = "m_txtDeathReason";
			this.m_txtDeathReason.Size = new System.Drawing.Size(224, 23);
			this.m_txtDeathReason.TabIndex = 36;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(228, 238);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(70, 14);
			this.label17.TabIndex = 213;
			this.label17.Text = "死亡原因:";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(526, 238);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(70, 14);
			this.label18.TabIndex = 216;
			this.label18.Text = "死亡日期:";
			// 
			// m_dtpDeathDate
			// 
			this.m_dtpDeathDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_dtpDeathDate.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_dtpDeathDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.m_dtpDeathDate.Location = new System.Drawing.Point(602, 232);
			this.m_dtpDeathDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateChineseDay;
			this.m_dtpDeathDate.Mask = "0000年90月90日";
			this.m_dtpDeathDate.Name = "m_dtpDeathDate";
			this.m_dtpDeathDate.Size = new System.Drawing.Size(121, 23);
			this.m_dtpDeathDate.TabIndex = 37;
			this.m_dtpDeathDate.ValidatingType = typeof(System.DateTime);
			// 
			// textBox15
			// 
			this.textBox15.Location = new System.Drawing.Point(83, 262);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(215, 23);
			this.textBox15.TabIndex = 38;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(15, 265);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(70, 14);
			this.label19.TabIndex = 217;
			this.label19.Text = "报告单位:";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(309, 265);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(70, 14);
			this.label20.TabIndex = 219;
			this.label20.Text = "报告医师:";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(526, 266);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(70, 14);
			this.label21.TabIndex = 222;
			this.label21.Text = "报告日期:";
			// 
			// ctlMaskedDateTimePicker_EnterKeyAsTab3
			// 
			this.ctlMaskedDateTimePicker_EnterKeyAsTab3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctlMaskedDateTimePicker_EnterKeyAsTab3.Font = new System.Drawing.Font("宋体", 10.5F);
			this.ctlMaskedDateTimePicker_EnterKeyAsTab3.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.ctlMaskedDateTimePicker_EnterKeyAsTab3.Location = new System.Drawing.Point(603, 262);
			this.ctlMaskedDateTimePicker_EnterKeyAsTab3.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateChineseDay;
			this.ctlMaskedDateTimePicker_EnterKeyAsTab3.Mask = "0000年90月90日";
			this.ctlMaskedDateTimePicker_EnterKeyAsTab3.Name = "ctlMaskedDateTimePicker_EnterKeyAsTab3";
			this.ctlMaskedDateTimePicker_EnterKeyAsTab3.Size = new System.Drawing.Size(120, 23);
			this.ctlMaskedDateTimePicker_EnterKeyAsTab3.TabIndex = 40;
			this.ctlMaskedDateTimePicker_EnterKeyAsTab3.ValidatingType = typeof(System.DateTime);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label23);
			this.groupBox3.Controls.Add(this.m_dtpOldDiagnoseDat);
			this.groupBox3.Controls.Add(this.m_txtOldDiagnose);
			this.groupBox3.Controls.Add(this.label22);
			this.groupBox3.Location = new System.Drawing.Point(18, 324);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(734, 63);
			this.groupBox3.TabIndex = 42;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "更正诊断报告";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(501, 28);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(84, 14);
			this.label23.TabIndex = 224;
			this.label23.Text = "原诊断日期:";
			// 
			// m_dtpOldDiagnoseDat
			// 
			this.m_dtpOldDiagnoseDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_dtpOldDiagnoseDat.Font = new System.Drawing.Font("宋体", 10.5F);
			this.m_dtpOldDiagnoseDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.m_dtpOldDiagnoseDat.Location = new System.Drawing.Point(587, 22);
			this.m_dtpOldDiagnoseDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateChineseDay;
			this.m_dtpOldDiagnoseDat.Mask = "0000年90月90日";
			this.m_dtpOldDiagnoseDat.Name = "m_dtpOldDiagnoseDat";
			this.m_dtpOldDiagnoseDat.Size = new System.Drawing.Size(120, 23);
			this.m_dtpOldDiagnoseDat.TabIndex = 1;
			this.m_dtpOldDiagnoseDat.ValidatingType = typeof(System.DateTime);
			// 
			// m_txtOldDiagnose
			// 
			this.m_txtOldDiagnose.Location = new System.Drawing.Point(87, 26);
			this.m_txtOldDiagnose.Name = "m_txtOldDiagnose";
			this.m_txtOldDiagnose.Size = new System.Drawing.Size(397, 23);
			this.m_txtOldDiagnose.TabIndex = 0;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(19, 30);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(56, 14);
			this.label22.TabIndex = 219;
			this.label22.Text = "原诊断:";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.txtListView3);
			this.groupBox4.Controls.Add(this.m_txtlsvDiagnose);
			this.groupBox4.Controls.Add(this.label25);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.m_txtlsvEntity);
			this.groupBox4.Controls.Add(this.label24);
			this.groupBox4.Location = new System.Drawing.Point(20, 392);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(734, 72);
			this.groupBox4.TabIndex = 43;
			this.groupBox4.TabStop = false;
			// 
			// txtListView3
			// 
			this.txtListView3.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.txtListView3.Location = new System.Drawing.Point(293, 43);
			this.txtListView3.m_blnFocuseShow = true;
			this.txtListView3.m_blnIsReGetData = false;
			this.txtListView3.m_blnPagination = false;
			this.txtListView3.m_BlnSendTabSelectOK = true;
			this.txtListView3.m_dtbDataSourse = null;
			this.txtListView3.m_intDelayTime = 300;
			this.txtListView3.m_intPageRows = 5;
			this.txtListView3.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Default;
			this.txtListView3.m_listViewSize = new System.Drawing.Point(200, 100);
			this.txtListView3.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
			this.txtListView3.m_strSaveField = "dictseqid_chr";
			this.txtListView3.m_strShowField = "dictname_vchr";
			this.txtListView3.m_strSQL = null;
			this.txtListView3.Name = "txtListView3";
			this.txtListView3.Size = new System.Drawing.Size(409, 23);
			this.txtListView3.TabIndex = 2;
			this.txtListView3.Visible = false;
			// 
			// m_txtlsvDiagnose
			// 
			this.m_txtlsvDiagnose.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtlsvDiagnose.Location = new System.Drawing.Point(292, 13);
			this.m_txtlsvDiagnose.m_blnFocuseShow = true;
			this.m_txtlsvDiagnose.m_blnIsReGetData = false;
			this.m_txtlsvDiagnose.m_blnPagination = false;
			this.m_txtlsvDiagnose.m_BlnSendTabSelectOK = true;
			this.m_txtlsvDiagnose.m_dtbDataSourse = null;
			this.m_txtlsvDiagnose.m_intDelayTime = 300;
			this.m_txtlsvDiagnose.m_intPageRows = 5;
			this.m_txtlsvDiagnose.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Default;
			this.m_txtlsvDiagnose.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtlsvDiagnose.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
			this.m_txtlsvDiagnose.m_strSaveField = "dictseqid_chr";
			this.m_txtlsvDiagnose.m_strShowField = "dictname_vchr";
			this.m_txtlsvDiagnose.m_strSQL = null;
			this.m_txtlsvDiagnose.Name = "m_txtlsvDiagnose";
			this.m_txtlsvDiagnose.Size = new System.Drawing.Size(411, 23);
			this.m_txtlsvDiagnose.TabIndex = 1;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(203, 19);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(84, 14);
			this.label25.TabIndex = 228;
			this.label25.Text = "诊断或分型:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(203, 47);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(84, 14);
			this.label11.TabIndex = 230;
			this.label11.Text = "病理学类型:";
			this.label11.Visible = false;
			// 
			// m_txtlsvEntity
			// 
			this.m_txtlsvEntity.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtlsvEntity.Location = new System.Drawing.Point(58, 13);
			this.m_txtlsvEntity.m_blnFocuseShow = true;
			this.m_txtlsvEntity.m_blnIsReGetData = false;
			this.m_txtlsvEntity.m_blnPagination = false;
			this.m_txtlsvEntity.m_BlnSendTabSelectOK = true;
			this.m_txtlsvEntity.m_dtbDataSourse = null;
			this.m_txtlsvEntity.m_intDelayTime = 300;
			this.m_txtlsvEntity.m_intPageRows = 5;
			this.m_txtlsvEntity.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Default;
			this.m_txtlsvEntity.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtlsvEntity.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
			this.m_txtlsvEntity.m_strSaveField = "dictseqid_chr";
			this.m_txtlsvEntity.m_strShowField = "dictname_vchr";
			this.m_txtlsvEntity.m_strSQL = null;
			this.m_txtlsvEntity.Name = "m_txtlsvEntity";
			this.m_txtlsvEntity.Size = new System.Drawing.Size(134, 23);
			this.m_txtlsvEntity.TabIndex = 0;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(10, 19);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(42, 14);
			this.label24.TabIndex = 226;
			this.label24.Text = "病种:";
			// 
			// m_txtCulture
			// 
			this.m_txtCulture.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtCulture.Location = new System.Drawing.Point(609, 61);
			this.m_txtCulture.m_blnFocuseShow = true;
			this.m_txtCulture.m_blnIsReGetData = false;
			this.m_txtCulture.m_blnPagination = false;
			this.m_txtCulture.m_BlnSendTabSelectOK = true;
			this.m_txtCulture.m_dtbDataSourse = null;
			this.m_txtCulture.m_intDelayTime = 300;
			this.m_txtCulture.m_intPageRows = 5;
			this.m_txtCulture.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Default;
			this.m_txtCulture.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtCulture.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
			this.m_txtCulture.m_strSaveField = "dictseqid_chr";
			this.m_txtCulture.m_strShowField = "dictname_vchr";
			this.m_txtCulture.m_strSQL = null;
			this.m_txtCulture.Name = "m_txtCulture";
			this.m_txtCulture.Size = new System.Drawing.Size(100, 23);
			this.m_txtCulture.TabIndex = 21;
			this.m_txtCulture.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCulture_GetListDataSource);
			// 
			// m_txtListVillage
			// 
			this.m_txtListVillage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtListVillage.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtListVillage.Location = new System.Drawing.Point(513, 95);
			this.m_txtListVillage.m_blnFocuseShow = true;
			this.m_txtListVillage.m_blnIsReGetData = false;
			this.m_txtListVillage.m_blnPagination = false;
			this.m_txtListVillage.m_BlnSendTabSelectOK = true;
			this.m_txtListVillage.m_dtbDataSourse = null;
			this.m_txtListVillage.m_intDelayTime = 300;
			this.m_txtListVillage.m_intPageRows = 10;
			this.m_txtListVillage.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
			this.m_txtListVillage.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtListVillage.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "DICTNAME_VCHR"};
			this.m_txtListVillage.m_strSaveField = "dictseqid_chr";
			this.m_txtListVillage.m_strShowField = "DICTNAME_VCHR";
			this.m_txtListVillage.m_strSQL = null;
			this.m_txtListVillage.MaxLength = 20;
			this.m_txtListVillage.Name = "m_txtListVillage";
			this.m_txtListVillage.Size = new System.Drawing.Size(67, 23);
			this.m_txtListVillage.TabIndex = 27;
			// 
			// m_txtListTown
			// 
			this.m_txtListTown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtListTown.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtListTown.Location = new System.Drawing.Point(365, 95);
			this.m_txtListTown.m_blnFocuseShow = true;
			this.m_txtListTown.m_blnIsReGetData = false;
			this.m_txtListTown.m_blnPagination = false;
			this.m_txtListTown.m_BlnSendTabSelectOK = true;
			this.m_txtListTown.m_dtbDataSourse = null;
			this.m_txtListTown.m_intDelayTime = 300;
			this.m_txtListTown.m_intPageRows = 10;
			this.m_txtListTown.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
			this.m_txtListTown.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtListTown.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "DICTNAME_VCHR"};
			this.m_txtListTown.m_strSaveField = "dictseqid_chr";
			this.m_txtListTown.m_strShowField = "DICTNAME_VCHR";
			this.m_txtListTown.m_strSQL = null;
			this.m_txtListTown.MaxLength = 20;
			this.m_txtListTown.Name = "m_txtListTown";
			this.m_txtListTown.Size = new System.Drawing.Size(67, 23);
			this.m_txtListTown.TabIndex = 26;
			// 
			// m_txtListCounty
			// 
			this.m_txtListCounty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtListCounty.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtListCounty.Location = new System.Drawing.Point(251, 95);
			this.m_txtListCounty.m_blnFocuseShow = true;
			this.m_txtListCounty.m_blnIsReGetData = false;
			this.m_txtListCounty.m_blnPagination = false;
			this.m_txtListCounty.m_BlnSendTabSelectOK = true;
			this.m_txtListCounty.m_dtbDataSourse = null;
			this.m_txtListCounty.m_intDelayTime = 300;
			this.m_txtListCounty.m_intPageRows = 10;
			this.m_txtListCounty.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
			this.m_txtListCounty.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtListCounty.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "DICTNAME_VCHR"};
			this.m_txtListCounty.m_strSaveField = "dictseqid_chr";
			this.m_txtListCounty.m_strShowField = "DICTNAME_VCHR";
			this.m_txtListCounty.m_strSQL = null;
			this.m_txtListCounty.MaxLength = 20;
			this.m_txtListCounty.Name = "m_txtListCounty";
			this.m_txtListCounty.Size = new System.Drawing.Size(67, 23);
			this.m_txtListCounty.TabIndex = 25;
			// 
			// m_txtListCity
			// 
			this.m_txtListCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtListCity.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtListCity.Location = new System.Drawing.Point(162, 95);
			this.m_txtListCity.m_blnFocuseShow = true;
			this.m_txtListCity.m_blnIsReGetData = false;
			this.m_txtListCity.m_blnPagination = false;
			this.m_txtListCity.m_BlnSendTabSelectOK = true;
			this.m_txtListCity.m_dtbDataSourse = null;
			this.m_txtListCity.m_intDelayTime = 300;
			this.m_txtListCity.m_intPageRows = 10;
			this.m_txtListCity.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
			this.m_txtListCity.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtListCity.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "DICTNAME_VCHR"};
			this.m_txtListCity.m_strSaveField = "dictseqid_chr";
			this.m_txtListCity.m_strShowField = "DICTNAME_VCHR";
			this.m_txtListCity.m_strSQL = null;
			this.m_txtListCity.MaxLength = 20;
			this.m_txtListCity.Name = "m_txtListCity";
			this.m_txtListCity.Size = new System.Drawing.Size(67, 23);
			this.m_txtListCity.TabIndex = 24;
			// 
			// m_txtListProvince
			// 
			this.m_txtListProvince.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtListProvince.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtListProvince.Location = new System.Drawing.Point(76, 95);
			this.m_txtListProvince.m_blnFocuseShow = true;
			this.m_txtListProvince.m_blnIsReGetData = false;
			this.m_txtListProvince.m_blnPagination = false;
			this.m_txtListProvince.m_BlnSendTabSelectOK = true;
			this.m_txtListProvince.m_dtbDataSourse = null;
			this.m_txtListProvince.m_intDelayTime = 300;
			this.m_txtListProvince.m_intPageRows = 10;
			this.m_txtListProvince.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Default;
			this.m_txtListProvince.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtListProvince.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "DICTNAME_VCHR"};
			this.m_txtListProvince.m_strSaveField = "dictseqid_chr";
			this.m_txtListProvince.m_strShowField = "DICTNAME_VCHR";
			this.m_txtListProvince.m_strSQL = null;
			this.m_txtListProvince.MaxLength = 20;
			this.m_txtListProvince.Name = "m_txtListProvince";
			this.m_txtListProvince.Size = new System.Drawing.Size(67, 23);
			this.m_txtListProvince.TabIndex = 23;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(665, 100);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(63, 14);
			this.label26.TabIndex = 232;
			this.label26.Text = "(门牌号)";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(580, 100);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(21, 14);
			this.label27.TabIndex = 228;
			this.label27.Text = "村";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(432, 100);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(84, 14);
			this.label28.TabIndex = 227;
			this.label28.Text = "乡(镇,街道)";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(320, 100);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(49, 14);
			this.label29.TabIndex = 226;
			this.label29.Text = "县(区)";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(231, 100);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(21, 14);
			this.label30.TabIndex = 231;
			this.label30.Text = "市";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(143, 100);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(21, 14);
			this.label31.TabIndex = 230;
			this.label31.Text = "省";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(10, 100);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(56, 14);
			this.label32.TabIndex = 22;
			this.label32.Text = "现住址:";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(602, 95);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(65, 23);
			this.textBox1.TabIndex = 28;
			// 
			// m_txtlsvSex
			// 
			this.m_txtlsvSex.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtlsvSex.Location = new System.Drawing.Point(165, 64);
			this.m_txtlsvSex.m_blnFocuseShow = true;
			this.m_txtlsvSex.m_blnIsReGetData = false;
			this.m_txtlsvSex.m_blnPagination = false;
			this.m_txtlsvSex.m_BlnSendTabSelectOK = true;
			this.m_txtlsvSex.m_dtbDataSourse = null;
			this.m_txtlsvSex.m_intDelayTime = 300;
			this.m_txtlsvSex.m_intPageRows = 5;
			this.m_txtlsvSex.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Default;
			this.m_txtlsvSex.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtlsvSex.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
			this.m_txtlsvSex.m_strSaveField = "dictseqid_chr";
			this.m_txtlsvSex.m_strShowField = "dictname_vchr";
			this.m_txtlsvSex.m_strSQL = null;
			this.m_txtlsvSex.Name = "m_txtlsvSex";
			this.m_txtlsvSex.Size = new System.Drawing.Size(64, 23);
			this.m_txtlsvSex.TabIndex = 15;
			this.m_txtlsvSex.TextChanged += new System.EventHandler(this.txtListView4_TextChanged);
			// 
			// m_txtlsvNation
			// 
			this.m_txtlsvNation.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtlsvNation.Location = new System.Drawing.Point(275, 63);
			this.m_txtlsvNation.m_blnFocuseShow = true;
			this.m_txtlsvNation.m_blnIsReGetData = false;
			this.m_txtlsvNation.m_blnPagination = false;
			this.m_txtlsvNation.m_BlnSendTabSelectOK = true;
			this.m_txtlsvNation.m_dtbDataSourse = null;
			this.m_txtlsvNation.m_intDelayTime = 300;
			this.m_txtlsvNation.m_intPageRows = 5;
			this.m_txtlsvNation.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Default;
			this.m_txtlsvNation.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtlsvNation.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
			this.m_txtlsvNation.m_strSaveField = "dictseqid_chr";
			this.m_txtlsvNation.m_strShowField = "dictname_vchr";
			this.m_txtlsvNation.m_strSQL = null;
			this.m_txtlsvNation.Name = "m_txtlsvNation";
			this.m_txtlsvNation.Size = new System.Drawing.Size(64, 23);
			this.m_txtlsvNation.TabIndex = 17;
			// 
			// m_txtlsvWork
			// 
			this.m_txtlsvWork.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtlsvWork.Location = new System.Drawing.Point(312, 130);
			this.m_txtlsvWork.m_blnFocuseShow = true;
			this.m_txtlsvWork.m_blnIsReGetData = false;
			this.m_txtlsvWork.m_blnPagination = false;
			this.m_txtlsvWork.m_BlnSendTabSelectOK = true;
			this.m_txtlsvWork.m_dtbDataSourse = null;
			this.m_txtlsvWork.m_intDelayTime = 300;
			this.m_txtlsvWork.m_intPageRows = 5;
			this.m_txtlsvWork.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Default;
			this.m_txtlsvWork.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtlsvWork.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
			this.m_txtlsvWork.m_strSaveField = "dictseqid_chr";
			this.m_txtlsvWork.m_strShowField = "dictname_vchr";
			this.m_txtlsvWork.m_strSQL = null;
			this.m_txtlsvWork.Name = "m_txtlsvWork";
			this.m_txtlsvWork.Size = new System.Drawing.Size(64, 23);
			this.m_txtlsvWork.TabIndex = 31;
			// 
			// m_txtReportDoc
			// 
			this.m_txtReportDoc.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Fuzzy;
			this.m_txtReportDoc.Location = new System.Drawing.Point(382, 263);
			this.m_txtReportDoc.m_blnFocuseShow = true;
			this.m_txtReportDoc.m_blnIsReGetData = false;
			this.m_txtReportDoc.m_blnPagination = false;
			this.m_txtReportDoc.m_BlnSendTabSelectOK = true;
			this.m_txtReportDoc.m_dtbDataSourse = null;
			this.m_txtReportDoc.m_intDelayTime = 300;
			this.m_txtReportDoc.m_intPageRows = 5;
			this.m_txtReportDoc.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Default;
			this.m_txtReportDoc.m_listViewSize = new System.Drawing.Point(200, 100);
			this.m_txtReportDoc.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "lastname_vchr"};
			this.m_txtReportDoc.m_strSaveField = "dictseqid_chr";
			this.m_txtReportDoc.m_strShowField = "dictname_vchr";
			this.m_txtReportDoc.m_strSQL = null;
			this.m_txtReportDoc.Name = "m_txtReportDoc";
			this.m_txtReportDoc.Size = new System.Drawing.Size(134, 23);
			this.m_txtReportDoc.TabIndex = 39;
			// 
			// m_cmdSave
			// 
			this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_cmdSave.Location = new System.Drawing.Point(500, 474);
			this.m_cmdSave.Name = "m_cmdSave";
			this.m_cmdSave.Size = new System.Drawing.Size(56, 34);
			this.m_cmdSave.TabIndex = 44;
			this.m_cmdSave.Text = "保存";
			this.m_cmdSave.UseVisualStyleBackColor = true;
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(513, 295);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(140, 23);
			this.dateTimePicker1.TabIndex = 41;
			// 
			// frmChronicDiseasesReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
			this.ClientSize = new System.Drawing.Size(766, 510);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.m_cmdSave);
			this.Controls.Add(this.m_txtReportDoc);
			this.Controls.Add(this.m_txtlsvWork);
			this.Controls.Add(this.m_txtlsvNation);
			this.Controls.Add(this.m_txtlsvSex);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.m_txtListVillage);
			this.Controls.Add(this.m_txtListTown);
			this.Controls.Add(this.m_txtListCounty);
			this.Controls.Add(this.m_txtListCity);
			this.Controls.Add(this.m_txtListProvince);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.label30);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.label32);
			this.Controls.Add(this.m_txtCulture);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.ctlMaskedDateTimePicker_EnterKeyAsTab3);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.textBox15);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.m_dtpDeathDate);
			this.Controls.Add(this.m_txtDeathReason);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.m_dtpDiagnoseDat);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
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
			this.Controls.Add(this.m_txtname);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.m_txtIdentity);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.m_inthjalririaid);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.m_txtPatientclinic);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.m_txtnuber);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.m_rdbDeath);
			this.Controls.Add(this.m_rdbCorrect);
			this.Controls.Add(this.m_rdbComeDisease);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmChronicDiseasesReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "慢性非传染性疾病监测报告";
			this.Load += new System.EventHandler(this.frmChronicDiseasesReport_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton m_rdbComeDisease;
		private System.Windows.Forms.RadioButton m_rdbCorrect;
		private System.Windows.Forms.RadioButton m_rdbDeath;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox m_txtnuber;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox m_txtPatientclinic;
		private System.Windows.Forms.TextBox m_inthjalririaid;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox m_txtIdentity;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox m_txtname;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpBorndDat;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox m_txtYoubian;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox m_txtphone;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox m_txtWorkAdress;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox m_chkLung;
		private System.Windows.Forms.CheckBox m_chkimmunity;
		private System.Windows.Forms.CheckBox m_chkXxian;
		private System.Windows.Forms.CheckBox m_chkPhysicalexamination;
		private System.Windows.Forms.CheckBox m_chkParticular;
		private System.Windows.Forms.CheckBox m_chkpathologyyuan;
		private System.Windows.Forms.CheckBox m_chkAutyes;
		private System.Windows.Forms.CheckBox m_chkSell;
		private System.Windows.Forms.CheckBox m_chkpathologyji;
		private System.Windows.Forms.CheckBox m_chkAutno;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox m_chkTown;
		private System.Windows.Forms.CheckBox m_chkcounty;
		private System.Windows.Forms.CheckBox m_chkcity;
		private System.Windows.Forms.CheckBox m_chkProvince;
		private System.Windows.Forms.Label label16;
		private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDiagnoseDat;
		private System.Windows.Forms.TextBox m_txtDeathReason;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDeathDate;
		private System.Windows.Forms.TextBox textBox15;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab ctlMaskedDateTimePicker_EnterKeyAsTab3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label23;
		private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpOldDiagnoseDat;
		private System.Windows.Forms.TextBox m_txtOldDiagnose;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.GroupBox groupBox4;
		private jalmeDor.Ehr.Control.txtListView m_txtCulture;
		private jalmeDor.Ehr.Control.txtListView m_txtlsvDiagnose;
		private System.Windows.Forms.Label label25;
		private jalmeDor.Ehr.Control.txtListView m_txtlsvEntity;
		private System.Windows.Forms.Label label24;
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
		private jalmeDor.Ehr.Control.txtListView txtListView3;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBox1;
		private jalmeDor.Ehr.Control.txtListView m_txtlsvSex;
		private jalmeDor.Ehr.Control.txtListView m_txtlsvNation;
		private jalmeDor.Ehr.Control.txtListView m_txtlsvWork;
		private jalmeDor.Ehr.Control.txtListView m_txtReportDoc;
		private System.Windows.Forms.Button m_cmdSave;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
    }
}
