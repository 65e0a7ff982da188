namespace jalmeDor.CommunityModule
{
    partial class frmPostpartumInterview42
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_rdbSKYC = new System.Windows.Forms.RadioButton();
            this.m_rdbRFYC = new System.Windows.Forms.RadioButton();
            this.m_rdbELYC = new System.Windows.Forms.RadioButton();
            this.m_rdbRFZC = new System.Windows.Forms.RadioButton();
            this.m_rdbELZC = new System.Windows.Forms.RadioButton();
            this.m_rdbZGZC = new System.Windows.Forms.RadioButton();
            this.m_txtHealthInfo = new System.Windows.Forms.RichTextBox();
            this.m_cboZDQT = new jalmeDor.Base.Control.ctlComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label117 = new System.Windows.Forms.Label();
            this.m_txtMdias = new System.Windows.Forms.TextBox();
            this.m_txtMsys = new System.Windows.Forms.TextBox();
            this.label171 = new System.Windows.Forms.Label();
            this.m_rdbZGYC = new System.Windows.Forms.RadioButton();
            this.label119 = new System.Windows.Forms.Label();
            this.m_txtListPPVVisitor = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label122 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.m_txtMindStatus = new System.Windows.Forms.Label();
            this.label203 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_txtOtherInfo = new System.Windows.Forms.RichTextBox();
            this.m_txtMindInfo = new System.Windows.Forms.RichTextBox();
            this.m_cboZZJGJKS = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboFLWHF = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboZZYY = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboSKYC = new jalmeDor.Base.Control.ctlComboBox();
            this.label126 = new System.Windows.Forms.Label();
            this.m_cboZGYC = new jalmeDor.Base.Control.ctlComboBox();
            this.label125 = new System.Windows.Forms.Label();
            this.m_cboELYC = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboRFYC = new jalmeDor.Base.Control.ctlComboBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.m_rdbSKZC = new System.Windows.Forms.RadioButton();
            this.panel11 = new System.Windows.Forms.Panel();
            this.m_chkZDBY = new System.Windows.Forms.CheckBox();
            this.m_chkZGMRWY = new System.Windows.Forms.CheckBox();
            this.m_chkZDXBJ = new System.Windows.Forms.CheckBox();
            this.m_chkZDQT = new System.Windows.Forms.CheckBox();
            this.m_chkZDCMRWY = new System.Windows.Forms.CheckBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.m_rdbCLZZ = new System.Windows.Forms.RadioButton();
            this.m_rdbCLJA = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.m_rdbFLWHF = new System.Windows.Forms.RadioButton();
            this.m_rdbFLYHF = new System.Windows.Forms.RadioButton();
            this.m_dtpPPVDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_rdbSKYC
            // 
            this.m_rdbSKYC.AutoSize = true;
            this.m_rdbSKYC.Location = new System.Drawing.Point(119, 2);
            this.m_rdbSKYC.Name = "m_rdbSKYC";
            this.m_rdbSKYC.Size = new System.Drawing.Size(53, 18);
            this.m_rdbSKYC.TabIndex = 1;
            this.m_rdbSKYC.Text = "异常";
            this.m_rdbSKYC.UseVisualStyleBackColor = true;
            // 
            // m_rdbRFYC
            // 
            this.m_rdbRFYC.AutoSize = true;
            this.m_rdbRFYC.Location = new System.Drawing.Point(119, 2);
            this.m_rdbRFYC.Name = "m_rdbRFYC";
            this.m_rdbRFYC.Size = new System.Drawing.Size(53, 18);
            this.m_rdbRFYC.TabIndex = 1;
            this.m_rdbRFYC.Text = "异常";
            this.m_rdbRFYC.UseVisualStyleBackColor = true;
            // 
            // m_rdbELYC
            // 
            this.m_rdbELYC.AutoSize = true;
            this.m_rdbELYC.Location = new System.Drawing.Point(119, 2);
            this.m_rdbELYC.Name = "m_rdbELYC";
            this.m_rdbELYC.Size = new System.Drawing.Size(53, 18);
            this.m_rdbELYC.TabIndex = 1;
            this.m_rdbELYC.Text = "异常";
            this.m_rdbELYC.UseVisualStyleBackColor = true;
            // 
            // m_rdbRFZC
            // 
            this.m_rdbRFZC.AutoSize = true;
            this.m_rdbRFZC.Location = new System.Drawing.Point(9, 2);
            this.m_rdbRFZC.Name = "m_rdbRFZC";
            this.m_rdbRFZC.Size = new System.Drawing.Size(81, 18);
            this.m_rdbRFZC.TabIndex = 0;
            this.m_rdbRFZC.Text = "未见异常";
            this.m_rdbRFZC.UseVisualStyleBackColor = true;
            // 
            // m_rdbELZC
            // 
            this.m_rdbELZC.AutoSize = true;
            this.m_rdbELZC.Location = new System.Drawing.Point(9, 2);
            this.m_rdbELZC.Name = "m_rdbELZC";
            this.m_rdbELZC.Size = new System.Drawing.Size(81, 18);
            this.m_rdbELZC.TabIndex = 0;
            this.m_rdbELZC.Text = "未见异常";
            this.m_rdbELZC.UseVisualStyleBackColor = true;
            // 
            // m_rdbZGZC
            // 
            this.m_rdbZGZC.AutoSize = true;
            this.m_rdbZGZC.Location = new System.Drawing.Point(9, 2);
            this.m_rdbZGZC.Name = "m_rdbZGZC";
            this.m_rdbZGZC.Size = new System.Drawing.Size(81, 18);
            this.m_rdbZGZC.TabIndex = 0;
            this.m_rdbZGZC.Text = "未见异常";
            this.m_rdbZGZC.UseVisualStyleBackColor = true;
            // 
            // m_txtHealthInfo
            // 
            this.m_txtHealthInfo.AccessibleDescription = "";
            this.m_txtHealthInfo.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_txtHealthInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtHealthInfo.Location = new System.Drawing.Point(134, 62);
            this.m_txtHealthInfo.Name = "m_txtHealthInfo";
            this.m_txtHealthInfo.ReadOnly = true;
            this.m_txtHealthInfo.Size = new System.Drawing.Size(845, 53);
            this.m_txtHealthInfo.TabIndex = 2;
            this.m_txtHealthInfo.Text = "";
            // 
            // m_cboZDQT
            // 
            this.m_cboZDQT.AccessibleDescription = "";
            this.m_cboZDQT.BorderColor = System.Drawing.Color.Black;
            this.m_cboZDQT.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboZDQT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZDQT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZDQT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZDQT.Enabled = false;
            this.m_cboZDQT.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboZDQT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboZDQT.ListBackColor = System.Drawing.Color.White;
            this.m_cboZDQT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZDQT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZDQT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZDQT.Location = new System.Drawing.Point(636, 417);
            this.m_cboZDQT.m_BlnEnableItemEventMenu = true;
            this.m_cboZDQT.MaxLength = 50;
            this.m_cboZDQT.Name = "m_cboZDQT";
            this.m_cboZDQT.SelectedIndex = -1;
            this.m_cboZDQT.SelectedItem = null;
            this.m_cboZDQT.SelectionStart = 0;
            this.m_cboZDQT.Size = new System.Drawing.Size(344, 23);
            this.m_cboZDQT.TabIndex = 18;
            this.m_cboZDQT.TextBackColor = System.Drawing.Color.White;
            this.m_cboZDQT.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.m_rdbELYC);
            this.panel2.Controls.Add(this.m_rdbELZC);
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(134, 238);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(189, 23);
            this.panel2.TabIndex = 8;
            this.panel2.TabStop = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.m_rdbRFYC);
            this.panel1.Controls.Add(this.m_rdbRFZC);
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(134, 208);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(189, 23);
            this.panel1.TabIndex = 6;
            this.panel1.TabStop = true;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label117.Location = new System.Drawing.Point(327, 182);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(91, 14);
            this.label117.TabIndex = 84;
            this.label117.Text = "舒张压(mmHg)";
            // 
            // m_txtMdias
            // 
            this.m_txtMdias.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_txtMdias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMdias.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtMdias.Location = new System.Drawing.Point(427, 178);
            this.m_txtMdias.MaxLength = 3;
            this.m_txtMdias.Name = "m_txtMdias";
            this.m_txtMdias.ReadOnly = true;
            this.m_txtMdias.Size = new System.Drawing.Size(154, 23);
            this.m_txtMdias.TabIndex = 5;
            this.m_txtMdias.TextChanged += new System.EventHandler(this.m_txtMdias_TextChanged);
            // 
            // m_txtMsys
            // 
            this.m_txtMsys.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_txtMsys.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMsys.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtMsys.Location = new System.Drawing.Point(134, 178);
            this.m_txtMsys.MaxLength = 3;
            this.m_txtMsys.Name = "m_txtMsys";
            this.m_txtMsys.ReadOnly = true;
            this.m_txtMsys.Size = new System.Drawing.Size(154, 23);
            this.m_txtMsys.TabIndex = 4;
            this.m_txtMsys.TextChanged += new System.EventHandler(this.m_txtMsys_TextChanged);
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point(320, 34);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(98, 14);
            this.label171.TabIndex = 112;
            this.label171.Text = "*随访医生签名";
            // 
            // m_rdbZGYC
            // 
            this.m_rdbZGYC.AutoSize = true;
            this.m_rdbZGYC.Location = new System.Drawing.Point(119, 2);
            this.m_rdbZGYC.Name = "m_rdbZGYC";
            this.m_rdbZGYC.Size = new System.Drawing.Size(53, 18);
            this.m_rdbZGYC.TabIndex = 1;
            this.m_rdbZGYC.Text = "异常";
            this.m_rdbZGYC.UseVisualStyleBackColor = true;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label119.Location = new System.Drawing.Point(36, 182);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(98, 14);
            this.label119.TabIndex = 79;
            this.label119.Text = "收缩压 (mmHg)";
            // 
            // m_txtListPPVVisitor
            // 
            this.m_txtListPPVVisitor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_txtListPPVVisitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListPPVVisitor.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSouse;
            this.m_txtListPPVVisitor.Location = new System.Drawing.Point(427, 30);
            this.m_txtListPPVVisitor.m_blnFocuseShow = true;
            this.m_txtListPPVVisitor.m_blnIsReGetData = false;
            this.m_txtListPPVVisitor.m_blnPagination = true;
            this.m_txtListPPVVisitor.m_BlnSendTabSelectOK = true;
            this.m_txtListPPVVisitor.m_dtbDataSourse = null;
            this.m_txtListPPVVisitor.m_intDelayTime = 100;
            this.m_txtListPPVVisitor.m_intPageRows = 10;
            this.m_txtListPPVVisitor.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_txtListPPVVisitor.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListPPVVisitor.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_txtListPPVVisitor.m_strSaveField = "empid_chr";
            this.m_txtListPPVVisitor.m_strShowField = "lastname_vchr";
            this.m_txtListPPVVisitor.m_strSQL = null;
            this.m_txtListPPVVisitor.Name = "m_txtListPPVVisitor";
            this.m_txtListPPVVisitor.ReadOnly = true;
            this.m_txtListPPVVisitor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListPPVVisitor.Size = new System.Drawing.Size(154, 23);
            this.m_txtListPPVVisitor.TabIndex = 1;
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(35, 454);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(98, 14);
            this.label122.TabIndex = 110;
            this.label122.Text = "处         理";
            this.label122.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(34, 421);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(98, 14);
            this.label134.TabIndex = 111;
            this.label134.Text = "指         导";
            this.label134.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(34, 244);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(98, 14);
            this.label133.TabIndex = 107;
            this.label133.Text = "恶         露";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(33, 391);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(98, 14);
            this.label14.TabIndex = 104;
            this.label14.Text = "分         类";
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(34, 303);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(98, 14);
            this.label132.TabIndex = 105;
            this.label132.Text = "伤         口";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(35, 273);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(98, 14);
            this.label130.TabIndex = 97;
            this.label130.Text = "子         宫";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(36, 212);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(98, 14);
            this.label128.TabIndex = 92;
            this.label128.Text = "乳         房";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(36, 65);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(91, 14);
            this.label28.TabIndex = 81;
            this.label28.Text = "一般健康状况";
            // 
            // m_txtMindStatus
            // 
            this.m_txtMindStatus.AutoSize = true;
            this.m_txtMindStatus.Location = new System.Drawing.Point(36, 124);
            this.m_txtMindStatus.Name = "m_txtMindStatus";
            this.m_txtMindStatus.Size = new System.Drawing.Size(91, 14);
            this.m_txtMindStatus.TabIndex = 80;
            this.m_txtMindStatus.Text = "一般心理状况";
            // 
            // label203
            // 
            this.label203.AutoSize = true;
            this.label203.Location = new System.Drawing.Point(35, 335);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(98, 14);
            this.label203.TabIndex = 82;
            this.label203.Text = "其         他";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(39, 34);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(91, 14);
            this.label124.TabIndex = 73;
            this.label124.Text = "* 访 视 日期";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.m_rdbZGYC);
            this.panel4.Controls.Add(this.m_rdbZGZC);
            this.panel4.Enabled = false;
            this.panel4.Location = new System.Drawing.Point(134, 268);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(189, 23);
            this.panel4.TabIndex = 10;
            this.panel4.TabStop = true;
            // 
            // m_txtOtherInfo
            // 
            this.m_txtOtherInfo.AccessibleDescription = "";
            this.m_txtOtherInfo.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_txtOtherInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtOtherInfo.Location = new System.Drawing.Point(134, 329);
            this.m_txtOtherInfo.Name = "m_txtOtherInfo";
            this.m_txtOtherInfo.ReadOnly = true;
            this.m_txtOtherInfo.Size = new System.Drawing.Size(845, 53);
            this.m_txtOtherInfo.TabIndex = 14;
            this.m_txtOtherInfo.Text = "";
            // 
            // m_txtMindInfo
            // 
            this.m_txtMindInfo.AccessibleDescription = "";
            this.m_txtMindInfo.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_txtMindInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMindInfo.Location = new System.Drawing.Point(134, 119);
            this.m_txtMindInfo.Name = "m_txtMindInfo";
            this.m_txtMindInfo.ReadOnly = true;
            this.m_txtMindInfo.Size = new System.Drawing.Size(845, 53);
            this.m_txtMindInfo.TabIndex = 3;
            this.m_txtMindInfo.Text = "";
            // 
            // m_cboZZJGJKS
            // 
            this.m_cboZZJGJKS.AccessibleDescription = "";
            this.m_cboZZJGJKS.BorderColor = System.Drawing.Color.Black;
            this.m_cboZZJGJKS.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboZZJGJKS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZZJGJKS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZZJGJKS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZZJGJKS.Enabled = false;
            this.m_cboZZJGJKS.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboZZJGJKS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboZZJGJKS.ListBackColor = System.Drawing.Color.White;
            this.m_cboZZJGJKS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZZJGJKS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZZJGJKS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZZJGJKS.Location = new System.Drawing.Point(716, 449);
            this.m_cboZZJGJKS.m_BlnEnableItemEventMenu = true;
            this.m_cboZZJGJKS.MaxLength = 50;
            this.m_cboZZJGJKS.Name = "m_cboZZJGJKS";
            this.m_cboZZJGJKS.SelectedIndex = -1;
            this.m_cboZZJGJKS.SelectedItem = null;
            this.m_cboZZJGJKS.SelectionStart = 0;
            this.m_cboZZJGJKS.Size = new System.Drawing.Size(264, 23);
            this.m_cboZZJGJKS.TabIndex = 22;
            this.m_cboZZJGJKS.TextBackColor = System.Drawing.Color.White;
            this.m_cboZZJGJKS.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboFLWHF
            // 
            this.m_cboFLWHF.AccessibleDescription = "";
            this.m_cboFLWHF.BorderColor = System.Drawing.Color.Black;
            this.m_cboFLWHF.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboFLWHF.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFLWHF.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFLWHF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFLWHF.Enabled = false;
            this.m_cboFLWHF.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFLWHF.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFLWHF.ListBackColor = System.Drawing.Color.White;
            this.m_cboFLWHF.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFLWHF.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFLWHF.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFLWHF.Location = new System.Drawing.Point(330, 386);
            this.m_cboFLWHF.m_BlnEnableItemEventMenu = true;
            this.m_cboFLWHF.MaxLength = 50;
            this.m_cboFLWHF.Name = "m_cboFLWHF";
            this.m_cboFLWHF.SelectedIndex = -1;
            this.m_cboFLWHF.SelectedItem = null;
            this.m_cboFLWHF.SelectionStart = 0;
            this.m_cboFLWHF.Size = new System.Drawing.Size(650, 23);
            this.m_cboFLWHF.TabIndex = 16;
            this.m_cboFLWHF.TextBackColor = System.Drawing.Color.White;
            this.m_cboFLWHF.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboZZYY
            // 
            this.m_cboZZYY.AccessibleDescription = "";
            this.m_cboZZYY.BorderColor = System.Drawing.Color.Black;
            this.m_cboZZYY.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboZZYY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZZYY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZZYY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZZYY.Enabled = false;
            this.m_cboZZYY.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboZZYY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboZZYY.ListBackColor = System.Drawing.Color.White;
            this.m_cboZZYY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZZYY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZZYY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZZYY.Location = new System.Drawing.Point(334, 449);
            this.m_cboZZYY.m_BlnEnableItemEventMenu = true;
            this.m_cboZZYY.MaxLength = 50;
            this.m_cboZZYY.Name = "m_cboZZYY";
            this.m_cboZZYY.SelectedIndex = -1;
            this.m_cboZZYY.SelectedItem = null;
            this.m_cboZZYY.SelectionStart = 0;
            this.m_cboZZYY.Size = new System.Drawing.Size(288, 23);
            this.m_cboZZYY.TabIndex = 20;
            this.m_cboZZYY.TextBackColor = System.Drawing.Color.White;
            this.m_cboZZYY.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboSKYC
            // 
            this.m_cboSKYC.AccessibleDescription = "";
            this.m_cboSKYC.BorderColor = System.Drawing.Color.Black;
            this.m_cboSKYC.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboSKYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSKYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSKYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSKYC.Enabled = false;
            this.m_cboSKYC.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSKYC.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSKYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboSKYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSKYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSKYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSKYC.Location = new System.Drawing.Point(330, 299);
            this.m_cboSKYC.m_BlnEnableItemEventMenu = true;
            this.m_cboSKYC.MaxLength = 50;
            this.m_cboSKYC.Name = "m_cboSKYC";
            this.m_cboSKYC.SelectedIndex = -1;
            this.m_cboSKYC.SelectedItem = null;
            this.m_cboSKYC.SelectionStart = 0;
            this.m_cboSKYC.Size = new System.Drawing.Size(650, 23);
            this.m_cboSKYC.TabIndex = 13;
            this.m_cboSKYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboSKYC.TextForeColor = System.Drawing.Color.Black;
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(633, 454);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(77, 14);
            this.label126.TabIndex = 21;
            this.label126.Text = "机构及科室";
            this.label126.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboZGYC
            // 
            this.m_cboZGYC.AccessibleDescription = "";
            this.m_cboZGYC.BorderColor = System.Drawing.Color.Black;
            this.m_cboZGYC.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboZGYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZGYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZGYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZGYC.Enabled = false;
            this.m_cboZGYC.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboZGYC.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboZGYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboZGYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZGYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZGYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZGYC.Location = new System.Drawing.Point(330, 268);
            this.m_cboZGYC.m_BlnEnableItemEventMenu = true;
            this.m_cboZGYC.MaxLength = 50;
            this.m_cboZGYC.Name = "m_cboZGYC";
            this.m_cboZGYC.SelectedIndex = -1;
            this.m_cboZGYC.SelectedItem = null;
            this.m_cboZGYC.SelectionStart = 0;
            this.m_cboZGYC.Size = new System.Drawing.Size(650, 23);
            this.m_cboZGYC.TabIndex = 11;
            this.m_cboZGYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboZGYC.TextForeColor = System.Drawing.Color.Black;
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(293, 454);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(35, 14);
            this.label125.TabIndex = 109;
            this.label125.Text = "原因";
            this.label125.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboELYC
            // 
            this.m_cboELYC.AccessibleDescription = "";
            this.m_cboELYC.BorderColor = System.Drawing.Color.Black;
            this.m_cboELYC.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboELYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboELYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboELYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboELYC.Enabled = false;
            this.m_cboELYC.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboELYC.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboELYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboELYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboELYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboELYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboELYC.Location = new System.Drawing.Point(330, 238);
            this.m_cboELYC.m_BlnEnableItemEventMenu = true;
            this.m_cboELYC.MaxLength = 50;
            this.m_cboELYC.Name = "m_cboELYC";
            this.m_cboELYC.SelectedIndex = -1;
            this.m_cboELYC.SelectedItem = null;
            this.m_cboELYC.SelectionStart = 0;
            this.m_cboELYC.Size = new System.Drawing.Size(650, 23);
            this.m_cboELYC.TabIndex = 9;
            this.m_cboELYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboELYC.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboRFYC
            // 
            this.m_cboRFYC.AccessibleDescription = "";
            this.m_cboRFYC.BorderColor = System.Drawing.Color.Black;
            this.m_cboRFYC.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboRFYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboRFYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboRFYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboRFYC.Enabled = false;
            this.m_cboRFYC.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboRFYC.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboRFYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboRFYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboRFYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboRFYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboRFYC.Location = new System.Drawing.Point(330, 208);
            this.m_cboRFYC.m_BlnEnableItemEventMenu = true;
            this.m_cboRFYC.MaxLength = 50;
            this.m_cboRFYC.Name = "m_cboRFYC";
            this.m_cboRFYC.SelectedIndex = -1;
            this.m_cboRFYC.SelectedItem = null;
            this.m_cboRFYC.SelectionStart = 0;
            this.m_cboRFYC.Size = new System.Drawing.Size(650, 23);
            this.m_cboRFYC.TabIndex = 7;
            this.m_cboRFYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboRFYC.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.m_rdbSKYC);
            this.panel9.Controls.Add(this.m_rdbSKZC);
            this.panel9.Enabled = false;
            this.panel9.Location = new System.Drawing.Point(134, 299);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(189, 23);
            this.panel9.TabIndex = 12;
            this.panel9.TabStop = true;
            // 
            // m_rdbSKZC
            // 
            this.m_rdbSKZC.AutoSize = true;
            this.m_rdbSKZC.Location = new System.Drawing.Point(9, 2);
            this.m_rdbSKZC.Name = "m_rdbSKZC";
            this.m_rdbSKZC.Size = new System.Drawing.Size(81, 18);
            this.m_rdbSKZC.TabIndex = 0;
            this.m_rdbSKZC.Text = "未见异常";
            this.m_rdbSKZC.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.m_chkZDBY);
            this.panel11.Controls.Add(this.m_chkZGMRWY);
            this.panel11.Controls.Add(this.m_chkZDXBJ);
            this.panel11.Controls.Add(this.m_chkZDQT);
            this.panel11.Controls.Add(this.m_chkZDCMRWY);
            this.panel11.Enabled = false;
            this.panel11.Location = new System.Drawing.Point(134, 417);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(488, 23);
            this.panel11.TabIndex = 17;
            // 
            // m_chkZDBY
            // 
            this.m_chkZDBY.AutoSize = true;
            this.m_chkZDBY.Location = new System.Drawing.Point(93, 2);
            this.m_chkZDBY.Name = "m_chkZDBY";
            this.m_chkZDBY.Size = new System.Drawing.Size(54, 18);
            this.m_chkZDBY.TabIndex = 1;
            this.m_chkZDBY.Text = "避孕";
            this.m_chkZDBY.UseVisualStyleBackColor = true;
            // 
            // m_chkZGMRWY
            // 
            this.m_chkZGMRWY.AutoSize = true;
            this.m_chkZGMRWY.Location = new System.Drawing.Point(310, 2);
            this.m_chkZGMRWY.Name = "m_chkZGMRWY";
            this.m_chkZGMRWY.Size = new System.Drawing.Size(82, 18);
            this.m_chkZGMRWY.TabIndex = 3;
            this.m_chkZGMRWY.Text = "母乳喂养";
            this.m_chkZGMRWY.UseVisualStyleBackColor = true;
            // 
            // m_chkZDXBJ
            // 
            this.m_chkZDXBJ.AutoSize = true;
            this.m_chkZDXBJ.Location = new System.Drawing.Point(9, 2);
            this.m_chkZDXBJ.Name = "m_chkZDXBJ";
            this.m_chkZDXBJ.Size = new System.Drawing.Size(68, 18);
            this.m_chkZDXBJ.TabIndex = 0;
            this.m_chkZDXBJ.Text = "性保健";
            this.m_chkZDXBJ.UseVisualStyleBackColor = true;
            // 
            // m_chkZDQT
            // 
            this.m_chkZDQT.AutoSize = true;
            this.m_chkZDQT.Location = new System.Drawing.Point(408, 2);
            this.m_chkZDQT.Name = "m_chkZDQT";
            this.m_chkZDQT.Size = new System.Drawing.Size(54, 18);
            this.m_chkZDQT.TabIndex = 2;
            this.m_chkZDQT.Text = "其他";
            this.m_chkZDQT.UseVisualStyleBackColor = true;
            // 
            // m_chkZDCMRWY
            // 
            this.m_chkZDCMRWY.AutoSize = true;
            this.m_chkZDCMRWY.Location = new System.Drawing.Point(163, 2);
            this.m_chkZDCMRWY.Name = "m_chkZDCMRWY";
            this.m_chkZDCMRWY.Size = new System.Drawing.Size(131, 18);
            this.m_chkZDCMRWY.TabIndex = 2;
            this.m_chkZDCMRWY.Text = "纯母乳喂养6个月";
            this.m_chkZDCMRWY.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.m_rdbCLZZ);
            this.panel12.Controls.Add(this.m_rdbCLJA);
            this.panel12.Enabled = false;
            this.panel12.Location = new System.Drawing.Point(134, 449);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(140, 23);
            this.panel12.TabIndex = 19;
            this.panel12.TabStop = true;
            // 
            // m_rdbCLZZ
            // 
            this.m_rdbCLZZ.AutoSize = true;
            this.m_rdbCLZZ.Location = new System.Drawing.Point(78, 2);
            this.m_rdbCLZZ.Name = "m_rdbCLZZ";
            this.m_rdbCLZZ.Size = new System.Drawing.Size(53, 18);
            this.m_rdbCLZZ.TabIndex = 1;
            this.m_rdbCLZZ.Text = "转诊";
            this.m_rdbCLZZ.UseVisualStyleBackColor = true;
            // 
            // m_rdbCLJA
            // 
            this.m_rdbCLJA.AutoSize = true;
            this.m_rdbCLJA.Location = new System.Drawing.Point(9, 2);
            this.m_rdbCLJA.Name = "m_rdbCLJA";
            this.m_rdbCLJA.Size = new System.Drawing.Size(53, 18);
            this.m_rdbCLJA.TabIndex = 0;
            this.m_rdbCLJA.Text = "结案";
            this.m_rdbCLJA.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.m_rdbFLWHF);
            this.panel10.Controls.Add(this.m_rdbFLYHF);
            this.panel10.Enabled = false;
            this.panel10.Location = new System.Drawing.Point(134, 386);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(189, 23);
            this.panel10.TabIndex = 15;
            this.panel10.TabStop = true;
            // 
            // m_rdbFLWHF
            // 
            this.m_rdbFLWHF.AutoSize = true;
            this.m_rdbFLWHF.Location = new System.Drawing.Point(119, 2);
            this.m_rdbFLWHF.Name = "m_rdbFLWHF";
            this.m_rdbFLWHF.Size = new System.Drawing.Size(67, 18);
            this.m_rdbFLWHF.TabIndex = 1;
            this.m_rdbFLWHF.Text = "未恢复";
            this.m_rdbFLWHF.UseVisualStyleBackColor = true;
            // 
            // m_rdbFLYHF
            // 
            this.m_rdbFLYHF.AutoSize = true;
            this.m_rdbFLYHF.Location = new System.Drawing.Point(9, 2);
            this.m_rdbFLYHF.Name = "m_rdbFLYHF";
            this.m_rdbFLYHF.Size = new System.Drawing.Size(67, 18);
            this.m_rdbFLYHF.TabIndex = 0;
            this.m_rdbFLYHF.Text = "已恢复";
            this.m_rdbFLYHF.UseVisualStyleBackColor = true;
            // 
            // m_dtpPPVDate
            // 
            this.m_dtpPPVDate.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dtpPPVDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpPPVDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpPPVDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpPPVDate.Location = new System.Drawing.Point(134, 29);
            this.m_dtpPPVDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpPPVDate.Mask = "0000年90月90日";
            this.m_dtpPPVDate.Name = "m_dtpPPVDate";
            this.m_dtpPPVDate.ReadOnly = true;
            this.m_dtpPPVDate.Size = new System.Drawing.Size(154, 23);
            this.m_dtpPPVDate.TabIndex = 0;
            this.m_dtpPPVDate.ValidatingType = typeof(System.DateTime);
            // 
            // frmPostpartumInterview42
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1016, 504);
            this.Controls.Add(this.m_txtHealthInfo);
            this.Controls.Add(this.m_cboZDQT);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label117);
            this.Controls.Add(this.m_txtMdias);
            this.Controls.Add(this.m_txtMsys);
            this.Controls.Add(this.label171);
            this.Controls.Add(this.label119);
            this.Controls.Add(this.m_txtListPPVVisitor);
            this.Controls.Add(this.label122);
            this.Controls.Add(this.label134);
            this.Controls.Add(this.label133);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label132);
            this.Controls.Add(this.label130);
            this.Controls.Add(this.label128);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.m_txtMindStatus);
            this.Controls.Add(this.label203);
            this.Controls.Add(this.label124);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.m_txtOtherInfo);
            this.Controls.Add(this.m_txtMindInfo);
            this.Controls.Add(this.m_cboZZJGJKS);
            this.Controls.Add(this.m_cboFLWHF);
            this.Controls.Add(this.m_cboZZYY);
            this.Controls.Add(this.m_cboSKYC);
            this.Controls.Add(this.label126);
            this.Controls.Add(this.m_cboZGYC);
            this.Controls.Add(this.label125);
            this.Controls.Add(this.m_cboELYC);
            this.Controls.Add(this.m_cboRFYC);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.m_dtpPPVDate);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1022, 536);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1022, 536);
            this.Name = "frmPostpartumInterview42";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "产后42天访视记录";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.RadioButton m_rdbSKYC;
        internal System.Windows.Forms.RadioButton m_rdbRFYC;
        internal System.Windows.Forms.RadioButton m_rdbELYC;
        internal System.Windows.Forms.RadioButton m_rdbRFZC;
        internal System.Windows.Forms.RadioButton m_rdbELZC;
        internal System.Windows.Forms.RadioButton m_rdbZGZC;
        internal System.Windows.Forms.RichTextBox m_txtHealthInfo;
        internal jalmeDor.Base.Control.ctlComboBox m_cboZDQT;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label117;
        internal System.Windows.Forms.TextBox m_txtMdias;
        internal System.Windows.Forms.TextBox m_txtMsys;
        private System.Windows.Forms.Label label171;
        internal System.Windows.Forms.RadioButton m_rdbZGYC;
        private System.Windows.Forms.Label label119;
        internal jalmeDor.Ehr.Control.txtListView m_txtListPPVVisitor;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label m_txtMindStatus;
        private System.Windows.Forms.Label label203;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.RichTextBox m_txtOtherInfo;
        internal System.Windows.Forms.RichTextBox m_txtMindInfo;
        internal jalmeDor.Base.Control.ctlComboBox m_cboZZJGJKS;
        internal jalmeDor.Base.Control.ctlComboBox m_cboFLWHF;
        internal jalmeDor.Base.Control.ctlComboBox m_cboZZYY;
        internal jalmeDor.Base.Control.ctlComboBox m_cboSKYC;
        private System.Windows.Forms.Label label126;
        internal jalmeDor.Base.Control.ctlComboBox m_cboZGYC;
        private System.Windows.Forms.Label label125;
        internal jalmeDor.Base.Control.ctlComboBox m_cboELYC;
        internal jalmeDor.Base.Control.ctlComboBox m_cboRFYC;
        private System.Windows.Forms.Panel panel9;
        internal System.Windows.Forms.RadioButton m_rdbSKZC;
        private System.Windows.Forms.Panel panel11;
        internal System.Windows.Forms.CheckBox m_chkZDBY;
        internal System.Windows.Forms.CheckBox m_chkZGMRWY;
        internal System.Windows.Forms.CheckBox m_chkZDXBJ;
        internal System.Windows.Forms.CheckBox m_chkZDQT;
        internal System.Windows.Forms.CheckBox m_chkZDCMRWY;
        private System.Windows.Forms.Panel panel12;
        internal System.Windows.Forms.RadioButton m_rdbCLZZ;
        internal System.Windows.Forms.RadioButton m_rdbCLJA;
        private System.Windows.Forms.Panel panel10;
        internal System.Windows.Forms.RadioButton m_rdbFLWHF;
        internal System.Windows.Forms.RadioButton m_rdbFLYHF;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpPPVDate;
    }
}
