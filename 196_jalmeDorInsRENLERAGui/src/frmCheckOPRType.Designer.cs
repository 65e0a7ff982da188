using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.RENLERA.Gui
{
    partial class frmCheckOPRType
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tx_insCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbInfoType = new System.Windows.Forms.ComboBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_cardType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txb_IdCard = new System.Windows.Forms.TextBox();
            this.tx_birth = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tx_sex = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_NoCardInfo = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.tx_YBCard = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tx_insCard = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tx_isWhiteFlag = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tx_isWhiteDesc = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tx_CompanyName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tx_personType = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tx_isOutPlace = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tx_disease = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tx_bigDesease = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tx_15Record = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tx_15RecordDesc = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tx_turnOutHjalririaName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tx_turnOutDat = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tx_account = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tx_groupType = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tx_insCityNum = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tx_insGroupName = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tabCardInfo = new System.Windows.Forms.TabControl();
            this.tabYB_PT = new System.Windows.Forms.TabPage();
            this.cmbxzbz = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtMzddsm = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtMzddbz = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtBcrylb = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtMzjslx = new System.Windows.Forms.TextBox();
            this.txtYfdxrylb = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtYfdxbz = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelShengGroup = new System.Windows.Forms.Panel();
            this.btnReadCards = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rboMG = new System.Windows.Forms.RadioButton();
            this.rboNoCard = new System.Windows.Forms.RadioButton();
            this.rboShiYB = new System.Windows.Forms.RadioButton();
            this.rboShengYB = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.tabCardInfo.SuspendLayout();
            this.tabYB_PT.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelShengGroup.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tx_insCode
            // 
            this.tx_insCode.Location = new System.Drawing.Point(391, 239);
            this.tx_insCode.Name = "tx_insCode";
            this.tx_insCode.ReadOnly = true;
            this.tx_insCode.Size = new System.Drawing.Size(121, 23);
            this.tx_insCode.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(308, 242);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "社保局编码：";
            // 
            // cmbInfoType
            // 
            this.cmbInfoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInfoType.FormattingEnabled = true;
            this.cmbInfoType.Location = new System.Drawing.Point(126, 0);
            this.cmbInfoType.Name = "cmbInfoType";
            this.cmbInfoType.Size = new System.Drawing.Size(86, 25);
            this.cmbInfoType.TabIndex = 5;
            this.cmbInfoType.Visible = false;
            this.cmbInfoType.SelectedIndexChanged += new System.EventHandler(this.cmbInfoType_SelectedIndexChanged);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(68, 31);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(121, 25);
            this.cmbType.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-2, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "门诊类型：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "数据获取类型：";
            this.label2.Visible = false;
            // 
            // cmb_cardType
            // 
            this.cmb_cardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_cardType.FormattingEnabled = true;
            this.cmb_cardType.Location = new System.Drawing.Point(68, 4);
            this.cmb_cardType.Name = "cmb_cardType";
            this.cmb_cardType.Size = new System.Drawing.Size(121, 25);
            this.cmb_cardType.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 16;
            this.label6.Text = "卡类型：";
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(295, 10);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(107, 23);
            this.txt_name.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(250, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 8;
            this.label4.Text = "姓名：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "证件号码：";
            // 
            // txb_IdCard
            // 
            this.txb_IdCard.Location = new System.Drawing.Point(75, 10);
            this.txb_IdCard.Name = "txb_IdCard";
            this.txb_IdCard.Size = new System.Drawing.Size(163, 23);
            this.txb_IdCard.TabIndex = 7;
            this.txb_IdCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txb_IdCard_KeyDown);
            // 
            // tx_birth
            // 
            this.tx_birth.Location = new System.Drawing.Point(636, 11);
            this.tx_birth.Name = "tx_birth";
            this.tx_birth.Size = new System.Drawing.Size(163, 23);
            this.tx_birth.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(567, 15);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 17);
            this.label15.TabIndex = 10;
            this.label15.Text = "出生日期：";
            // 
            // tx_sex
            // 
            this.tx_sex.Location = new System.Drawing.Point(454, 10);
            this.tx_sex.Name = "tx_sex";
            this.tx_sex.Size = new System.Drawing.Size(107, 23);
            this.tx_sex.TabIndex = 13;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(408, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 17);
            this.label16.TabIndex = 12;
            this.label16.Text = "性别：";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.tx_sex);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txb_IdCard);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tx_birth);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_name);
            this.groupBox1.Location = new System.Drawing.Point(4, 58);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(854, 37);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // btn_NoCardInfo
            // 
            this.btn_NoCardInfo.Enabled = false;
            this.btn_NoCardInfo.Location = new System.Drawing.Point(287, 13);
            this.btn_NoCardInfo.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.btn_NoCardInfo.Name = "btn_NoCardInfo";
            this.btn_NoCardInfo.Size = new System.Drawing.Size(68, 40);
            this.btn_NoCardInfo.TabIndex = 15;
            this.btn_NoCardInfo.Text = "无卡获取";
            this.btn_NoCardInfo.UseVisualStyleBackColor = true;
            this.btn_NoCardInfo.Click += new System.EventHandler(this.btn_NoCardInfo_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(361, 13);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(68, 40);
            this.btn_OK.TabIndex = 18;
            this.btn_OK.Text = "登记";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.button3_Click);
            // 
            // tx_YBCard
            // 
            this.tx_YBCard.Location = new System.Drawing.Point(111, 26);
            this.tx_YBCard.Name = "tx_YBCard";
            this.tx_YBCard.ReadOnly = true;
            this.tx_YBCard.Size = new System.Drawing.Size(121, 23);
            this.tx_YBCard.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(41, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 17);
            this.label7.TabIndex = 13;
            this.label7.Text = "医保卡号：";
            // 
            // tx_insCard
            // 
            this.tx_insCard.Location = new System.Drawing.Point(391, 26);
            this.tx_insCard.Name = "tx_insCard";
            this.tx_insCard.ReadOnly = true;
            this.tx_insCard.Size = new System.Drawing.Size(121, 23);
            this.tx_insCard.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(296, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 17);
            this.label8.TabIndex = 15;
            this.label8.Text = "社会保障卡号：";
            // 
            // tx_isWhiteFlag
            // 
            this.tx_isWhiteFlag.Location = new System.Drawing.Point(111, 62);
            this.tx_isWhiteFlag.Name = "tx_isWhiteFlag";
            this.tx_isWhiteFlag.ReadOnly = true;
            this.tx_isWhiteFlag.Size = new System.Drawing.Size(121, 23);
            this.tx_isWhiteFlag.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 65);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 17);
            this.label10.TabIndex = 17;
            this.label10.Text = "灰白名单标志：";
            // 
            // tx_isWhiteDesc
            // 
            this.tx_isWhiteDesc.Location = new System.Drawing.Point(391, 62);
            this.tx_isWhiteDesc.Name = "tx_isWhiteDesc";
            this.tx_isWhiteDesc.ReadOnly = true;
            this.tx_isWhiteDesc.Size = new System.Drawing.Size(121, 23);
            this.tx_isWhiteDesc.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(308, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 17);
            this.label9.TabIndex = 19;
            this.label9.Text = "灰名单原因：";
            // 
            // tx_CompanyName
            // 
            this.tx_CompanyName.Location = new System.Drawing.Point(111, 98);
            this.tx_CompanyName.Name = "tx_CompanyName";
            this.tx_CompanyName.ReadOnly = true;
            this.tx_CompanyName.Size = new System.Drawing.Size(121, 23);
            this.tx_CompanyName.TabIndex = 20;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(41, 101);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 17);
            this.label14.TabIndex = 21;
            this.label14.Text = "单位名称：";
            // 
            // tx_personType
            // 
            this.tx_personType.Location = new System.Drawing.Point(391, 98);
            this.tx_personType.Name = "tx_personType";
            this.tx_personType.ReadOnly = true;
            this.tx_personType.Size = new System.Drawing.Size(121, 23);
            this.tx_personType.TabIndex = 22;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(320, 101);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 17);
            this.label13.TabIndex = 23;
            this.label13.Text = "人员类别：";
            // 
            // tx_isOutPlace
            // 
            this.tx_isOutPlace.Location = new System.Drawing.Point(111, 134);
            this.tx_isOutPlace.Name = "tx_isOutPlace";
            this.tx_isOutPlace.ReadOnly = true;
            this.tx_isOutPlace.Size = new System.Drawing.Size(121, 23);
            this.tx_isOutPlace.TabIndex = 24;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 137);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(92, 17);
            this.label12.TabIndex = 25;
            this.label12.Text = "是否异地人员：";
            // 
            // tx_disease
            // 
            this.tx_disease.Location = new System.Drawing.Point(391, 134);
            this.tx_disease.Name = "tx_disease";
            this.tx_disease.ReadOnly = true;
            this.tx_disease.Size = new System.Drawing.Size(121, 23);
            this.tx_disease.TabIndex = 26;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(320, 137);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 17);
            this.label11.TabIndex = 27;
            this.label11.Text = "疾病编码：";
            // 
            // tx_bigDesease
            // 
            this.tx_bigDesease.Location = new System.Drawing.Point(674, 62);
            this.tx_bigDesease.Name = "tx_bigDesease";
            this.tx_bigDesease.ReadOnly = true;
            this.tx_bigDesease.Size = new System.Drawing.Size(121, 23);
            this.tx_bigDesease.TabIndex = 28;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(578, 65);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(92, 17);
            this.label18.TabIndex = 29;
            this.label18.Text = "门诊大病备注：";
            // 
            // tx_15Record
            // 
            this.tx_15Record.Location = new System.Drawing.Point(674, 134);
            this.tx_15Record.Name = "tx_15Record";
            this.tx_15Record.ReadOnly = true;
            this.tx_15Record.Size = new System.Drawing.Size(121, 23);
            this.tx_15Record.TabIndex = 30;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(576, 137);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(94, 17);
            this.label17.TabIndex = 31;
            this.label17.Text = "15天住院记录：";
            // 
            // tx_15RecordDesc
            // 
            this.tx_15RecordDesc.Location = new System.Drawing.Point(674, 98);
            this.tx_15RecordDesc.Name = "tx_15RecordDesc";
            this.tx_15RecordDesc.ReadOnly = true;
            this.tx_15RecordDesc.Size = new System.Drawing.Size(121, 23);
            this.tx_15RecordDesc.TabIndex = 32;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(578, 101);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(92, 17);
            this.label20.TabIndex = 33;
            this.label20.Text = "住院记录说明：";
            // 
            // tx_turnOutHjalririaName
            // 
            this.tx_turnOutHjalririaName.Location = new System.Drawing.Point(674, 170);
            this.tx_turnOutHjalririaName.Name = "tx_turnOutHjalririaName";
            this.tx_turnOutHjalririaName.ReadOnly = true;
            this.tx_turnOutHjalririaName.Size = new System.Drawing.Size(121, 23);
            this.tx_turnOutHjalririaName.TabIndex = 36;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(574, 173);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(96, 17);
            this.label22.TabIndex = 37;
            this.label22.Text = " 转出医院名称：";
            // 
            // tx_turnOutDat
            // 
            this.tx_turnOutDat.Location = new System.Drawing.Point(674, 206);
            this.tx_turnOutDat.Name = "tx_turnOutDat";
            this.tx_turnOutDat.ReadOnly = true;
            this.tx_turnOutDat.Size = new System.Drawing.Size(121, 23);
            this.tx_turnOutDat.TabIndex = 38;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(554, 209);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(116, 17);
            this.label21.TabIndex = 39;
            this.label21.Text = "转出医院出院日期：";
            // 
            // tx_account
            // 
            this.tx_account.Location = new System.Drawing.Point(674, 23);
            this.tx_account.Name = "tx_account";
            this.tx_account.ReadOnly = true;
            this.tx_account.Size = new System.Drawing.Size(121, 23);
            this.tx_account.TabIndex = 40;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(602, 29);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 17);
            this.label24.TabIndex = 41;
            this.label24.Text = "账户余额：";
            // 
            // tx_groupType
            // 
            this.tx_groupType.Location = new System.Drawing.Point(111, 206);
            this.tx_groupType.Name = "tx_groupType";
            this.tx_groupType.ReadOnly = true;
            this.tx_groupType.Size = new System.Drawing.Size(121, 23);
            this.tx_groupType.TabIndex = 42;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(41, 209);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(68, 17);
            this.label23.TabIndex = 43;
            this.label23.Text = "机构类型：";
            // 
            // tx_insCityNum
            // 
            this.tx_insCityNum.Location = new System.Drawing.Point(391, 206);
            this.tx_insCityNum.Name = "tx_insCityNum";
            this.tx_insCityNum.ReadOnly = true;
            this.tx_insCityNum.Size = new System.Drawing.Size(121, 23);
            this.tx_insCityNum.TabIndex = 44;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(296, 209);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(92, 17);
            this.label26.TabIndex = 45;
            this.label26.Text = "参保地市编号：";
            // 
            // tx_insGroupName
            // 
            this.tx_insGroupName.Location = new System.Drawing.Point(111, 237);
            this.tx_insGroupName.Name = "tx_insGroupName";
            this.tx_insGroupName.ReadOnly = true;
            this.tx_insGroupName.Size = new System.Drawing.Size(121, 23);
            this.tx_insGroupName.TabIndex = 46;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(17, 242);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(92, 17);
            this.label25.TabIndex = 47;
            this.label25.Text = "参保机构名称：";
            // 
            // tabCardInfo
            // 
            this.tabCardInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.tabCardInfo.Controls.Add(this.tabYB_PT);
            this.tabCardInfo.Location = new System.Drawing.Point(3, 102);
            this.tabCardInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabCardInfo.Name = "tabCardInfo";
            this.tabCardInfo.SelectedIndex = 0;
            this.tabCardInfo.Size = new System.Drawing.Size(856, 370);
            this.tabCardInfo.TabIndex = 22;
            // 
            // tabYB_PT
            // 
            this.tabYB_PT.Controls.Add(this.cmbxzbz);
            this.tabYB_PT.Controls.Add(this.label32);
            this.tabYB_PT.Controls.Add(this.label31);
            this.tabYB_PT.Controls.Add(this.txtMzddsm);
            this.tabYB_PT.Controls.Add(this.label30);
            this.tabYB_PT.Controls.Add(this.txtMzddbz);
            this.tabYB_PT.Controls.Add(this.label29);
            this.tabYB_PT.Controls.Add(this.txtBcrylb);
            this.tabYB_PT.Controls.Add(this.label28);
            this.tabYB_PT.Controls.Add(this.txtMzjslx);
            this.tabYB_PT.Controls.Add(this.txtYfdxrylb);
            this.tabYB_PT.Controls.Add(this.label27);
            this.tabYB_PT.Controls.Add(this.txtYfdxbz);
            this.tabYB_PT.Controls.Add(this.label19);
            this.tabYB_PT.Controls.Add(this.label25);
            this.tabYB_PT.Controls.Add(this.label7);
            this.tabYB_PT.Controls.Add(this.tx_insGroupName);
            this.tabYB_PT.Controls.Add(this.tx_YBCard);
            this.tabYB_PT.Controls.Add(this.label26);
            this.tabYB_PT.Controls.Add(this.tx_insCard);
            this.tabYB_PT.Controls.Add(this.label5);
            this.tabYB_PT.Controls.Add(this.tx_insCode);
            this.tabYB_PT.Controls.Add(this.tx_insCityNum);
            this.tabYB_PT.Controls.Add(this.label8);
            this.tabYB_PT.Controls.Add(this.label23);
            this.tabYB_PT.Controls.Add(this.tx_isWhiteFlag);
            this.tabYB_PT.Controls.Add(this.tx_groupType);
            this.tabYB_PT.Controls.Add(this.label10);
            this.tabYB_PT.Controls.Add(this.label24);
            this.tabYB_PT.Controls.Add(this.tx_isWhiteDesc);
            this.tabYB_PT.Controls.Add(this.tx_account);
            this.tabYB_PT.Controls.Add(this.label9);
            this.tabYB_PT.Controls.Add(this.label21);
            this.tabYB_PT.Controls.Add(this.tx_CompanyName);
            this.tabYB_PT.Controls.Add(this.tx_turnOutDat);
            this.tabYB_PT.Controls.Add(this.label14);
            this.tabYB_PT.Controls.Add(this.label22);
            this.tabYB_PT.Controls.Add(this.tx_personType);
            this.tabYB_PT.Controls.Add(this.tx_turnOutHjalririaName);
            this.tabYB_PT.Controls.Add(this.label13);
            this.tabYB_PT.Controls.Add(this.label20);
            this.tabYB_PT.Controls.Add(this.tx_isOutPlace);
            this.tabYB_PT.Controls.Add(this.tx_15RecordDesc);
            this.tabYB_PT.Controls.Add(this.label12);
            this.tabYB_PT.Controls.Add(this.label17);
            this.tabYB_PT.Controls.Add(this.tx_disease);
            this.tabYB_PT.Controls.Add(this.tx_15Record);
            this.tabYB_PT.Controls.Add(this.label11);
            this.tabYB_PT.Controls.Add(this.label18);
            this.tabYB_PT.Controls.Add(this.tx_bigDesease);
            this.tabYB_PT.Location = new System.Drawing.Point(4, 26);
            this.tabYB_PT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabYB_PT.Name = "tabYB_PT";
            this.tabYB_PT.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabYB_PT.Size = new System.Drawing.Size(848, 340);
            this.tabYB_PT.TabIndex = 0;
            this.tabYB_PT.Text = "医保卡信息";
            this.tabYB_PT.UseVisualStyleBackColor = true;
            // 
            // cmbxzbz
            // 
            this.cmbxzbz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxzbz.FormattingEnabled = true;
            this.cmbxzbz.Items.AddRange(new object[] {
            "C-医疗",
            "D-工伤",
            "E-生育"});
            this.cmbxzbz.Location = new System.Drawing.Point(111, 295);
            this.cmbxzbz.Name = "cmbxzbz";
            this.cmbxzbz.Size = new System.Drawing.Size(121, 25);
            this.cmbxzbz.TabIndex = 84;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(41, 299);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(68, 17);
            this.label32.TabIndex = 60;
            this.label32.Text = "险种标志：";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(578, 271);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(92, 17);
            this.label31.TabIndex = 58;
            this.label31.Text = "门诊定点说明：";
            // 
            // txtMzddsm
            // 
            this.txtMzddsm.Location = new System.Drawing.Point(673, 267);
            this.txtMzddsm.Name = "txtMzddsm";
            this.txtMzddsm.ReadOnly = true;
            this.txtMzddsm.Size = new System.Drawing.Size(122, 23);
            this.txtMzddsm.TabIndex = 59;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(578, 242);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(92, 17);
            this.label30.TabIndex = 56;
            this.label30.Text = "门诊定点标志：";
            // 
            // txtMzddbz
            // 
            this.txtMzddbz.Location = new System.Drawing.Point(674, 237);
            this.txtMzddbz.Name = "txtMzddbz";
            this.txtMzddbz.ReadOnly = true;
            this.txtMzddbz.Size = new System.Drawing.Size(121, 23);
            this.txtMzddbz.TabIndex = 57;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(296, 275);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(92, 17);
            this.label29.TabIndex = 54;
            this.label29.Text = "补充人员类别：";
            // 
            // txtBcrylb
            // 
            this.txtBcrylb.Location = new System.Drawing.Point(391, 271);
            this.txtBcrylb.Name = "txtBcrylb";
            this.txtBcrylb.ReadOnly = true;
            this.txtBcrylb.Size = new System.Drawing.Size(121, 23);
            this.txtBcrylb.TabIndex = 55;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(17, 270);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(92, 17);
            this.label28.TabIndex = 52;
            this.label28.Text = "门诊结算类型：";
            // 
            // txtMzjslx
            // 
            this.txtMzjslx.Location = new System.Drawing.Point(111, 266);
            this.txtMzjslx.Name = "txtMzjslx";
            this.txtMzjslx.ReadOnly = true;
            this.txtMzjslx.Size = new System.Drawing.Size(121, 23);
            this.txtMzjslx.TabIndex = 53;
            // 
            // txtYfdxrylb
            // 
            this.txtYfdxrylb.Location = new System.Drawing.Point(391, 170);
            this.txtYfdxrylb.Name = "txtYfdxrylb";
            this.txtYfdxrylb.ReadOnly = true;
            this.txtYfdxrylb.Size = new System.Drawing.Size(121, 23);
            this.txtYfdxrylb.TabIndex = 50;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(272, 173);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(116, 17);
            this.label27.TabIndex = 51;
            this.label27.Text = "优抚对象人员类别：";
            // 
            // txtYfdxbz
            // 
            this.txtYfdxbz.Location = new System.Drawing.Point(111, 170);
            this.txtYfdxbz.Name = "txtYfdxbz";
            this.txtYfdxbz.ReadOnly = true;
            this.txtYfdxbz.Size = new System.Drawing.Size(121, 23);
            this.txtYfdxbz.TabIndex = 48;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(17, 173);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(92, 17);
            this.label19.TabIndex = 49;
            this.label19.Text = "优抚对象标志：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(862, 99);
            this.panel1.TabIndex = 23;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flowLayoutPanel1.Controls.Add(this.panelShengGroup);
            this.flowLayoutPanel1.Controls.Add(this.btnReadCards);
            this.flowLayoutPanel1.Controls.Add(this.btn_NoCardInfo);
            this.flowLayoutPanel1.Controls.Add(this.btn_OK);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(242, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(617, 61);
            this.flowLayoutPanel1.TabIndex = 48;
            // 
            // panelShengGroup
            // 
            this.panelShengGroup.Controls.Add(this.label6);
            this.panelShengGroup.Controls.Add(this.label1);
            this.panelShengGroup.Controls.Add(this.cmb_cardType);
            this.panelShengGroup.Controls.Add(this.cmbType);
            this.panelShengGroup.Location = new System.Drawing.Point(3, 3);
            this.panelShengGroup.Name = "panelShengGroup";
            this.panelShengGroup.Size = new System.Drawing.Size(192, 56);
            this.panelShengGroup.TabIndex = 0;
            this.panelShengGroup.Visible = false;
            // 
            // btnReadCards
            // 
            this.btnReadCards.Location = new System.Drawing.Point(213, 13);
            this.btnReadCards.Margin = new System.Windows.Forms.Padding(15, 13, 3, 3);
            this.btnReadCards.Name = "btnReadCards";
            this.btnReadCards.Size = new System.Drawing.Size(68, 40);
            this.btnReadCards.TabIndex = 24;
            this.btnReadCards.Text = "读卡";
            this.btnReadCards.UseVisualStyleBackColor = true;
            this.btnReadCards.Click += new System.EventHandler(this.btnReadCards_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(435, 13);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 40);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "撤销登记";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox2.Controls.Add(this.rboMG);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.rboNoCard);
            this.groupBox2.Controls.Add(this.rboShiYB);
            this.groupBox2.Controls.Add(this.cmbInfoType);
            this.groupBox2.Controls.Add(this.rboShengYB);
            this.groupBox2.Location = new System.Drawing.Point(5, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(234, 51);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "医保类别";
            // 
            // rboMG
            // 
            this.rboMG.AutoSize = true;
            this.rboMG.Location = new System.Drawing.Point(130, 21);
            this.rboMG.Name = "rboMG";
            this.rboMG.Size = new System.Drawing.Size(50, 21);
            this.rboMG.TabIndex = 6;
            this.rboMG.TabStop = true;
            this.rboMG.Text = "门规";
            this.rboMG.UseVisualStyleBackColor = true;
            // 
            // rboNoCard
            // 
            this.rboNoCard.AutoSize = true;
            this.rboNoCard.Location = new System.Drawing.Point(180, 21);
            this.rboNoCard.Name = "rboNoCard";
            this.rboNoCard.Size = new System.Drawing.Size(50, 21);
            this.rboNoCard.TabIndex = 2;
            this.rboNoCard.TabStop = true;
            this.rboNoCard.Text = "无卡";
            this.rboNoCard.UseVisualStyleBackColor = true;
            this.rboNoCard.CheckedChanged += new System.EventHandler(this.rboNoCard_CheckedChanged);
            // 
            // rboShiYB
            // 
            this.rboShiYB.AutoSize = true;
            this.rboShiYB.Location = new System.Drawing.Point(68, 21);
            this.rboShiYB.Name = "rboShiYB";
            this.rboShiYB.Size = new System.Drawing.Size(62, 21);
            this.rboShiYB.TabIndex = 1;
            this.rboShiYB.TabStop = true;
            this.rboShiYB.Text = "市医保";
            this.rboShiYB.UseVisualStyleBackColor = true;
            // 
            // rboShengYB
            // 
            this.rboShengYB.AutoSize = true;
            this.rboShengYB.Location = new System.Drawing.Point(6, 21);
            this.rboShengYB.Name = "rboShengYB";
            this.rboShengYB.Size = new System.Drawing.Size(62, 21);
            this.rboShengYB.TabIndex = 0;
            this.rboShengYB.TabStop = true;
            this.rboShengYB.Text = "省医保";
            this.rboShengYB.UseVisualStyleBackColor = true;
            this.rboShengYB.CheckedChanged += new System.EventHandler(this.rboShengYB_CheckedChanged);
            // 
            // frmCheckOPRType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(862, 475);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabCardInfo);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmCheckOPRType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "获取病人信息";
            this.Load += new System.EventHandler(this.frmCheckOPRType_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabCardInfo.ResumeLayout(false);
            this.tabYB_PT.ResumeLayout(false);
            this.tabYB_PT.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelShengGroup.ResumeLayout(false);
            this.panelShengGroup.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox tx_insCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbInfoType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_cardType;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txb_IdCard;
        internal System.Windows.Forms.TextBox tx_birth;
        private System.Windows.Forms.Label label15;
        internal System.Windows.Forms.TextBox tx_sex;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_NoCardInfo;
        internal System.Windows.Forms.TextBox tx_YBCard;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox tx_insCard;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.TextBox tx_isWhiteFlag;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tx_isWhiteDesc;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.TextBox tx_CompanyName;
        private System.Windows.Forms.Label label14;
        internal System.Windows.Forms.TextBox tx_personType;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.TextBox tx_isOutPlace;
        private System.Windows.Forms.Label label12;
        internal System.Windows.Forms.TextBox tx_disease;
        private System.Windows.Forms.Label label11;
        internal System.Windows.Forms.TextBox tx_bigDesease;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tx_15Record;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tx_15RecordDesc;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tx_turnOutHjalririaName;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tx_turnOutDat;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tx_account;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tx_groupType;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tx_insCityNum;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tx_insGroupName;
        private System.Windows.Forms.Label label25;
        internal System.Windows.Forms.TabControl tabCardInfo;
        internal System.Windows.Forms.TabPage tabYB_PT;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnReadCards;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelShengGroup;
        internal System.Windows.Forms.TextBox txtYfdxbz;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtMzjslx;
        internal System.Windows.Forms.TextBox txtYfdxrylb;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtBcrylb;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtMzddsm;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtMzddbz;
        internal System.Windows.Forms.RadioButton rboNoCard;
        internal System.Windows.Forms.RadioButton rboShiYB;
        internal System.Windows.Forms.RadioButton rboShengYB;
        internal System.Windows.Forms.RadioButton rboMG;
        internal System.Windows.Forms.Button btn_OK;
        internal Button btnCancel;
        private Label label32;
        internal ComboBox cmbxzbz;
        internal ComboBox cmbType;
    }
}
