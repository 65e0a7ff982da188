namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    partial class frmInfectionRecord
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem e = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem i = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem k = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem m = new System.Windows.Forms.ListViewItem("");
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.InfRecordTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labQinMiJieChuZheYouWu = new System.Windows.Forms.Label();
            this.cboQinMiJieChuZheYouWu = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_rdbRevisalReport = new System.Windows.Forms.RadioButton();
            this.m_rdbFirstReport = new System.Windows.Forms.RadioButton();
            this.txtTown = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtRealAge = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtCardNo = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtRemark = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtListDocSign = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtDocPhoneNo = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtReporder = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtUntread = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtRevisal = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtListDoorplate = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtListVillage = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtWorkPlace = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtPhoneNumber = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtIDCardNo = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtParentName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtPatientName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.chkDeath = new System.Windows.Forms.CheckBox();
            this.panelAddress = new System.Windows.Forms.Panel();
            this.m_rdbForeign = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdbGAT = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdbOtherProvince = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_txtOtherCity = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdbOtherTowm = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdbNative = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.m_rdbAgeDay = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdbAgeMonth = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_ListICD10 = new System.Windows.Forms.ComboBox();
            this.txtICD10 = new System.Windows.Forms.Label();
            this.txtArea = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtCity = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtProvince = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.labRemark = new System.Windows.Forms.Label();
            this.m_dtpPaddedDat = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.labPaddedDat = new System.Windows.Forms.Label();
            this.labDocSign = new System.Windows.Forms.Label();
            this.labDocPhoneNo = new System.Windows.Forms.Label();
            this.labReporder = new System.Windows.Forms.Label();
            this.labUntread = new System.Windows.Forms.Label();
            this.labRevisal = new System.Windows.Forms.Label();
            this.m_txtListInfect = new System.Windows.Forms.ComboBox();
            this.m_txtListInfection = new System.Windows.Forms.ComboBox();
            this.m_txtListInfectionType = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.labnfectionType = new System.Windows.Forms.Label();
            this.m_dtpDeathDat = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.m_dtpDiagnoseDat = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.labDeathDat = new System.Windows.Forms.Label();
            this.labDiagnoseDat = new System.Windows.Forms.Label();
            this.m_dtpTakenbadDat = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.labTakenbadDat2 = new System.Windows.Forms.Label();
            this.labTakenbadDat = new System.Windows.Forms.Label();
            this.cboIllType2 = new System.Windows.Forms.ComboBox();
            this.labType2 = new System.Windows.Forms.Label();
            this.panelInfType = new System.Windows.Forms.Panel();
            this.m_chkSchlep = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_chkLab = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_chkClinic = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_chkDoubt = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.labType = new System.Windows.Forms.Label();
            this.m_txtListCareer = new System.Windows.Forms.ComboBox();
            this.labCareer = new System.Windows.Forms.Label();
            this.labDoorplate2 = new System.Windows.Forms.Label();
            this.labDoorplate1 = new System.Windows.Forms.Label();
            this.labVillage = new System.Windows.Forms.Label();
            this.labTown = new System.Windows.Forms.Label();
            this.labCity = new System.Windows.Forms.Label();
            this.labProvince = new System.Windows.Forms.Label();
            this.labAddress = new System.Windows.Forms.Label();
            this.labWorkPlace = new System.Windows.Forms.Label();
            this.labPhoneNumber = new System.Windows.Forms.Label();
            this.m_rdbAgeYear = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.labRealAge = new System.Windows.Forms.Label();
            this.labRegisterDate = new System.Windows.Forms.Label();
            this.m_dtpBirthDat = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.m_txtListSex = new System.Windows.Forms.ComboBox();
            this.labSex = new System.Windows.Forms.Label();
            this.labIDCardNo = new System.Windows.Forms.Label();
            this.labParentName = new System.Windows.Forms.Label();
            this.labPatientName = new System.Windows.Forms.Label();
            this.labReport = new System.Windows.Forms.Label();
            this.labCardNo = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtQRYXDW = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.dgvJCYXRQ = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEthnicityQT = new jalmeDor.Base.Control.UCTextBoxEx();
            this.chkEthnicityQT = new System.Windows.Forms.CheckBox();
            this.chkEthnicity = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboMaritalStatus = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtJCYBLYQT = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.cboJCYBLY = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboxingbingshi = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTongXingXXWRS = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtFeiHunXXWRS = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtGongYongZhuSheQiRS = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtJieChuFangShiQT = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtGranRanTuJinQT = new jalmeDor.Base.Control.UCTextBoxEx();
            this.cboShiYanShiJieGuo = new System.Windows.Forms.ComboBox();
            this.cboShengFenvelioDaoShaYan = new System.Windows.Forms.ComboBox();
            this.cboGranRanTuJin = new System.Windows.Forms.ComboBox();
            this.cboJieChuFangShi = new System.Windows.Forms.ComboBox();
            this.labJieChuFangShi = new System.Windows.Forms.Label();
            this.labShiYanShiJieGuo = new System.Windows.Forms.Label();
            this.labShengFenvelioDaoShaYan = new System.Windows.Forms.Label();
            this.labTongXingXXWRS = new System.Windows.Forms.Label();
            this.labFeiHunXXWRS = new System.Windows.Forms.Label();
            this.labGongYongZhuSheQiRS = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.labGranRanTuJinQT = new System.Windows.Forms.Label();
            this.labcboGranRanTuJin = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtALT = new jalmeDor.Base.Control.UCTextBoxEx();
            this.chkYGZhengZhuangWu = new System.Windows.Forms.CheckBox();
            this.cboHBsAgYinZhuan = new System.Windows.Forms.ComboBox();
            this.cboGanChuanJieGuo = new System.Windows.Forms.ComboBox();
            this.cboHBcIgM1JieGuo = new System.Windows.Forms.ComboBox();
            this.dgvYiGanTZSJ = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.cboHBsAgYangXingShiJian = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.labALT = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.labHBsAgYinZhuan = new System.Windows.Forms.Label();
            this.labGanChuanJieGuo = new System.Windows.Forms.Label();
            this.labHBcIgM1JieGuo = new System.Windows.Forms.Label();
            this.labHBsAgYangXingShiJian = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtShuRuDiQT = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtNCt = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtORFlabCt = new jalmeDor.Base.Control.UCTextBoxEx();
            this.cboLinChuangYanZhongChengDu = new System.Windows.Forms.ComboBox();
            this.cboGuoJi = new System.Windows.Forms.ComboBox();
            this.cboShuRuBingLiLeiXing = new System.Windows.Forms.ComboBox();
            this.txtXinGuanBeiZhu = new jalmeDor.Base.Control.ctlRichTextBox();
            this.cboShouFenvelioJiGou = new System.Windows.Forms.ComboBox();
            this.cboShouFenvelioZhuangTai = new System.Windows.Forms.ComboBox();
            this.labShuRuDiQT = new System.Windows.Forms.Label();
            this.labXinGuanBeiZhu = new System.Windows.Forms.Label();
            this.labGuoJi = new System.Windows.Forms.Label();
            this.labNCt = new System.Windows.Forms.Label();
            this.labORFlabCt = new System.Windows.Forms.Label();
            this.labShuRuBingLiLeiXing = new System.Windows.Forms.Label();
            this.labLinChuangYanZhongChengDu = new System.Windows.Forms.Label();
            this.labShouFenvelioJiGou = new System.Windows.Forms.Label();
            this.labShouFenvelioZhuangTai = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.chkZZN = new System.Windows.Forms.CheckBox();
            this.chkZZY = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtQTCDBD = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label10 = new System.Windows.Forms.Label();
            this.cboSZKBSYSJG = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPrint = new jalmeDor.Base.Control.UCButtonEx();
            this.btnSave = new jalmeDor.Base.Control.UCButtonEx();
            this.btReturn = new jalmeDor.Base.Control.UCButtonEx();
            this.label12 = new System.Windows.Forms.Label();
            this.cboEducation = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.InfRecordTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelAddress.SuspendLayout();
            this.panelInfType.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 33);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(806, 619);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.InfRecordTabControl);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(806, 565);
            this.panel3.TabIndex = 3;
            // 
            // InfRecordTabControl
            // 
            this.InfRecordTabControl.Controls.Add(this.tabPage1);
            this.InfRecordTabControl.Controls.Add(this.tabPage2);
            this.InfRecordTabControl.Controls.Add(this.tabPage3);
            this.InfRecordTabControl.Controls.Add(this.tabPage4);
            this.InfRecordTabControl.Controls.Add(this.tabPage5);
            this.InfRecordTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfRecordTabControl.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.InfRecordTabControl.ItemSize = new System.Drawing.Size(150, 25);
            this.InfRecordTabControl.Location = new System.Drawing.Point(0, 0);
            this.InfRecordTabControl.Margin = new System.Windows.Forms.Padding(2);
            this.InfRecordTabControl.Name = "InfRecordTabControl";
            this.InfRecordTabControl.SelectedIndex = 0;
            this.InfRecordTabControl.Size = new System.Drawing.Size(806, 565);
            this.InfRecordTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.InfRecordTabControl.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.labQinMiJieChuZheYouWu);
            this.tabPage1.Controls.Add(this.cboQinMiJieChuZheYouWu);
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.txtTown);
            this.tabPage1.Controls.Add(this.m_txtRealAge);
            this.tabPage1.Controls.Add(this.m_txtCardNo);
            this.tabPage1.Controls.Add(this.m_txtRemark);
            this.tabPage1.Controls.Add(this.m_txtListDocSign);
            this.tabPage1.Controls.Add(this.m_txtDocPhoneNo);
            this.tabPage1.Controls.Add(this.m_txtReporder);
            this.tabPage1.Controls.Add(this.m_txtUntread);
            this.tabPage1.Controls.Add(this.m_txtRevisal);
            this.tabPage1.Controls.Add(this.m_txtListDoorplate);
            this.tabPage1.Controls.Add(this.m_txtListVillage);
            this.tabPage1.Controls.Add(this.m_txtWorkPlace);
            this.tabPage1.Controls.Add(this.m_txtPhoneNumber);
            this.tabPage1.Controls.Add(this.m_txtIDCardNo);
            this.tabPage1.Controls.Add(this.m_txtParentName);
            this.tabPage1.Controls.Add(this.m_txtPatientName);
            this.tabPage1.Controls.Add(this.chkDeath);
            this.tabPage1.Controls.Add(this.panelAddress);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.m_rdbAgeDay);
            this.tabPage1.Controls.Add(this.m_rdbAgeMonth);
            this.tabPage1.Controls.Add(this.m_ListICD10);
            this.tabPage1.Controls.Add(this.txtICD10);
            this.tabPage1.Controls.Add(this.txtArea);
            this.tabPage1.Controls.Add(this.txtCity);
            this.tabPage1.Controls.Add(this.txtProvince);
            this.tabPage1.Controls.Add(this.labRemark);
            this.tabPage1.Controls.Add(this.m_dtpPaddedDat);
            this.tabPage1.Controls.Add(this.labPaddedDat);
            this.tabPage1.Controls.Add(this.labDocSign);
            this.tabPage1.Controls.Add(this.labDocPhoneNo);
            this.tabPage1.Controls.Add(this.labReporder);
            this.tabPage1.Controls.Add(this.labUntread);
            this.tabPage1.Controls.Add(this.labRevisal);
            this.tabPage1.Controls.Add(this.m_txtListInfect);
            this.tabPage1.Controls.Add(this.m_txtListInfection);
            this.tabPage1.Controls.Add(this.m_txtListInfectionType);
            this.tabPage1.Controls.Add(this.label35);
            this.tabPage1.Controls.Add(this.label34);
            this.tabPage1.Controls.Add(this.labnfectionType);
            this.tabPage1.Controls.Add(this.m_dtpDeathDat);
            this.tabPage1.Controls.Add(this.m_dtpDiagnoseDat);
            this.tabPage1.Controls.Add(this.labDeathDat);
            this.tabPage1.Controls.Add(this.labDiagnoseDat);
            this.tabPage1.Controls.Add(this.m_dtpTakenbadDat);
            this.tabPage1.Controls.Add(this.labTakenbadDat2);
            this.tabPage1.Controls.Add(this.labTakenbadDat);
            this.tabPage1.Controls.Add(this.cboIllType2);
            this.tabPage1.Controls.Add(this.labType2);
            this.tabPage1.Controls.Add(this.panelInfType);
            this.tabPage1.Controls.Add(this.labType);
            this.tabPage1.Controls.Add(this.m_txtListCareer);
            this.tabPage1.Controls.Add(this.labCareer);
            this.tabPage1.Controls.Add(this.labDoorplate2);
            this.tabPage1.Controls.Add(this.labDoorplate1);
            this.tabPage1.Controls.Add(this.labVillage);
            this.tabPage1.Controls.Add(this.labTown);
            this.tabPage1.Controls.Add(this.labCity);
            this.tabPage1.Controls.Add(this.labProvince);
            this.tabPage1.Controls.Add(this.labAddress);
            this.tabPage1.Controls.Add(this.labWorkPlace);
            this.tabPage1.Controls.Add(this.labPhoneNumber);
            this.tabPage1.Controls.Add(this.m_rdbAgeYear);
            this.tabPage1.Controls.Add(this.labRealAge);
            this.tabPage1.Controls.Add(this.labRegisterDate);
            this.tabPage1.Controls.Add(this.m_dtpBirthDat);
            this.tabPage1.Controls.Add(this.m_txtListSex);
            this.tabPage1.Controls.Add(this.labSex);
            this.tabPage1.Controls.Add(this.labIDCardNo);
            this.tabPage1.Controls.Add(this.labParentName);
            this.tabPage1.Controls.Add(this.labPatientName);
            this.tabPage1.Controls.Add(this.labReport);
            this.tabPage1.Controls.Add(this.labCardNo);
            this.tabPage1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(798, 532);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "传染病主页";
            // 
            // labQinMiJieChuZheYouWu
            // 
            this.labQinMiJieChuZheYouWu.AutoSize = true;
            this.labQinMiJieChuZheYouWu.Location = new System.Drawing.Point(313, 281);
            this.labQinMiJieChuZheYouWu.Name = "labQinMiJieChuZheYouWu";
            this.labQinMiJieChuZheYouWu.Size = new System.Drawing.Size(163, 20);
            this.labQinMiJieChuZheYouWu.TabIndex = 560;
            this.labQinMiJieChuZheYouWu.Text = "亲密接触者有无同症状：";
            // 
            // cboQinMiJieChuZheYouWu
            // 
            this.cboQinMiJieChuZheYouWu.DropDownHeight = 150;
            this.cboQinMiJieChuZheYouWu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQinMiJieChuZheYouWu.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboQinMiJieChuZheYouWu.FormattingEnabled = true;
            this.cboQinMiJieChuZheYouWu.IntegralHeight = false;
            this.cboQinMiJieChuZheYouWu.Location = new System.Drawing.Point(482, 278);
            this.cboQinMiJieChuZheYouWu.Name = "cboQinMiJieChuZheYouWu";
            this.cboQinMiJieChuZheYouWu.Size = new System.Drawing.Size(177, 27);
            this.cboQinMiJieChuZheYouWu.TabIndex = 559;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.m_rdbRevisalReport);
            this.panel4.Controls.Add(this.m_rdbFirstReport);
            this.panel4.Location = new System.Drawing.Point(503, 19);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(218, 25);
            this.panel4.TabIndex = 558;
            // 
            // m_rdbRevisalReport
            // 
            this.m_rdbRevisalReport.AutoSize = true;
            this.m_rdbRevisalReport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_rdbRevisalReport.Location = new System.Drawing.Point(109, 0);
            this.m_rdbRevisalReport.Name = "m_rdbRevisalReport";
            this.m_rdbRevisalReport.Size = new System.Drawing.Size(83, 24);
            this.m_rdbRevisalReport.TabIndex = 461;
            this.m_rdbRevisalReport.Text = "订正报告";
            this.m_rdbRevisalReport.UseVisualStyleBackColor = true;
            // 
            // m_rdbFirstReport
            // 
            this.m_rdbFirstReport.AutoSize = true;
            this.m_rdbFirstReport.Checked = true;
            this.m_rdbFirstReport.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbFirstReport.Location = new System.Drawing.Point(14, 1);
            this.m_rdbFirstReport.Name = "m_rdbFirstReport";
            this.m_rdbFirstReport.Size = new System.Drawing.Size(79, 23);
            this.m_rdbFirstReport.TabIndex = 460;
            this.m_rdbFirstReport.TabStop = true;
            this.m_rdbFirstReport.Text = "初次报告";
            this.m_rdbFirstReport.UseVisualStyleBackColor = true;
            // 
            // txtTown
            // 
            this.txtTown.blEmptyDefaultString = true;
            this.txtTown.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtTown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTown.BorderWidth = 1;
            this.txtTown.DisplayMember = "";
            this.txtTown.EmptyTextTip = null;
            this.txtTown.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTown.IsEnterShow = true;
            this.txtTown.IsNullReturn = false;
            this.txtTown.Location = new System.Drawing.Point(421, 247);
            this.txtTown.m_objTag = e;
            this.txtTown.Name = "txtTown";
            this.txtTown.ReadOnly = true;
            this.txtTown.SelectedValue = "";
            this.txtTown.Size = new System.Drawing.Size(82, 25);
            this.txtTown.TabIndex = 557;
            this.txtTown.Tag = e;
            // 
            // m_txtRealAge
            // 
            this.m_txtRealAge.BackColor = System.Drawing.Color.White;
            this.m_txtRealAge.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtRealAge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtRealAge.BorderWidth = 1;
            this.m_txtRealAge.EmptyTextTip = null;
            this.m_txtRealAge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRealAge.Location = new System.Drawing.Point(476, 163);
            this.m_txtRealAge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtRealAge.Name = "m_txtRealAge";
            this.m_txtRealAge.Size = new System.Drawing.Size(50, 23);
            this.m_txtRealAge.TabIndex = 556;
            // 
            // m_txtCardNo
            // 
            this.m_txtCardNo.BackColor = System.Drawing.Color.White;
            this.m_txtCardNo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtCardNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCardNo.BorderWidth = 1;
            this.m_txtCardNo.EmptyTextTip = null;
            this.m_txtCardNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtCardNo.Location = new System.Drawing.Point(101, 19);
            this.m_txtCardNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCardNo.Name = "m_txtCardNo";
            this.m_txtCardNo.Size = new System.Drawing.Size(205, 23);
            this.m_txtCardNo.TabIndex = 555;
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.BackColor = System.Drawing.Color.White;
            this.m_txtRemark.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtRemark.BorderWidth = 1;
            this.m_txtRemark.EmptyTextTip = null;
            this.m_txtRemark.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRemark.Location = new System.Drawing.Point(128, 561);
            this.m_txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.Size = new System.Drawing.Size(630, 23);
            this.m_txtRemark.TabIndex = 554;
            // 
            // m_txtListDocSign
            // 
            this.m_txtListDocSign.BackColor = System.Drawing.Color.White;
            this.m_txtListDocSign.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtListDocSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListDocSign.BorderWidth = 1;
            this.m_txtListDocSign.EmptyTextTip = null;
            this.m_txtListDocSign.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtListDocSign.Location = new System.Drawing.Point(128, 529);
            this.m_txtListDocSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListDocSign.Name = "m_txtListDocSign";
            this.m_txtListDocSign.Size = new System.Drawing.Size(270, 23);
            this.m_txtListDocSign.TabIndex = 553;
            // 
            // m_txtDocPhoneNo
            // 
            this.m_txtDocPhoneNo.BackColor = System.Drawing.Color.White;
            this.m_txtDocPhoneNo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtDocPhoneNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDocPhoneNo.BorderWidth = 1;
            this.m_txtDocPhoneNo.EmptyTextTip = null;
            this.m_txtDocPhoneNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDocPhoneNo.Location = new System.Drawing.Point(490, 499);
            this.m_txtDocPhoneNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDocPhoneNo.Name = "m_txtDocPhoneNo";
            this.m_txtDocPhoneNo.Size = new System.Drawing.Size(270, 23);
            this.m_txtDocPhoneNo.TabIndex = 552;
            // 
            // m_txtReporder
            // 
            this.m_txtReporder.BackColor = System.Drawing.Color.White;
            this.m_txtReporder.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtReporder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtReporder.BorderWidth = 1;
            this.m_txtReporder.EmptyTextTip = null;
            this.m_txtReporder.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtReporder.Location = new System.Drawing.Point(128, 499);
            this.m_txtReporder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtReporder.Name = "m_txtReporder";
            this.m_txtReporder.Size = new System.Drawing.Size(270, 23);
            this.m_txtReporder.TabIndex = 551;
            // 
            // m_txtUntread
            // 
            this.m_txtUntread.BackColor = System.Drawing.Color.White;
            this.m_txtUntread.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtUntread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtUntread.BorderWidth = 1;
            this.m_txtUntread.EmptyTextTip = null;
            this.m_txtUntread.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtUntread.Location = new System.Drawing.Point(490, 468);
            this.m_txtUntread.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtUntread.Name = "m_txtUntread";
            this.m_txtUntread.Size = new System.Drawing.Size(270, 23);
            this.m_txtUntread.TabIndex = 550;
            // 
            // m_txtRevisal
            // 
            this.m_txtRevisal.BackColor = System.Drawing.Color.White;
            this.m_txtRevisal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtRevisal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtRevisal.BorderWidth = 1;
            this.m_txtRevisal.EmptyTextTip = null;
            this.m_txtRevisal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRevisal.Location = new System.Drawing.Point(128, 468);
            this.m_txtRevisal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtRevisal.Name = "m_txtRevisal";
            this.m_txtRevisal.Size = new System.Drawing.Size(270, 23);
            this.m_txtRevisal.TabIndex = 549;
            // 
            // m_txtListDoorplate
            // 
            this.m_txtListDoorplate.BackColor = System.Drawing.Color.White;
            this.m_txtListDoorplate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtListDoorplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListDoorplate.BorderWidth = 1;
            this.m_txtListDoorplate.EmptyTextTip = null;
            this.m_txtListDoorplate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtListDoorplate.Location = new System.Drawing.Point(658, 250);
            this.m_txtListDoorplate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListDoorplate.Name = "m_txtListDoorplate";
            this.m_txtListDoorplate.Size = new System.Drawing.Size(55, 23);
            this.m_txtListDoorplate.TabIndex = 548;
            // 
            // m_txtListVillage
            // 
            this.m_txtListVillage.BackColor = System.Drawing.Color.White;
            this.m_txtListVillage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtListVillage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListVillage.BorderWidth = 1;
            this.m_txtListVillage.EmptyTextTip = null;
            this.m_txtListVillage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtListVillage.Location = new System.Drawing.Point(582, 250);
            this.m_txtListVillage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListVillage.Name = "m_txtListVillage";
            this.m_txtListVillage.Size = new System.Drawing.Size(55, 23);
            this.m_txtListVillage.TabIndex = 547;
            // 
            // m_txtWorkPlace
            // 
            this.m_txtWorkPlace.BackColor = System.Drawing.Color.White;
            this.m_txtWorkPlace.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtWorkPlace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtWorkPlace.BorderWidth = 1;
            this.m_txtWorkPlace.EmptyTextTip = null;
            this.m_txtWorkPlace.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtWorkPlace.Location = new System.Drawing.Point(410, 191);
            this.m_txtWorkPlace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtWorkPlace.Name = "m_txtWorkPlace";
            this.m_txtWorkPlace.Size = new System.Drawing.Size(317, 23);
            this.m_txtWorkPlace.TabIndex = 545;
            // 
            // m_txtPhoneNumber
            // 
            this.m_txtPhoneNumber.BackColor = System.Drawing.Color.White;
            this.m_txtPhoneNumber.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPhoneNumber.BorderWidth = 1;
            this.m_txtPhoneNumber.EmptyTextTip = null;
            this.m_txtPhoneNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPhoneNumber.Location = new System.Drawing.Point(128, 191);
            this.m_txtPhoneNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPhoneNumber.Name = "m_txtPhoneNumber";
            this.m_txtPhoneNumber.Size = new System.Drawing.Size(155, 23);
            this.m_txtPhoneNumber.TabIndex = 544;
            // 
            // m_txtIDCardNo
            // 
            this.m_txtIDCardNo.BackColor = System.Drawing.Color.White;
            this.m_txtIDCardNo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtIDCardNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtIDCardNo.BorderWidth = 1;
            this.m_txtIDCardNo.EmptyTextTip = null;
            this.m_txtIDCardNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtIDCardNo.Location = new System.Drawing.Point(128, 132);
            this.m_txtIDCardNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtIDCardNo.Name = "m_txtIDCardNo";
            this.m_txtIDCardNo.Size = new System.Drawing.Size(155, 23);
            this.m_txtIDCardNo.TabIndex = 543;
            // 
            // m_txtParentName
            // 
            this.m_txtParentName.BackColor = System.Drawing.Color.White;
            this.m_txtParentName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtParentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtParentName.BorderWidth = 1;
            this.m_txtParentName.EmptyTextTip = null;
            this.m_txtParentName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtParentName.Location = new System.Drawing.Point(411, 101);
            this.m_txtParentName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtParentName.Name = "m_txtParentName";
            this.m_txtParentName.Size = new System.Drawing.Size(155, 23);
            this.m_txtParentName.TabIndex = 542;
            // 
            // m_txtPatientName
            // 
            this.m_txtPatientName.BackColor = System.Drawing.Color.White;
            this.m_txtPatientName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtPatientName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPatientName.BorderWidth = 1;
            this.m_txtPatientName.EmptyTextTip = null;
            this.m_txtPatientName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPatientName.Location = new System.Drawing.Point(128, 101);
            this.m_txtPatientName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPatientName.Name = "m_txtPatientName";
            this.m_txtPatientName.Size = new System.Drawing.Size(155, 23);
            this.m_txtPatientName.TabIndex = 541;
            // 
            // chkDeath
            // 
            this.chkDeath.AutoSize = true;
            this.chkDeath.Location = new System.Drawing.Point(375, 401);
            this.chkDeath.Name = "chkDeath";
            this.chkDeath.Size = new System.Drawing.Size(84, 24);
            this.chkDeath.TabIndex = 540;
            this.chkDeath.Text = "死亡病人";
            this.chkDeath.UseVisualStyleBackColor = true;
            this.chkDeath.CheckedChanged += new System.EventHandler(this.chkDeath_CheckedChanged);
            // 
            // panelAddress
            // 
            this.panelAddress.Controls.Add(this.m_rdbForeign);
            this.panelAddress.Controls.Add(this.m_rdbGAT);
            this.panelAddress.Controls.Add(this.m_rdbOtherProvince);
            this.panelAddress.Controls.Add(this.m_txtOtherCity);
            this.panelAddress.Controls.Add(this.m_rdbOtherTowm);
            this.panelAddress.Controls.Add(this.m_rdbNative);
            this.panelAddress.Location = new System.Drawing.Point(125, 219);
            this.panelAddress.Name = "panelAddress";
            this.panelAddress.Size = new System.Drawing.Size(585, 25);
            this.panelAddress.TabIndex = 538;
            // 
            // m_rdbForeign
            // 
            this.m_rdbForeign.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbForeign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbForeign.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_rdbForeign.Location = new System.Drawing.Point(456, 2);
            this.m_rdbForeign.Name = "m_rdbForeign";
            this.m_rdbForeign.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_rdbForeign.Size = new System.Drawing.Size(65, 24);
            this.m_rdbForeign.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_rdbForeign.TabIndex = 549;
            this.m_rdbForeign.Text = "外籍";
            this.m_rdbForeign.UseVisualStyleBackColor = false;
            // 
            // m_rdbGAT
            // 
            this.m_rdbGAT.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbGAT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGAT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_rdbGAT.Location = new System.Drawing.Point(379, 2);
            this.m_rdbGAT.Name = "m_rdbGAT";
            this.m_rdbGAT.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_rdbGAT.Size = new System.Drawing.Size(65, 24);
            this.m_rdbGAT.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_rdbGAT.TabIndex = 548;
            this.m_rdbGAT.Text = "港澳台";
            this.m_rdbGAT.UseVisualStyleBackColor = false;
            // 
            // m_rdbOtherProvince
            // 
            this.m_rdbOtherProvince.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbOtherProvince.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbOtherProvince.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_rdbOtherProvince.Location = new System.Drawing.Point(312, 2);
            this.m_rdbOtherProvince.Name = "m_rdbOtherProvince";
            this.m_rdbOtherProvince.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_rdbOtherProvince.Size = new System.Drawing.Size(65, 24);
            this.m_rdbOtherProvince.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_rdbOtherProvince.TabIndex = 547;
            this.m_rdbOtherProvince.Text = "外省";
            this.m_rdbOtherProvince.UseVisualStyleBackColor = false;
            // 
            // m_txtOtherCity
            // 
            this.m_txtOtherCity.BackColor = System.Drawing.Color.Transparent;
            this.m_txtOtherCity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_txtOtherCity.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtOtherCity.Location = new System.Drawing.Point(197, 1);
            this.m_txtOtherCity.Name = "m_txtOtherCity";
            this.m_txtOtherCity.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtOtherCity.Size = new System.Drawing.Size(110, 24);
            this.m_txtOtherCity.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_txtOtherCity.TabIndex = 546;
            this.m_txtOtherCity.Text = "本省其他地市";
            this.m_txtOtherCity.UseVisualStyleBackColor = false;
            // 
            // m_rdbOtherTowm
            // 
            this.m_rdbOtherTowm.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbOtherTowm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbOtherTowm.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_rdbOtherTowm.Location = new System.Drawing.Point(81, 1);
            this.m_rdbOtherTowm.Name = "m_rdbOtherTowm";
            this.m_rdbOtherTowm.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_rdbOtherTowm.Size = new System.Drawing.Size(110, 24);
            this.m_rdbOtherTowm.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_rdbOtherTowm.TabIndex = 545;
            this.m_rdbOtherTowm.Text = "本市其他县区";
            this.m_rdbOtherTowm.UseVisualStyleBackColor = false;
            // 
            // m_rdbNative
            // 
            this.m_rdbNative.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbNative.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbNative.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_rdbNative.Location = new System.Drawing.Point(5, 2);
            this.m_rdbNative.Name = "m_rdbNative";
            this.m_rdbNative.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_rdbNative.Size = new System.Drawing.Size(70, 24);
            this.m_rdbNative.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_rdbNative.TabIndex = 544;
            this.m_rdbNative.Text = "本县区";
            this.m_rdbNative.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(51, 221);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.TabIndex = 537;
            this.label1.Text = "*病人属于:";
            // 
            // m_rdbAgeDay
            // 
            this.m_rdbAgeDay.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbAgeDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbAgeDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_rdbAgeDay.Location = new System.Drawing.Point(698, 164);
            this.m_rdbAgeDay.Name = "m_rdbAgeDay";
            this.m_rdbAgeDay.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_rdbAgeDay.Size = new System.Drawing.Size(37, 24);
            this.m_rdbAgeDay.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_rdbAgeDay.TabIndex = 536;
            this.m_rdbAgeDay.Text = "天";
            this.m_rdbAgeDay.UseVisualStyleBackColor = false;
            // 
            // m_rdbAgeMonth
            // 
            this.m_rdbAgeMonth.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbAgeMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbAgeMonth.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_rdbAgeMonth.Location = new System.Drawing.Point(653, 164);
            this.m_rdbAgeMonth.Name = "m_rdbAgeMonth";
            this.m_rdbAgeMonth.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_rdbAgeMonth.Size = new System.Drawing.Size(37, 24);
            this.m_rdbAgeMonth.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_rdbAgeMonth.TabIndex = 535;
            this.m_rdbAgeMonth.Text = "月";
            this.m_rdbAgeMonth.UseVisualStyleBackColor = false;
            // 
            // m_ListICD10
            // 
            this.m_ListICD10.DropDownHeight = 180;
            this.m_ListICD10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ListICD10.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_ListICD10.FormattingEnabled = true;
            this.m_ListICD10.IntegralHeight = false;
            this.m_ListICD10.Location = new System.Drawing.Point(101, 49);
            this.m_ListICD10.Name = "m_ListICD10";
            this.m_ListICD10.Size = new System.Drawing.Size(205, 27);
            this.m_ListICD10.TabIndex = 533;
            // 
            // txtICD10
            // 
            this.txtICD10.AutoSize = true;
            this.txtICD10.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtICD10.Location = new System.Drawing.Point(24, 53);
            this.txtICD10.Name = "txtICD10";
            this.txtICD10.Size = new System.Drawing.Size(70, 20);
            this.txtICD10.TabIndex = 532;
            this.txtICD10.Text = "*ICD诊断:";
            this.txtICD10.Click += new System.EventHandler(this.txtICD10_Click);
            // 
            // txtArea
            // 
            this.txtArea.blEmptyDefaultString = true;
            this.txtArea.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtArea.BorderWidth = 1;
            this.txtArea.DisplayMember = "";
            this.txtArea.EmptyTextTip = null;
            this.txtArea.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtArea.IsEnterShow = true;
            this.txtArea.IsNullReturn = false;
            this.txtArea.Location = new System.Drawing.Point(307, 247);
            this.txtArea.m_objTag = i;
            this.txtArea.Name = "txtArea";
            this.txtArea.ReadOnly = true;
            this.txtArea.SelectedValue = "";
            this.txtArea.Size = new System.Drawing.Size(68, 25);
            this.txtArea.TabIndex = 529;
            this.txtArea.Tag = i;
            this.txtArea.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.txtArea_ItemSelectedChanged);
            // 
            // txtCity
            // 
            this.txtCity.blEmptyDefaultString = true;
            this.txtCity.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCity.BorderWidth = 1;
            this.txtCity.DisplayMember = "";
            this.txtCity.EmptyTextTip = null;
            this.txtCity.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCity.IsEnterShow = true;
            this.txtCity.IsNullReturn = false;
            this.txtCity.Location = new System.Drawing.Point(218, 247);
            this.txtCity.m_objTag = k;
            this.txtCity.Name = "txtCity";
            this.txtCity.ReadOnly = true;
            this.txtCity.SelectedValue = "";
            this.txtCity.Size = new System.Drawing.Size(68, 25);
            this.txtCity.TabIndex = 528;
            this.txtCity.Tag = k;
            this.txtCity.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.txtCity_ItemSelectedChanged);
            // 
            // txtProvince
            // 
            this.txtProvince.blEmptyDefaultString = true;
            this.txtProvince.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtProvince.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProvince.BorderWidth = 1;
            this.txtProvince.DisplayMember = "";
            this.txtProvince.EmptyTextTip = null;
            this.txtProvince.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProvince.IsEnterShow = true;
            this.txtProvince.IsNullReturn = false;
            this.txtProvince.Location = new System.Drawing.Point(128, 247);
            this.txtProvince.m_objTag = m;
            this.txtProvince.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtProvince.MaxLength = 60;
            this.txtProvince.Name = "txtProvince";
            this.txtProvince.ReadOnly = true;
            this.txtProvince.SelectedValue = "";
            this.txtProvince.Size = new System.Drawing.Size(68, 25);
            this.txtProvince.TabIndex = 527;
            this.txtProvince.Tag = m;
            this.txtProvince.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.txtProvince_ItemSelectedChanged);
            // 
            // labRemark
            // 
            this.labRemark.AutoSize = true;
            this.labRemark.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labRemark.Location = new System.Drawing.Point(85, 564);
            this.labRemark.Name = "labRemark";
            this.labRemark.Size = new System.Drawing.Size(40, 20);
            this.labRemark.TabIndex = 525;
            this.labRemark.Text = "备注:";
            // 
            // m_dtpPaddedDat
            // 
            this.m_dtpPaddedDat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dtpPaddedDat.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpPaddedDat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dtpPaddedDat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpPaddedDat.Location = new System.Drawing.Point(490, 527);
            this.m_dtpPaddedDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpPaddedDat.Name = "m_dtpPaddedDat";
            this.m_dtpPaddedDat.Size = new System.Drawing.Size(155, 25);
            this.m_dtpPaddedDat.TabIndex = 524;
            // 
            // labPaddedDat
            // 
            this.labPaddedDat.AutoSize = true;
            this.labPaddedDat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labPaddedDat.Location = new System.Drawing.Point(410, 532);
            this.labPaddedDat.Name = "labPaddedDat";
            this.labPaddedDat.Size = new System.Drawing.Size(74, 20);
            this.labPaddedDat.TabIndex = 521;
            this.labPaddedDat.Text = "*报告日期:";
            // 
            // labDocSign
            // 
            this.labDocSign.AutoSize = true;
            this.labDocSign.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labDocSign.Location = new System.Drawing.Point(51, 532);
            this.labDocSign.Name = "labDocSign";
            this.labDocSign.Size = new System.Drawing.Size(74, 20);
            this.labDocSign.TabIndex = 522;
            this.labDocSign.Text = "*报告医生:";
            // 
            // labDocPhoneNo
            // 
            this.labDocPhoneNo.AutoSize = true;
            this.labDocPhoneNo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labDocPhoneNo.Location = new System.Drawing.Point(416, 502);
            this.labDocPhoneNo.Name = "labDocPhoneNo";
            this.labDocPhoneNo.Size = new System.Drawing.Size(68, 20);
            this.labDocPhoneNo.TabIndex = 517;
            this.labDocPhoneNo.Text = "联系电话:";
            // 
            // labReporder
            // 
            this.labReporder.AutoSize = true;
            this.labReporder.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labReporder.Location = new System.Drawing.Point(57, 502);
            this.labReporder.Name = "labReporder";
            this.labReporder.Size = new System.Drawing.Size(68, 20);
            this.labReporder.TabIndex = 518;
            this.labReporder.Text = "报告单位:";
            // 
            // labUntread
            // 
            this.labUntread.AutoSize = true;
            this.labUntread.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labUntread.Location = new System.Drawing.Point(416, 471);
            this.labUntread.Name = "labUntread";
            this.labUntread.Size = new System.Drawing.Size(68, 20);
            this.labUntread.TabIndex = 513;
            this.labUntread.Text = "退卡原因:";
            // 
            // labRevisal
            // 
            this.labRevisal.AutoSize = true;
            this.labRevisal.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labRevisal.Location = new System.Drawing.Point(57, 471);
            this.labRevisal.Name = "labRevisal";
            this.labRevisal.Size = new System.Drawing.Size(68, 20);
            this.labRevisal.TabIndex = 514;
            this.labRevisal.Text = "订正病名:";
            // 
            // m_txtListInfect
            // 
            this.m_txtListInfect.DropDownHeight = 180;
            this.m_txtListInfect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_txtListInfect.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtListInfect.FormattingEnabled = true;
            this.m_txtListInfect.IntegralHeight = false;
            this.m_txtListInfect.Location = new System.Drawing.Point(499, 432);
            this.m_txtListInfect.Name = "m_txtListInfect";
            this.m_txtListInfect.Size = new System.Drawing.Size(155, 27);
            this.m_txtListInfect.TabIndex = 512;
            // 
            // m_txtListInfection
            // 
            this.m_txtListInfection.DropDownHeight = 180;
            this.m_txtListInfection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_txtListInfection.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtListInfection.FormattingEnabled = true;
            this.m_txtListInfection.IntegralHeight = false;
            this.m_txtListInfection.Location = new System.Drawing.Point(315, 432);
            this.m_txtListInfection.Name = "m_txtListInfection";
            this.m_txtListInfection.Size = new System.Drawing.Size(155, 27);
            this.m_txtListInfection.TabIndex = 511;
            this.m_txtListInfection.SelectedIndexChanged += new System.EventHandler(this.m_txtListInfection_SelectedIndexChanged);
            // 
            // m_txtListInfectionType
            // 
            this.m_txtListInfectionType.DropDownHeight = 180;
            this.m_txtListInfectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_txtListInfectionType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtListInfectionType.FormattingEnabled = true;
            this.m_txtListInfectionType.IntegralHeight = false;
            this.m_txtListInfectionType.Location = new System.Drawing.Point(128, 432);
            this.m_txtListInfectionType.Name = "m_txtListInfectionType";
            this.m_txtListInfectionType.Size = new System.Drawing.Size(155, 27);
            this.m_txtListInfectionType.TabIndex = 510;
            this.m_txtListInfectionType.SelectedIndexChanged += new System.EventHandler(this.m_txtListInfectionType_SelectedIndexChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label35.Location = new System.Drawing.Point(472, 434);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(29, 20);
            this.label35.TabIndex = 509;
            this.label35.Text = ">>";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label34.Location = new System.Drawing.Point(289, 434);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(29, 20);
            this.label34.TabIndex = 508;
            this.label34.Text = ">>";
            // 
            // labnfectionType
            // 
            this.labnfectionType.AutoSize = true;
            this.labnfectionType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labnfectionType.Location = new System.Drawing.Point(65, 439);
            this.labnfectionType.Name = "labnfectionType";
            this.labnfectionType.Size = new System.Drawing.Size(60, 20);
            this.labnfectionType.TabIndex = 507;
            this.labnfectionType.Text = "*传染病:";
            // 
            // m_dtpDeathDat
            // 
            this.m_dtpDeathDat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dtpDeathDat.CustomFormat = "yyyy年MM月dd日HH时mm分";
            this.m_dtpDeathDat.Enabled = false;
            this.m_dtpDeathDat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dtpDeathDat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpDeathDat.Location = new System.Drawing.Point(529, 398);
            this.m_dtpDeathDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpDeathDat.Name = "m_dtpDeathDat";
            this.m_dtpDeathDat.Size = new System.Drawing.Size(200, 25);
            this.m_dtpDeathDat.TabIndex = 506;
            // 
            // m_dtpDiagnoseDat
            // 
            this.m_dtpDiagnoseDat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dtpDiagnoseDat.CustomFormat = "yyyy年MM月dd日HH时mm分";
            this.m_dtpDiagnoseDat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dtpDiagnoseDat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpDiagnoseDat.Location = new System.Drawing.Point(128, 400);
            this.m_dtpDiagnoseDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpDiagnoseDat.Name = "m_dtpDiagnoseDat";
            this.m_dtpDiagnoseDat.Size = new System.Drawing.Size(200, 25);
            this.m_dtpDiagnoseDat.TabIndex = 505;
            // 
            // labDeathDat
            // 
            this.labDeathDat.AutoSize = true;
            this.labDeathDat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labDeathDat.Location = new System.Drawing.Point(458, 403);
            this.labDeathDat.Name = "labDeathDat";
            this.labDeathDat.Size = new System.Drawing.Size(68, 20);
            this.labDeathDat.TabIndex = 503;
            this.labDeathDat.Text = "死亡日期:";
            // 
            // labDiagnoseDat
            // 
            this.labDiagnoseDat.AutoSize = true;
            this.labDiagnoseDat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labDiagnoseDat.Location = new System.Drawing.Point(51, 405);
            this.labDiagnoseDat.Name = "labDiagnoseDat";
            this.labDiagnoseDat.Size = new System.Drawing.Size(74, 20);
            this.labDiagnoseDat.TabIndex = 504;
            this.labDiagnoseDat.Text = "*诊断日期:";
            // 
            // m_dtpTakenbadDat
            // 
            this.m_dtpTakenbadDat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dtpTakenbadDat.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpTakenbadDat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dtpTakenbadDat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpTakenbadDat.Location = new System.Drawing.Point(128, 369);
            this.m_dtpTakenbadDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpTakenbadDat.Name = "m_dtpTakenbadDat";
            this.m_dtpTakenbadDat.Size = new System.Drawing.Size(155, 25);
            this.m_dtpTakenbadDat.TabIndex = 502;
            // 
            // labTakenbadDat2
            // 
            this.labTakenbadDat2.AutoSize = true;
            this.labTakenbadDat2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labTakenbadDat2.Location = new System.Drawing.Point(304, 374);
            this.labTakenbadDat2.Name = "labTakenbadDat2";
            this.labTakenbadDat2.Size = new System.Drawing.Size(243, 20);
            this.labTakenbadDat2.TabIndex = 500;
            this.labTakenbadDat2.Text = "(病源携带者填写初检日期或就诊时间)";
            // 
            // labTakenbadDat
            // 
            this.labTakenbadDat.AutoSize = true;
            this.labTakenbadDat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labTakenbadDat.Location = new System.Drawing.Point(51, 374);
            this.labTakenbadDat.Name = "labTakenbadDat";
            this.labTakenbadDat.Size = new System.Drawing.Size(74, 20);
            this.labTakenbadDat.TabIndex = 501;
            this.labTakenbadDat.Text = "*发病日期:";
            // 
            // cboIllType2
            // 
            this.cboIllType2.DropDownHeight = 180;
            this.cboIllType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIllType2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboIllType2.FormattingEnabled = true;
            this.cboIllType2.IntegralHeight = false;
            this.cboIllType2.Location = new System.Drawing.Point(157, 339);
            this.cboIllType2.Name = "cboIllType2";
            this.cboIllType2.Size = new System.Drawing.Size(149, 27);
            this.cboIllType2.TabIndex = 499;
            // 
            // labType2
            // 
            this.labType2.AutoSize = true;
            this.labType2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labType2.Location = new System.Drawing.Point(125, 343);
            this.labType2.Name = "labType2";
            this.labType2.Size = new System.Drawing.Size(27, 20);
            this.labType2.TabIndex = 498;
            this.labType2.Text = "(2)";
            // 
            // panelInfType
            // 
            this.panelInfType.Controls.Add(this.m_chkSchlep);
            this.panelInfType.Controls.Add(this.m_chkLab);
            this.panelInfType.Controls.Add(this.m_chkClinic);
            this.panelInfType.Controls.Add(this.m_chkDoubt);
            this.panelInfType.Location = new System.Drawing.Point(149, 309);
            this.panelInfType.Name = "panelInfType";
            this.panelInfType.Size = new System.Drawing.Size(530, 28);
            this.panelInfType.TabIndex = 497;
            // 
            // m_chkSchlep
            // 
            this.m_chkSchlep.BackColor = System.Drawing.Color.Transparent;
            this.m_chkSchlep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkSchlep.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_chkSchlep.Location = new System.Drawing.Point(356, 2);
            this.m_chkSchlep.Name = "m_chkSchlep";
            this.m_chkSchlep.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_chkSchlep.Size = new System.Drawing.Size(125, 24);
            this.m_chkSchlep.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_chkSchlep.TabIndex = 478;
            this.m_chkSchlep.Text = "病源携带者";
            this.m_chkSchlep.UseVisualStyleBackColor = false;
            // 
            // m_chkLab
            // 
            this.m_chkLab.BackColor = System.Drawing.Color.Transparent;
            this.m_chkLab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkLab.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_chkLab.Location = new System.Drawing.Point(221, 2);
            this.m_chkLab.Name = "m_chkLab";
            this.m_chkLab.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_chkLab.Size = new System.Drawing.Size(127, 24);
            this.m_chkLab.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_chkLab.TabIndex = 477;
            this.m_chkLab.Text = "实验室确诊病例";
            this.m_chkLab.UseVisualStyleBackColor = false;
            // 
            // m_chkClinic
            // 
            this.m_chkClinic.BackColor = System.Drawing.Color.Transparent;
            this.m_chkClinic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkClinic.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_chkClinic.Location = new System.Drawing.Point(99, 2);
            this.m_chkClinic.Name = "m_chkClinic";
            this.m_chkClinic.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_chkClinic.Size = new System.Drawing.Size(125, 24);
            this.m_chkClinic.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_chkClinic.TabIndex = 476;
            this.m_chkClinic.Text = "临床诊断病例";
            this.m_chkClinic.UseVisualStyleBackColor = false;
            // 
            // m_chkDoubt
            // 
            this.m_chkDoubt.BackColor = System.Drawing.Color.Transparent;
            this.m_chkDoubt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkDoubt.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_chkDoubt.Location = new System.Drawing.Point(8, 2);
            this.m_chkDoubt.Name = "m_chkDoubt";
            this.m_chkDoubt.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_chkDoubt.Size = new System.Drawing.Size(95, 24);
            this.m_chkDoubt.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_chkDoubt.TabIndex = 475;
            this.m_chkDoubt.Text = "疑似病例";
            this.m_chkDoubt.UseVisualStyleBackColor = false;
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labType.Location = new System.Drawing.Point(50, 312);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(104, 20);
            this.labType.TabIndex = 496;
            this.labType.Text = "*病例分类:   (1)";
            // 
            // m_txtListCareer
            // 
            this.m_txtListCareer.DropDownHeight = 180;
            this.m_txtListCareer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_txtListCareer.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtListCareer.FormattingEnabled = true;
            this.m_txtListCareer.IntegralHeight = false;
            this.m_txtListCareer.Items.AddRange(new object[] {
            "男",
            "女",
            "不详"});
            this.m_txtListCareer.Location = new System.Drawing.Point(128, 278);
            this.m_txtListCareer.Name = "m_txtListCareer";
            this.m_txtListCareer.Size = new System.Drawing.Size(137, 27);
            this.m_txtListCareer.TabIndex = 495;
            // 
            // labCareer
            // 
            this.labCareer.AutoSize = true;
            this.labCareer.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labCareer.Location = new System.Drawing.Point(51, 285);
            this.labCareer.Name = "labCareer";
            this.labCareer.Size = new System.Drawing.Size(74, 20);
            this.labCareer.TabIndex = 494;
            this.labCareer.Text = "*人群分类:";
            // 
            // labDoorplate2
            // 
            this.labDoorplate2.AutoSize = true;
            this.labDoorplate2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labDoorplate2.Location = new System.Drawing.Point(711, 252);
            this.labDoorplate2.Name = "labDoorplate2";
            this.labDoorplate2.Size = new System.Drawing.Size(61, 20);
            this.labDoorplate2.TabIndex = 483;
            this.labDoorplate2.Text = "(门牌号)";
            // 
            // labDoorplate1
            // 
            this.labDoorplate1.AutoSize = true;
            this.labDoorplate1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labDoorplate1.Location = new System.Drawing.Point(636, 252);
            this.labDoorplate1.Name = "labDoorplate1";
            this.labDoorplate1.Size = new System.Drawing.Size(23, 20);
            this.labDoorplate1.TabIndex = 484;
            this.labDoorplate1.Text = "村";
            // 
            // labVillage
            // 
            this.labVillage.AutoSize = true;
            this.labVillage.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labVillage.Location = new System.Drawing.Point(504, 252);
            this.labVillage.Name = "labVillage";
            this.labVillage.Size = new System.Drawing.Size(78, 20);
            this.labVillage.TabIndex = 485;
            this.labVillage.Text = "乡(镇,街道)";
            // 
            // labTown
            // 
            this.labTown.AutoSize = true;
            this.labTown.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labTown.Location = new System.Drawing.Point(377, 252);
            this.labTown.Name = "labTown";
            this.labTown.Size = new System.Drawing.Size(47, 20);
            this.labTown.TabIndex = 486;
            this.labTown.Text = "县(区)";
            // 
            // labCity
            // 
            this.labCity.AutoSize = true;
            this.labCity.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labCity.Location = new System.Drawing.Point(285, 252);
            this.labCity.Name = "labCity";
            this.labCity.Size = new System.Drawing.Size(23, 20);
            this.labCity.TabIndex = 487;
            this.labCity.Text = "市";
            // 
            // labProvince
            // 
            this.labProvince.AutoSize = true;
            this.labProvince.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labProvince.Location = new System.Drawing.Point(196, 252);
            this.labProvince.Name = "labProvince";
            this.labProvince.Size = new System.Drawing.Size(23, 20);
            this.labProvince.TabIndex = 488;
            this.labProvince.Text = "省";
            // 
            // labAddress
            // 
            this.labAddress.AutoSize = true;
            this.labAddress.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labAddress.Location = new System.Drawing.Point(27, 252);
            this.labAddress.Name = "labAddress";
            this.labAddress.Size = new System.Drawing.Size(98, 20);
            this.labAddress.TabIndex = 482;
            this.labAddress.Text = "*现住址(详填):";
            // 
            // labWorkPlace
            // 
            this.labWorkPlace.AutoSize = true;
            this.labWorkPlace.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labWorkPlace.Location = new System.Drawing.Point(336, 196);
            this.labWorkPlace.Name = "labWorkPlace";
            this.labWorkPlace.Size = new System.Drawing.Size(68, 20);
            this.labWorkPlace.TabIndex = 477;
            this.labWorkPlace.Text = "工作单位:";
            // 
            // labPhoneNumber
            // 
            this.labPhoneNumber.AutoSize = true;
            this.labPhoneNumber.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labPhoneNumber.Location = new System.Drawing.Point(57, 196);
            this.labPhoneNumber.Name = "labPhoneNumber";
            this.labPhoneNumber.Size = new System.Drawing.Size(68, 20);
            this.labPhoneNumber.TabIndex = 478;
            this.labPhoneNumber.Text = "联系电话:";
            // 
            // m_rdbAgeYear
            // 
            this.m_rdbAgeYear.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbAgeYear.Checked = true;
            this.m_rdbAgeYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbAgeYear.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_rdbAgeYear.Location = new System.Drawing.Point(610, 164);
            this.m_rdbAgeYear.Name = "m_rdbAgeYear";
            this.m_rdbAgeYear.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_rdbAgeYear.Size = new System.Drawing.Size(37, 24);
            this.m_rdbAgeYear.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_rdbAgeYear.TabIndex = 474;
            this.m_rdbAgeYear.TabStop = true;
            this.m_rdbAgeYear.Text = "岁";
            this.m_rdbAgeYear.UseVisualStyleBackColor = false;
            // 
            // labRealAge
            // 
            this.labRealAge.AutoSize = true;
            this.labRealAge.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labRealAge.Location = new System.Drawing.Point(290, 165);
            this.labRealAge.Name = "labRealAge";
            this.labRealAge.Size = new System.Drawing.Size(461, 20);
            this.labRealAge.TabIndex = 471;
            this.labRealAge.Text = "(如出生日期不详，实足年龄:                  年龄单位:                 " +
    "                  )";
            // 
            // labRegisterDate
            // 
            this.labRegisterDate.AutoSize = true;
            this.labRegisterDate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labRegisterDate.Location = new System.Drawing.Point(51, 165);
            this.labRegisterDate.Name = "labRegisterDate";
            this.labRegisterDate.Size = new System.Drawing.Size(74, 20);
            this.labRegisterDate.TabIndex = 472;
            this.labRegisterDate.Text = "*出生日期:";
            // 
            // m_dtpBirthDat
            // 
            this.m_dtpBirthDat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dtpBirthDat.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpBirthDat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dtpBirthDat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpBirthDat.Location = new System.Drawing.Point(128, 161);
            this.m_dtpBirthDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpBirthDat.Name = "m_dtpBirthDat";
            this.m_dtpBirthDat.Size = new System.Drawing.Size(155, 25);
            this.m_dtpBirthDat.TabIndex = 470;
            // 
            // m_txtListSex
            // 
            this.m_txtListSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_txtListSex.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtListSex.FormattingEnabled = true;
            this.m_txtListSex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.m_txtListSex.Location = new System.Drawing.Point(411, 128);
            this.m_txtListSex.Name = "m_txtListSex";
            this.m_txtListSex.Size = new System.Drawing.Size(155, 27);
            this.m_txtListSex.TabIndex = 468;
            // 
            // labSex
            // 
            this.labSex.AutoSize = true;
            this.labSex.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labSex.Location = new System.Drawing.Point(359, 135);
            this.labSex.Name = "labSex";
            this.labSex.Size = new System.Drawing.Size(46, 20);
            this.labSex.TabIndex = 465;
            this.labSex.Text = "*性别:";
            // 
            // labIDCardNo
            // 
            this.labIDCardNo.AutoSize = true;
            this.labIDCardNo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labIDCardNo.Location = new System.Drawing.Point(43, 135);
            this.labIDCardNo.Name = "labIDCardNo";
            this.labIDCardNo.Size = new System.Drawing.Size(82, 20);
            this.labIDCardNo.TabIndex = 466;
            this.labIDCardNo.Text = "有效证件号:";
            // 
            // labParentName
            // 
            this.labParentName.AutoSize = true;
            this.labParentName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labParentName.Location = new System.Drawing.Point(303, 104);
            this.labParentName.Name = "labParentName";
            this.labParentName.Size = new System.Drawing.Size(282, 20);
            this.labParentName.TabIndex = 460;
            this.labParentName.Text = "(患儿家长姓名:                                            )";
            // 
            // labPatientName
            // 
            this.labPatientName.AutoSize = true;
            this.labPatientName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labPatientName.Location = new System.Drawing.Point(51, 104);
            this.labPatientName.Name = "labPatientName";
            this.labPatientName.Size = new System.Drawing.Size(74, 20);
            this.labPatientName.TabIndex = 461;
            this.labPatientName.Text = "*患者姓名:";
            // 
            // labReport
            // 
            this.labReport.AutoSize = true;
            this.labReport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labReport.Location = new System.Drawing.Point(423, 22);
            this.labReport.Name = "labReport";
            this.labReport.Size = new System.Drawing.Size(74, 20);
            this.labReport.TabIndex = 457;
            this.labReport.Text = "*报卡类别:";
            // 
            // labCardNo
            // 
            this.labCardNo.AutoSize = true;
            this.labCardNo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labCardNo.Location = new System.Drawing.Point(26, 22);
            this.labCardNo.Name = "labCardNo";
            this.labCardNo.Size = new System.Drawing.Size(68, 20);
            this.labCardNo.TabIndex = 455;
            this.labCardNo.Text = "卡片编号:";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.cboEducation);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.txtQRYXDW);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.dgvJCYXRQ);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.txtEthnicityQT);
            this.tabPage2.Controls.Add(this.chkEthnicityQT);
            this.tabPage2.Controls.Add(this.chkEthnicity);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.cboMaritalStatus);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.txtJCYBLYQT);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.cboJCYBLY);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.cboxingbingshi);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.txtTongXingXXWRS);
            this.tabPage2.Controls.Add(this.txtFeiHunXXWRS);
            this.tabPage2.Controls.Add(this.txtGongYongZhuSheQiRS);
            this.tabPage2.Controls.Add(this.txtJieChuFangShiQT);
            this.tabPage2.Controls.Add(this.txtGranRanTuJinQT);
            this.tabPage2.Controls.Add(this.cboShiYanShiJieGuo);
            this.tabPage2.Controls.Add(this.cboShengFenvelioDaoShaYan);
            this.tabPage2.Controls.Add(this.cboGranRanTuJin);
            this.tabPage2.Controls.Add(this.cboJieChuFangShi);
            this.tabPage2.Controls.Add(this.labJieChuFangShi);
            this.tabPage2.Controls.Add(this.labShiYanShiJieGuo);
            this.tabPage2.Controls.Add(this.labShengFenvelioDaoShaYan);
            this.tabPage2.Controls.Add(this.labTongXingXXWRS);
            this.tabPage2.Controls.Add(this.labFeiHunXXWRS);
            this.tabPage2.Controls.Add(this.labGongYongZhuSheQiRS);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.labGranRanTuJinQT);
            this.tabPage2.Controls.Add(this.labcboGranRanTuJin);
            this.tabPage2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(798, 532);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "性病附卡";
            // 
            // txtQRYXDW
            // 
            this.txtQRYXDW.BackColor = System.Drawing.Color.White;
            this.txtQRYXDW.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtQRYXDW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQRYXDW.BorderWidth = 1;
            this.txtQRYXDW.EmptyTextTip = null;
            this.txtQRYXDW.Enabled = false;
            this.txtQRYXDW.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQRYXDW.Location = new System.Drawing.Point(286, 368);
            this.txtQRYXDW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQRYXDW.Name = "txtQRYXDW";
            this.txtQRYXDW.Size = new System.Drawing.Size(202, 23);
            this.txtQRYXDW.TabIndex = 576;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(37, 369);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(217, 19);
            this.label8.TabIndex = 575;
            this.label8.Text = "确认（代替策略、核酸）检测单位：";
            // 
            // dgvJCYXRQ
            // 
            this.dgvJCYXRQ.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dgvJCYXRQ.CustomFormat = "yyyy年MM月dd日";
            this.dgvJCYXRQ.Enabled = false;
            this.dgvJCYXRQ.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dgvJCYXRQ.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dgvJCYXRQ.Location = new System.Drawing.Point(286, 332);
            this.dgvJCYXRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvJCYXRQ.Name = "dgvJCYXRQ";
            this.dgvJCYXRQ.Size = new System.Drawing.Size(202, 25);
            this.dgvJCYXRQ.TabIndex = 574;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(37, 338);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(243, 19);
            this.label7.TabIndex = 573;
            this.label7.Text = "确认（代替策略、核酸）检测阳性日期：";
            // 
            // txtEthnicityQT
            // 
            this.txtEthnicityQT.BackColor = System.Drawing.Color.White;
            this.txtEthnicityQT.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtEthnicityQT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEthnicityQT.BorderWidth = 1;
            this.txtEthnicityQT.EmptyTextTip = null;
            this.txtEthnicityQT.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEthnicityQT.Location = new System.Drawing.Point(656, 129);
            this.txtEthnicityQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtEthnicityQT.Name = "txtEthnicityQT";
            this.txtEthnicityQT.Size = new System.Drawing.Size(116, 23);
            this.txtEthnicityQT.TabIndex = 572;
            // 
            // chkEthnicityQT
            // 
            this.chkEthnicityQT.AutoSize = true;
            this.chkEthnicityQT.Location = new System.Drawing.Point(604, 130);
            this.chkEthnicityQT.Name = "chkEthnicityQT";
            this.chkEthnicityQT.Size = new System.Drawing.Size(56, 24);
            this.chkEthnicityQT.TabIndex = 571;
            this.chkEthnicityQT.Text = "其他";
            this.chkEthnicityQT.UseVisualStyleBackColor = true;
            // 
            // chkEthnicity
            // 
            this.chkEthnicity.AutoSize = true;
            this.chkEthnicity.Location = new System.Drawing.Point(546, 130);
            this.chkEthnicity.Name = "chkEthnicity";
            this.chkEthnicity.Size = new System.Drawing.Size(56, 24);
            this.chkEthnicity.TabIndex = 570;
            this.chkEthnicity.Text = "汉族";
            this.chkEthnicity.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(500, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 19);
            this.label6.TabIndex = 569;
            this.label6.Text = "民  族：";
            // 
            // cboMaritalStatus
            // 
            this.cboMaritalStatus.DropDownHeight = 180;
            this.cboMaritalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaritalStatus.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboMaritalStatus.FormattingEnabled = true;
            this.cboMaritalStatus.IntegralHeight = false;
            this.cboMaritalStatus.Location = new System.Drawing.Point(336, 129);
            this.cboMaritalStatus.Name = "cboMaritalStatus";
            this.cboMaritalStatus.Size = new System.Drawing.Size(152, 27);
            this.cboMaritalStatus.TabIndex = 568;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(269, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 19);
            this.label5.TabIndex = 567;
            this.label5.Text = "婚姻状况：";
            // 
            // txtJCYBLYQT
            // 
            this.txtJCYBLYQT.BackColor = System.Drawing.Color.White;
            this.txtJCYBLYQT.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtJCYBLYQT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJCYBLYQT.BorderWidth = 1;
            this.txtJCYBLYQT.EmptyTextTip = null;
            this.txtJCYBLYQT.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtJCYBLYQT.Location = new System.Drawing.Point(414, 99);
            this.txtJCYBLYQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtJCYBLYQT.Name = "txtJCYBLYQT";
            this.txtJCYBLYQT.Size = new System.Drawing.Size(210, 23);
            this.txtJCYBLYQT.TabIndex = 566;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(299, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 19);
            this.label4.TabIndex = 565;
            this.label4.Text = "检测样本来源其他：";
            // 
            // cboJCYBLY
            // 
            this.cboJCYBLY.DropDownHeight = 180;
            this.cboJCYBLY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboJCYBLY.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboJCYBLY.FormattingEnabled = true;
            this.cboJCYBLY.IntegralHeight = false;
            this.cboJCYBLY.Location = new System.Drawing.Point(131, 96);
            this.cboJCYBLY.Name = "cboJCYBLY";
            this.cboJCYBLY.Size = new System.Drawing.Size(150, 27);
            this.cboJCYBLY.TabIndex = 564;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(37, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 19);
            this.label3.TabIndex = 563;
            this.label3.Text = "检测样本来源：";
            // 
            // cboxingbingshi
            // 
            this.cboxingbingshi.DropDownHeight = 180;
            this.cboxingbingshi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxingbingshi.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboxingbingshi.FormattingEnabled = true;
            this.cboxingbingshi.IntegralHeight = false;
            this.cboxingbingshi.Location = new System.Drawing.Point(103, 130);
            this.cboxingbingshi.Name = "cboxingbingshi";
            this.cboxingbingshi.Size = new System.Drawing.Size(150, 27);
            this.cboxingbingshi.TabIndex = 562;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(37, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 19);
            this.label2.TabIndex = 561;
            this.label2.Text = "性 病 史：";
            // 
            // txtTongXingXXWRS
            // 
            this.txtTongXingXXWRS.BackColor = System.Drawing.Color.White;
            this.txtTongXingXXWRS.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtTongXingXXWRS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTongXingXXWRS.BorderWidth = 1;
            this.txtTongXingXXWRS.EmptyTextTip = null;
            this.txtTongXingXXWRS.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTongXingXXWRS.Location = new System.Drawing.Point(264, 226);
            this.txtTongXingXXWRS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTongXingXXWRS.Name = "txtTongXingXXWRS";
            this.txtTongXingXXWRS.Size = new System.Drawing.Size(224, 23);
            this.txtTongXingXXWRS.TabIndex = 560;
            // 
            // txtFeiHunXXWRS
            // 
            this.txtFeiHunXXWRS.BackColor = System.Drawing.Color.White;
            this.txtFeiHunXXWRS.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtFeiHunXXWRS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFeiHunXXWRS.BorderWidth = 1;
            this.txtFeiHunXXWRS.EmptyTextTip = null;
            this.txtFeiHunXXWRS.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFeiHunXXWRS.Location = new System.Drawing.Point(321, 194);
            this.txtFeiHunXXWRS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFeiHunXXWRS.Name = "txtFeiHunXXWRS";
            this.txtFeiHunXXWRS.Size = new System.Drawing.Size(167, 23);
            this.txtFeiHunXXWRS.TabIndex = 559;
            // 
            // txtGongYongZhuSheQiRS
            // 
            this.txtGongYongZhuSheQiRS.BackColor = System.Drawing.Color.White;
            this.txtGongYongZhuSheQiRS.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtGongYongZhuSheQiRS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGongYongZhuSheQiRS.BorderWidth = 1;
            this.txtGongYongZhuSheQiRS.EmptyTextTip = null;
            this.txtGongYongZhuSheQiRS.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGongYongZhuSheQiRS.Location = new System.Drawing.Point(278, 163);
            this.txtGongYongZhuSheQiRS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGongYongZhuSheQiRS.Name = "txtGongYongZhuSheQiRS";
            this.txtGongYongZhuSheQiRS.Size = new System.Drawing.Size(210, 23);
            this.txtGongYongZhuSheQiRS.TabIndex = 558;
            // 
            // txtJieChuFangShiQT
            // 
            this.txtJieChuFangShiQT.BackColor = System.Drawing.Color.White;
            this.txtJieChuFangShiQT.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtJieChuFangShiQT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJieChuFangShiQT.BorderWidth = 1;
            this.txtJieChuFangShiQT.EmptyTextTip = null;
            this.txtJieChuFangShiQT.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtJieChuFangShiQT.Location = new System.Drawing.Point(388, 64);
            this.txtJieChuFangShiQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtJieChuFangShiQT.Name = "txtJieChuFangShiQT";
            this.txtJieChuFangShiQT.Size = new System.Drawing.Size(210, 23);
            this.txtJieChuFangShiQT.TabIndex = 557;
            // 
            // txtGranRanTuJinQT
            // 
            this.txtGranRanTuJinQT.BackColor = System.Drawing.Color.White;
            this.txtGranRanTuJinQT.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtGranRanTuJinQT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGranRanTuJinQT.BorderWidth = 1;
            this.txtGranRanTuJinQT.EmptyTextTip = null;
            this.txtGranRanTuJinQT.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGranRanTuJinQT.Location = new System.Drawing.Point(388, 30);
            this.txtGranRanTuJinQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGranRanTuJinQT.Name = "txtGranRanTuJinQT";
            this.txtGranRanTuJinQT.Size = new System.Drawing.Size(210, 23);
            this.txtGranRanTuJinQT.TabIndex = 556;
            // 
            // cboShiYanShiJieGuo
            // 
            this.cboShiYanShiJieGuo.DropDownHeight = 180;
            this.cboShiYanShiJieGuo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShiYanShiJieGuo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboShiYanShiJieGuo.FormattingEnabled = true;
            this.cboShiYanShiJieGuo.IntegralHeight = false;
            this.cboShiYanShiJieGuo.Location = new System.Drawing.Point(181, 297);
            this.cboShiYanShiJieGuo.Name = "cboShiYanShiJieGuo";
            this.cboShiYanShiJieGuo.Size = new System.Drawing.Size(150, 27);
            this.cboShiYanShiJieGuo.TabIndex = 477;
            this.cboShiYanShiJieGuo.SelectedIndexChanged += new System.EventHandler(this.cboShiYanShiJieGuo_SelectedIndexChanged);
            // 
            // cboShengFenvelioDaoShaYan
            // 
            this.cboShengFenvelioDaoShaYan.DropDownHeight = 180;
            this.cboShengFenvelioDaoShaYan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShengFenvelioDaoShaYan.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboShengFenvelioDaoShaYan.FormattingEnabled = true;
            this.cboShengFenvelioDaoShaYan.IntegralHeight = false;
            this.cboShengFenvelioDaoShaYan.Location = new System.Drawing.Point(181, 260);
            this.cboShengFenvelioDaoShaYan.Name = "cboShengFenvelioDaoShaYan";
            this.cboShengFenvelioDaoShaYan.Size = new System.Drawing.Size(150, 27);
            this.cboShengFenvelioDaoShaYan.TabIndex = 476;
            // 
            // cboGranRanTuJin
            // 
            this.cboGranRanTuJin.DropDownHeight = 180;
            this.cboGranRanTuJin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGranRanTuJin.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboGranRanTuJin.FormattingEnabled = true;
            this.cboGranRanTuJin.IntegralHeight = false;
            this.cboGranRanTuJin.Location = new System.Drawing.Point(103, 27);
            this.cboGranRanTuJin.Name = "cboGranRanTuJin";
            this.cboGranRanTuJin.Size = new System.Drawing.Size(150, 27);
            this.cboGranRanTuJin.TabIndex = 470;
            // 
            // cboJieChuFangShi
            // 
            this.cboJieChuFangShi.DropDownHeight = 180;
            this.cboJieChuFangShi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboJieChuFangShi.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboJieChuFangShi.FormattingEnabled = true;
            this.cboJieChuFangShi.IntegralHeight = false;
            this.cboJieChuFangShi.Location = new System.Drawing.Point(103, 64);
            this.cboJieChuFangShi.Name = "cboJieChuFangShi";
            this.cboJieChuFangShi.Size = new System.Drawing.Size(150, 27);
            this.cboJieChuFangShi.TabIndex = 469;
            // 
            // labJieChuFangShi
            // 
            this.labJieChuFangShi.AutoSize = true;
            this.labJieChuFangShi.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labJieChuFangShi.Location = new System.Drawing.Point(37, 72);
            this.labJieChuFangShi.Name = "labJieChuFangShi";
            this.labJieChuFangShi.Size = new System.Drawing.Size(74, 19);
            this.labJieChuFangShi.TabIndex = 11;
            this.labJieChuFangShi.Text = "接触方式：";
            // 
            // labShiYanShiJieGuo
            // 
            this.labShiYanShiJieGuo.AutoSize = true;
            this.labShiYanShiJieGuo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labShiYanShiJieGuo.Location = new System.Drawing.Point(37, 303);
            this.labShiYanShiJieGuo.Name = "labShiYanShiJieGuo";
            this.labShiYanShiJieGuo.Size = new System.Drawing.Size(113, 19);
            this.labShiYanShiJieGuo.TabIndex = 12;
            this.labShiYanShiJieGuo.Text = "实验室检测结论：";
            // 
            // labShengFenvelioDaoShaYan
            // 
            this.labShengFenvelioDaoShaYan.AutoSize = true;
            this.labShengFenvelioDaoShaYan.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labShengFenvelioDaoShaYan.Location = new System.Drawing.Point(37, 268);
            this.labShengFenvelioDaoShaYan.Name = "labShengFenvelioDaoShaYan";
            this.labShengFenvelioDaoShaYan.Size = new System.Drawing.Size(152, 19);
            this.labShengFenvelioDaoShaYan.TabIndex = 13;
            this.labShengFenvelioDaoShaYan.Text = "生殖道沙眼衣原体感染：";
            // 
            // labTongXingXXWRS
            // 
            this.labTongXingXXWRS.AutoSize = true;
            this.labTongXingXXWRS.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTongXingXXWRS.Location = new System.Drawing.Point(37, 230);
            this.labTongXingXXWRS.Name = "labTongXingXXWRS";
            this.labTongXingXXWRS.Size = new System.Drawing.Size(234, 19);
            this.labTongXingXXWRS.TabIndex = 14;
            this.labTongXingXXWRS.Text = "男男性行为史 发生同性性行为的人数：";
            // 
            // labFeiHunXXWRS
            // 
            this.labFeiHunXXWRS.AutoSize = true;
            this.labFeiHunXXWRS.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labFeiHunXXWRS.Location = new System.Drawing.Point(37, 198);
            this.labFeiHunXXWRS.Name = "labFeiHunXXWRS";
            this.labFeiHunXXWRS.Size = new System.Drawing.Size(290, 19);
            this.labFeiHunXXWRS.TabIndex = 15;
            this.labFeiHunXXWRS.Text = "非婚异性性接触史 与病人有非婚性行为的人数 ：";
            // 
            // labGongYongZhuSheQiRS
            // 
            this.labGongYongZhuSheQiRS.AutoSize = true;
            this.labGongYongZhuSheQiRS.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labGongYongZhuSheQiRS.Location = new System.Drawing.Point(37, 168);
            this.labGongYongZhuSheQiRS.Name = "labGongYongZhuSheQiRS";
            this.labGongYongZhuSheQiRS.Size = new System.Drawing.Size(251, 19);
            this.labGongYongZhuSheQiRS.TabIndex = 16;
            this.labGongYongZhuSheQiRS.Text = "注射毒品史  与病人共用过注射器的人数：";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.Location = new System.Drawing.Point(299, 68);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(100, 19);
            this.label37.TabIndex = 17;
            this.label37.Text = "接触方式其他：";
            // 
            // labGranRanTuJinQT
            // 
            this.labGranRanTuJinQT.AutoSize = true;
            this.labGranRanTuJinQT.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labGranRanTuJinQT.Location = new System.Drawing.Point(299, 34);
            this.labGranRanTuJinQT.Name = "labGranRanTuJinQT";
            this.labGranRanTuJinQT.Size = new System.Drawing.Size(100, 19);
            this.labGranRanTuJinQT.TabIndex = 18;
            this.labGranRanTuJinQT.Text = "感染途径其他：";
            // 
            // labcboGranRanTuJin
            // 
            this.labcboGranRanTuJin.AutoSize = true;
            this.labcboGranRanTuJin.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labcboGranRanTuJin.Location = new System.Drawing.Point(37, 35);
            this.labcboGranRanTuJin.Name = "labcboGranRanTuJin";
            this.labcboGranRanTuJin.Size = new System.Drawing.Size(74, 19);
            this.labcboGranRanTuJin.TabIndex = 19;
            this.labcboGranRanTuJin.Text = "感染途径：";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.txtALT);
            this.tabPage3.Controls.Add(this.chkYGZhengZhuangWu);
            this.tabPage3.Controls.Add(this.cboHBsAgYinZhuan);
            this.tabPage3.Controls.Add(this.cboGanChuanJieGuo);
            this.tabPage3.Controls.Add(this.cboHBcIgM1JieGuo);
            this.tabPage3.Controls.Add(this.dgvYiGanTZSJ);
            this.tabPage3.Controls.Add(this.cboHBsAgYangXingShiJian);
            this.tabPage3.Controls.Add(this.label43);
            this.tabPage3.Controls.Add(this.labALT);
            this.tabPage3.Controls.Add(this.label41);
            this.tabPage3.Controls.Add(this.labHBsAgYinZhuan);
            this.tabPage3.Controls.Add(this.labGanChuanJieGuo);
            this.tabPage3.Controls.Add(this.labHBcIgM1JieGuo);
            this.tabPage3.Controls.Add(this.labHBsAgYangXingShiJian);
            this.tabPage3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(798, 532);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "乙肝病例附卡";
            // 
            // txtALT
            // 
            this.txtALT.BackColor = System.Drawing.Color.White;
            this.txtALT.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtALT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtALT.BorderWidth = 1;
            this.txtALT.EmptyTextTip = null;
            this.txtALT.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtALT.Location = new System.Drawing.Point(95, 81);
            this.txtALT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtALT.Name = "txtALT";
            this.txtALT.Size = new System.Drawing.Size(94, 23);
            this.txtALT.TabIndex = 557;
            // 
            // chkYGZhengZhuangWu
            // 
            this.chkYGZhengZhuangWu.AutoSize = true;
            this.chkYGZhengZhuangWu.Checked = true;
            this.chkYGZhengZhuangWu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkYGZhengZhuangWu.Location = new System.Drawing.Point(403, 51);
            this.chkYGZhengZhuangWu.Name = "chkYGZhengZhuangWu";
            this.chkYGZhengZhuangWu.Size = new System.Drawing.Size(70, 24);
            this.chkYGZhengZhuangWu.TabIndex = 478;
            this.chkYGZhengZhuangWu.Text = "无症状";
            this.chkYGZhengZhuangWu.UseVisualStyleBackColor = true;
            this.chkYGZhengZhuangWu.CheckedChanged += new System.EventHandler(this.chkYGZhengZhuangWu_CheckedChanged);
            // 
            // cboHBsAgYinZhuan
            // 
            this.cboHBsAgYinZhuan.DropDownHeight = 150;
            this.cboHBsAgYinZhuan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHBsAgYinZhuan.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboHBsAgYinZhuan.FormattingEnabled = true;
            this.cboHBsAgYinZhuan.IntegralHeight = false;
            this.cboHBsAgYinZhuan.Location = new System.Drawing.Point(273, 149);
            this.cboHBsAgYinZhuan.Name = "cboHBsAgYinZhuan";
            this.cboHBsAgYinZhuan.Size = new System.Drawing.Size(177, 27);
            this.cboHBsAgYinZhuan.TabIndex = 476;
            // 
            // cboGanChuanJieGuo
            // 
            this.cboGanChuanJieGuo.DropDownHeight = 150;
            this.cboGanChuanJieGuo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGanChuanJieGuo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboGanChuanJieGuo.FormattingEnabled = true;
            this.cboGanChuanJieGuo.IntegralHeight = false;
            this.cboGanChuanJieGuo.Location = new System.Drawing.Point(461, 112);
            this.cboGanChuanJieGuo.Name = "cboGanChuanJieGuo";
            this.cboGanChuanJieGuo.Size = new System.Drawing.Size(135, 27);
            this.cboGanChuanJieGuo.TabIndex = 475;
            // 
            // cboHBcIgM1JieGuo
            // 
            this.cboHBcIgM1JieGuo.DropDownHeight = 150;
            this.cboHBcIgM1JieGuo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHBcIgM1JieGuo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboHBcIgM1JieGuo.FormattingEnabled = true;
            this.cboHBcIgM1JieGuo.IntegralHeight = false;
            this.cboHBcIgM1JieGuo.Location = new System.Drawing.Point(224, 113);
            this.cboHBcIgM1JieGuo.Name = "cboHBcIgM1JieGuo";
            this.cboHBcIgM1JieGuo.Size = new System.Drawing.Size(135, 27);
            this.cboHBcIgM1JieGuo.TabIndex = 474;
            // 
            // dgvYiGanTZSJ
            // 
            this.dgvYiGanTZSJ.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dgvYiGanTZSJ.CustomFormat = "yyyy年MM月dd日";
            this.dgvYiGanTZSJ.Enabled = false;
            this.dgvYiGanTZSJ.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dgvYiGanTZSJ.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dgvYiGanTZSJ.Location = new System.Drawing.Point(242, 46);
            this.dgvYiGanTZSJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvYiGanTZSJ.Name = "dgvYiGanTZSJ";
            this.dgvYiGanTZSJ.Size = new System.Drawing.Size(155, 25);
            this.dgvYiGanTZSJ.TabIndex = 472;
            // 
            // cboHBsAgYangXingShiJian
            // 
            this.cboHBsAgYangXingShiJian.DropDownHeight = 150;
            this.cboHBsAgYangXingShiJian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHBsAgYangXingShiJian.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboHBsAgYangXingShiJian.FormattingEnabled = true;
            this.cboHBsAgYangXingShiJian.IntegralHeight = false;
            this.cboHBsAgYangXingShiJian.Location = new System.Drawing.Point(144, 12);
            this.cboHBsAgYangXingShiJian.Name = "cboHBsAgYangXingShiJian";
            this.cboHBsAgYangXingShiJian.Size = new System.Drawing.Size(253, 27);
            this.cboHBsAgYangXingShiJian.TabIndex = 471;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(197, 84);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(32, 20);
            this.label43.TabIndex = 44;
            this.label43.Text = "U/L";
            // 
            // labALT
            // 
            this.labALT.AutoSize = true;
            this.labALT.Location = new System.Drawing.Point(26, 84);
            this.labALT.Name = "labALT";
            this.labALT.Size = new System.Drawing.Size(65, 20);
            this.labALT.TabIndex = 37;
            this.labALT.Text = "本次ALT:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(26, 51);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(219, 20);
            this.label41.TabIndex = 38;
            this.label41.Text = "首次出现乙肝症状和体征的时间：";
            // 
            // labHBsAgYinZhuan
            // 
            this.labHBsAgYinZhuan.AutoSize = true;
            this.labHBsAgYinZhuan.Location = new System.Drawing.Point(26, 156);
            this.labHBsAgYinZhuan.Name = "labHBsAgYinZhuan";
            this.labHBsAgYinZhuan.Size = new System.Drawing.Size(248, 20);
            this.labHBsAgYinZhuan.TabIndex = 40;
            this.labHBsAgYinZhuan.Text = "恢复期血清HBsAg阴转，抗HBs阳转：";
            // 
            // labGanChuanJieGuo
            // 
            this.labGanChuanJieGuo.AutoSize = true;
            this.labGanChuanJieGuo.Location = new System.Drawing.Point(362, 119);
            this.labGanChuanJieGuo.Name = "labGanChuanJieGuo";
            this.labGanChuanJieGuo.Size = new System.Drawing.Size(107, 20);
            this.labGanChuanJieGuo.TabIndex = 41;
            this.labGanChuanJieGuo.Text = "肝穿检测结果：";
            // 
            // labHBcIgM1JieGuo
            // 
            this.labHBcIgM1JieGuo.AutoSize = true;
            this.labHBcIgM1JieGuo.Location = new System.Drawing.Point(26, 119);
            this.labHBcIgM1JieGuo.Name = "labHBcIgM1JieGuo";
            this.labHBcIgM1JieGuo.Size = new System.Drawing.Size(207, 20);
            this.labHBcIgM1JieGuo.TabIndex = 42;
            this.labHBcIgM1JieGuo.Text = "抗-HBcIgM1：1000检测结果：";
            // 
            // labHBsAgYangXingShiJian
            // 
            this.labHBsAgYangXingShiJian.AutoSize = true;
            this.labHBsAgYangXingShiJian.Location = new System.Drawing.Point(26, 19);
            this.labHBsAgYangXingShiJian.Name = "labHBsAgYangXingShiJian";
            this.labHBsAgYangXingShiJian.Size = new System.Drawing.Size(124, 20);
            this.labHBsAgYangXingShiJian.TabIndex = 43;
            this.labHBsAgYangXingShiJian.Text = "HBsAg阳性时间：";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.txtShuRuDiQT);
            this.tabPage4.Controls.Add(this.txtNCt);
            this.tabPage4.Controls.Add(this.txtORFlabCt);
            this.tabPage4.Controls.Add(this.cboLinChuangYanZhongChengDu);
            this.tabPage4.Controls.Add(this.cboGuoJi);
            this.tabPage4.Controls.Add(this.cboShuRuBingLiLeiXing);
            this.tabPage4.Controls.Add(this.txtXinGuanBeiZhu);
            this.tabPage4.Controls.Add(this.cboShouFenvelioJiGou);
            this.tabPage4.Controls.Add(this.cboShouFenvelioZhuangTai);
            this.tabPage4.Controls.Add(this.labShuRuDiQT);
            this.tabPage4.Controls.Add(this.labXinGuanBeiZhu);
            this.tabPage4.Controls.Add(this.labGuoJi);
            this.tabPage4.Controls.Add(this.labNCt);
            this.tabPage4.Controls.Add(this.labORFlabCt);
            this.tabPage4.Controls.Add(this.labShuRuBingLiLeiXing);
            this.tabPage4.Controls.Add(this.labLinChuangYanZhongChengDu);
            this.tabPage4.Controls.Add(this.labShouFenvelioJiGou);
            this.tabPage4.Controls.Add(this.labShouFenvelioZhuangTai);
            this.tabPage4.Location = new System.Drawing.Point(4, 29);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(798, 532);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "新型冠状病毒肺炎附卡";
            // 
            // txtShuRuDiQT
            // 
            this.txtShuRuDiQT.BackColor = System.Drawing.Color.White;
            this.txtShuRuDiQT.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtShuRuDiQT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShuRuDiQT.BorderWidth = 1;
            this.txtShuRuDiQT.EmptyTextTip = null;
            this.txtShuRuDiQT.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtShuRuDiQT.Location = new System.Drawing.Point(509, 277);
            this.txtShuRuDiQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtShuRuDiQT.Name = "txtShuRuDiQT";
            this.txtShuRuDiQT.Size = new System.Drawing.Size(200, 23);
            this.txtShuRuDiQT.TabIndex = 10000054;
            // 
            // txtNCt
            // 
            this.txtNCt.BackColor = System.Drawing.Color.White;
            this.txtNCt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtNCt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNCt.BorderWidth = 1;
            this.txtNCt.EmptyTextTip = null;
            this.txtNCt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNCt.Location = new System.Drawing.Point(509, 241);
            this.txtNCt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNCt.Name = "txtNCt";
            this.txtNCt.Size = new System.Drawing.Size(200, 23);
            this.txtNCt.TabIndex = 10000053;
            // 
            // txtORFlabCt
            // 
            this.txtORFlabCt.BackColor = System.Drawing.Color.White;
            this.txtORFlabCt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtORFlabCt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtORFlabCt.BorderWidth = 1;
            this.txtORFlabCt.EmptyTextTip = null;
            this.txtORFlabCt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtORFlabCt.Location = new System.Drawing.Point(160, 241);
            this.txtORFlabCt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtORFlabCt.Name = "txtORFlabCt";
            this.txtORFlabCt.Size = new System.Drawing.Size(200, 23);
            this.txtORFlabCt.TabIndex = 10000052;
            // 
            // cboLinChuangYanZhongChengDu
            // 
            this.cboLinChuangYanZhongChengDu.DropDownHeight = 180;
            this.cboLinChuangYanZhongChengDu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinChuangYanZhongChengDu.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboLinChuangYanZhongChengDu.FormattingEnabled = true;
            this.cboLinChuangYanZhongChengDu.IntegralHeight = false;
            this.cboLinChuangYanZhongChengDu.Location = new System.Drawing.Point(160, 312);
            this.cboLinChuangYanZhongChengDu.Name = "cboLinChuangYanZhongChengDu";
            this.cboLinChuangYanZhongChengDu.Size = new System.Drawing.Size(200, 27);
            this.cboLinChuangYanZhongChengDu.TabIndex = 10000051;
            // 
            // cboGuoJi
            // 
            this.cboGuoJi.DropDownHeight = 180;
            this.cboGuoJi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGuoJi.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboGuoJi.FormattingEnabled = true;
            this.cboGuoJi.IntegralHeight = false;
            this.cboGuoJi.Location = new System.Drawing.Point(160, 273);
            this.cboGuoJi.Name = "cboGuoJi";
            this.cboGuoJi.Size = new System.Drawing.Size(200, 27);
            this.cboGuoJi.TabIndex = 10000048;
            // 
            // cboShuRuBingLiLeiXing
            // 
            this.cboShuRuBingLiLeiXing.DropDownHeight = 180;
            this.cboShuRuBingLiLeiXing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShuRuBingLiLeiXing.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboShuRuBingLiLeiXing.FormattingEnabled = true;
            this.cboShuRuBingLiLeiXing.IntegralHeight = false;
            this.cboShuRuBingLiLeiXing.Location = new System.Drawing.Point(160, 198);
            this.cboShuRuBingLiLeiXing.Name = "cboShuRuBingLiLeiXing";
            this.cboShuRuBingLiLeiXing.Size = new System.Drawing.Size(200, 27);
            this.cboShuRuBingLiLeiXing.TabIndex = 10000045;
            // 
            // txtXinGuanBeiZhu
            // 
            this.txtXinGuanBeiZhu.AccessibleDescription = "会诊目的";
            this.txtXinGuanBeiZhu.BackColor = System.Drawing.Color.White;
            this.txtXinGuanBeiZhu.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXinGuanBeiZhu.ForeColor = System.Drawing.Color.Black;
            this.txtXinGuanBeiZhu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtXinGuanBeiZhu.Location = new System.Drawing.Point(160, 87);
            this.txtXinGuanBeiZhu.m_BlnIgnoreUserInfo = false;
            this.txtXinGuanBeiZhu.m_BlnPartControl = false;
            this.txtXinGuanBeiZhu.m_BlnReadOnly = false;
            this.txtXinGuanBeiZhu.m_BlnUnderLineDST = false;
            this.txtXinGuanBeiZhu.m_ClrDST = System.Drawing.Color.Red;
            this.txtXinGuanBeiZhu.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtXinGuanBeiZhu.m_IntCanModifyTime = 6;
            this.txtXinGuanBeiZhu.m_IntPartControlLength = 0;
            this.txtXinGuanBeiZhu.m_IntPartControlStartIndex = 0;
            this.txtXinGuanBeiZhu.m_StrUserID = "";
            this.txtXinGuanBeiZhu.m_StrUserName = "";
            this.txtXinGuanBeiZhu.Name = "txtXinGuanBeiZhu";
            this.txtXinGuanBeiZhu.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.txtXinGuanBeiZhu.Size = new System.Drawing.Size(443, 101);
            this.txtXinGuanBeiZhu.TabIndex = 10000044;
            this.txtXinGuanBeiZhu.Text = "";
            // 
            // cboShouFenvelioJiGou
            // 
            this.cboShouFenvelioJiGou.DropDownHeight = 150;
            this.cboShouFenvelioJiGou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShouFenvelioJiGou.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboShouFenvelioJiGou.FormattingEnabled = true;
            this.cboShouFenvelioJiGou.IntegralHeight = false;
            this.cboShouFenvelioJiGou.Location = new System.Drawing.Point(160, 48);
            this.cboShouFenvelioJiGou.Name = "cboShouFenvelioJiGou";
            this.cboShouFenvelioJiGou.Size = new System.Drawing.Size(200, 27);
            this.cboShouFenvelioJiGou.TabIndex = 472;
            // 
            // cboShouFenvelioZhuangTai
            // 
            this.cboShouFenvelioZhuangTai.DropDownHeight = 150;
            this.cboShouFenvelioZhuangTai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShouFenvelioZhuangTai.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboShouFenvelioZhuangTai.FormattingEnabled = true;
            this.cboShouFenvelioZhuangTai.IntegralHeight = false;
            this.cboShouFenvelioZhuangTai.Location = new System.Drawing.Point(160, 11);
            this.cboShouFenvelioZhuangTai.Name = "cboShouFenvelioZhuangTai";
            this.cboShouFenvelioZhuangTai.Size = new System.Drawing.Size(200, 27);
            this.cboShouFenvelioZhuangTai.TabIndex = 472;
            // 
            // labShuRuDiQT
            // 
            this.labShuRuDiQT.AutoSize = true;
            this.labShuRuDiQT.Location = new System.Drawing.Point(363, 280);
            this.labShuRuDiQT.Name = "labShuRuDiQT";
            this.labShuRuDiQT.Size = new System.Drawing.Size(155, 20);
            this.labShuRuDiQT.TabIndex = 44;
            this.labShuRuDiQT.Text = "输入来源地-其他国家：";
            // 
            // labXinGuanBeiZhu
            // 
            this.labXinGuanBeiZhu.AutoSize = true;
            this.labXinGuanBeiZhu.Location = new System.Drawing.Point(116, 87);
            this.labXinGuanBeiZhu.Name = "labXinGuanBeiZhu";
            this.labXinGuanBeiZhu.Size = new System.Drawing.Size(51, 20);
            this.labXinGuanBeiZhu.TabIndex = 45;
            this.labXinGuanBeiZhu.Text = "备注：";
            // 
            // labGuoJi
            // 
            this.labGuoJi.AutoSize = true;
            this.labGuoJi.Location = new System.Drawing.Point(74, 280);
            this.labGuoJi.Name = "labGuoJi";
            this.labGuoJi.Size = new System.Drawing.Size(93, 20);
            this.labGuoJi.TabIndex = 46;
            this.labGuoJi.Text = "输入来源地：";
            // 
            // labNCt
            // 
            this.labNCt.AutoSize = true;
            this.labNCt.Location = new System.Drawing.Point(428, 244);
            this.labNCt.Name = "labNCt";
            this.labNCt.Size = new System.Drawing.Size(90, 20);
            this.labNCt.TabIndex = 47;
            this.labNCt.Text = "N靶标Ct值：";
            // 
            // labORFlabCt
            // 
            this.labORFlabCt.AutoSize = true;
            this.labORFlabCt.Location = new System.Drawing.Point(36, 244);
            this.labORFlabCt.Name = "labORFlabCt";
            this.labORFlabCt.Size = new System.Drawing.Size(131, 20);
            this.labORFlabCt.TabIndex = 48;
            this.labORFlabCt.Text = "ORF1ab靶标Ct值：";
            // 
            // labShuRuBingLiLeiXing
            // 
            this.labShuRuBingLiLeiXing.AutoSize = true;
            this.labShuRuBingLiLeiXing.Location = new System.Drawing.Point(60, 205);
            this.labShuRuBingLiLeiXing.Name = "labShuRuBingLiLeiXing";
            this.labShuRuBingLiLeiXing.Size = new System.Drawing.Size(107, 20);
            this.labShuRuBingLiLeiXing.TabIndex = 49;
            this.labShuRuBingLiLeiXing.Text = "输入病例类型：";
            // 
            // labLinChuangYanZhongChengDu
            // 
            this.labLinChuangYanZhongChengDu.AutoSize = true;
            this.labLinChuangYanZhongChengDu.Location = new System.Drawing.Point(60, 319);
            this.labLinChuangYanZhongChengDu.Name = "labLinChuangYanZhongChengDu";
            this.labLinChuangYanZhongChengDu.Size = new System.Drawing.Size(107, 20);
            this.labLinChuangYanZhongChengDu.TabIndex = 50;
            this.labLinChuangYanZhongChengDu.Text = "临床严重程度：";
            // 
            // labShouFenvelioJiGou
            // 
            this.labShouFenvelioJiGou.AutoSize = true;
            this.labShouFenvelioJiGou.Location = new System.Drawing.Point(26, 55);
            this.labShouFenvelioJiGou.Name = "labShouFenvelioJiGou";
            this.labShouFenvelioJiGou.Size = new System.Drawing.Size(141, 20);
            this.labShouFenvelioJiGou.TabIndex = 51;
            this.labShouFenvelioJiGou.Text = "收治机构/转诊机构：";
            // 
            // labShouFenvelioZhuangTai
            // 
            this.labShouFenvelioZhuangTai.AutoSize = true;
            this.labShouFenvelioZhuangTai.Location = new System.Drawing.Point(26, 18);
            this.labShouFenvelioZhuangTai.Name = "labShouFenvelioZhuangTai";
            this.labShouFenvelioZhuangTai.Size = new System.Drawing.Size(141, 20);
            this.labShouFenvelioZhuangTai.TabIndex = 52;
            this.labShouFenvelioZhuangTai.Text = "收治状态/转诊状态：";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.chkZZN);
            this.tabPage5.Controls.Add(this.chkZZY);
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.txtQTCDBD);
            this.tabPage5.Controls.Add(this.label10);
            this.tabPage5.Controls.Add(this.cboSZKBSYSJG);
            this.tabPage5.Controls.Add(this.label9);
            this.tabPage5.Location = new System.Drawing.Point(4, 29);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(798, 532);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "手足口病附卡";
            // 
            // chkZZN
            // 
            this.chkZZN.AutoSize = true;
            this.chkZZN.Location = new System.Drawing.Point(203, 76);
            this.chkZZN.Name = "chkZZN";
            this.chkZZN.Size = new System.Drawing.Size(42, 24);
            this.chkZZN.TabIndex = 562;
            this.chkZZN.Text = "否";
            this.chkZZN.UseVisualStyleBackColor = true;
            // 
            // chkZZY
            // 
            this.chkZZY.AutoSize = true;
            this.chkZZY.Location = new System.Drawing.Point(148, 76);
            this.chkZZY.Name = "chkZZY";
            this.chkZZY.Size = new System.Drawing.Size(42, 24);
            this.chkZZY.TabIndex = 561;
            this.chkZZY.Text = "是";
            this.chkZZY.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(65, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 20);
            this.label11.TabIndex = 558;
            this.label11.Text = "重症患者：";
            // 
            // txtQTCDBD
            // 
            this.txtQTCDBD.BackColor = System.Drawing.Color.White;
            this.txtQTCDBD.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtQTCDBD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQTCDBD.BorderWidth = 1;
            this.txtQTCDBD.EmptyTextTip = null;
            this.txtQTCDBD.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQTCDBD.Location = new System.Drawing.Point(474, 24);
            this.txtQTCDBD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQTCDBD.Name = "txtQTCDBD";
            this.txtQTCDBD.Size = new System.Drawing.Size(210, 23);
            this.txtQTCDBD.TabIndex = 557;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(353, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(107, 20);
            this.label10.TabIndex = 473;
            this.label10.Text = "其他肠道病毒：";
            // 
            // cboSZKBSYSJG
            // 
            this.cboSZKBSYSJG.DropDownHeight = 150;
            this.cboSZKBSYSJG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSZKBSYSJG.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboSZKBSYSJG.FormattingEnabled = true;
            this.cboSZKBSYSJG.IntegralHeight = false;
            this.cboSZKBSYSJG.Location = new System.Drawing.Point(148, 21);
            this.cboSZKBSYSJG.Name = "cboSZKBSYSJG";
            this.cboSZKBSYSJG.Size = new System.Drawing.Size(173, 27);
            this.cboSZKBSYSJG.TabIndex = 472;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(51, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 20);
            this.label9.TabIndex = 50;
            this.label9.Text = "实验室结果：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btReturn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 565);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(806, 54);
            this.panel2.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnPrint.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.FourColor;
            this.btnPrint.ConerRadius = 5;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.ImageNameDefalut = "";
            this.btnPrint.ImageNameMouseMove = "";
            this.btnPrint.IsRadius = true;
            this.btnPrint.IsShowRect = true;
            this.btnPrint.Location = new System.Drawing.Point(502, 11);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.btnPrint.RectWidth = 1;
            this.btnPrint.Size = new System.Drawing.Size(90, 35);
            this.btnPrint.TabIndex = 18;
            this.btnPrint.Text = "预览";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnSave.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.FourColor;
            this.btnSave.ConerRadius = 5;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.ImageNameDefalut = "";
            this.btnSave.ImageNameMouseMove = "";
            this.btnSave.IsRadius = true;
            this.btnSave.IsShowRect = true;
            this.btnSave.Location = new System.Drawing.Point(598, 11);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnSave.Name = "btnSave";
            this.btnSave.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.btnSave.RectWidth = 1;
            this.btnSave.Size = new System.Drawing.Size(90, 35);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "提交报告";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btReturn
            // 
            this.btReturn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btReturn.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.TwoColor;
            this.btReturn.ConerRadius = 5;
            this.btReturn.FlatAppearance.BorderSize = 0;
            this.btReturn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btReturn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btReturn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btReturn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btReturn.ImageNameDefalut = "";
            this.btReturn.ImageNameMouseMove = "";
            this.btReturn.IsRadius = true;
            this.btReturn.IsShowRect = true;
            this.btReturn.Location = new System.Drawing.Point(702, 11);
            this.btReturn.Margin = new System.Windows.Forms.Padding(2);
            this.btReturn.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btReturn.Name = "btReturn";
            this.btReturn.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btReturn.RectWidth = 1;
            this.btReturn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btReturn.Size = new System.Drawing.Size(90, 35);
            this.btReturn.TabIndex = 15;
            this.btReturn.Text = "返回";
            this.btReturn.UseVisualStyleBackColor = false;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label12.Location = new System.Drawing.Point(500, 166);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 577;
            this.label12.Text = "文化程度:";
            // 
            // cboEducation
            // 
            this.cboEducation.DropDownHeight = 180;
            this.cboEducation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEducation.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboEducation.FormattingEnabled = true;
            this.cboEducation.IntegralHeight = false;
            this.cboEducation.Location = new System.Drawing.Point(574, 160);
            this.cboEducation.Name = "cboEducation";
            this.cboEducation.Size = new System.Drawing.Size(144, 27);
            this.cboEducation.TabIndex = 578;
            // 
            // frmInfectionRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 653);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(1440, 816);
            this.MinimumSize = new System.Drawing.Size(24, 40);
            this.Name = "frmInfectionRecord";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "传染病报告卡";
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.InfRecordTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelAddress.ResumeLayout(false);
            this.panelInfType.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
