namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    partial class frmYBIpdCharge_SYDYB
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.plMain = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new jalmeDor.Base.Control.UCPanelEx();
            this.webChargeInfo = new System.Windows.Forms.WebBrowser();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new UCPopupExpandPanelEx();
            this.txtAccMny = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtSbMny = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtTotalMny = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucPanelEx1 = new UCPopupExpandPanelEx();
            this.txtICD = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCYZD = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label20 = new System.Windows.Forms.Label();
            this.dtpOutPatDat = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.label15 = new System.Windows.Forms.Label();
            this.ucCYDeptSelect = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label12 = new System.Windows.Forms.Label();
            this.cboCYYY = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.linkCancelYBCharge = new System.Windows.Forms.LinkLabel();
            this.linkCancelCYDJ = new System.Windows.Forms.LinkLabel();
            this.linkCancleUpload = new System.Windows.Forms.LinkLabel();
            this.btnYBCharge = new jalmeDor.Base.Control.UCButtonEx();
            this.btnPreCharge = new jalmeDor.Base.Control.UCButtonEx();
            this.btnCYDJ = new jalmeDor.Base.Control.UCButtonEx();
            this.btnFeeUpload = new jalmeDor.Base.Control.UCButtonEx();
            this.btnCancle = new jalmeDor.Base.Control.UCButtonEx();
            this.btnOk = new jalmeDor.Base.Control.UCButtonEx();
            this.btnYBReg = new jalmeDor.Base.Control.UCButtonEx();
            this.pl_patInfo = new jalmeDor.Base.Control.UCPanelEx();
            this.txtJYDJH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.txtIDCard = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtZYH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.plMain.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ucPanelEx1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pl_patInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.BackColor = System.Drawing.Color.White;
            this.plMain.Controls.Add(this.panel3);
            this.plMain.Controls.Add(this.panel2);
            this.plMain.Controls.Add(this.pl_patInfo);
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plMain.Location = new System.Drawing.Point(1, 33);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(780, 607);
            this.plMain.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.ucPanelEx1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 71);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.panel3.Size = new System.Drawing.Size(780, 476);
            this.panel3.TabIndex = 6;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel5.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel5.Controls.Add(this.webChargeInfo);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(1, 223);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(778, 252);
            this.panel5.TabIndex = 227;
            // 
            // webChargeInfo
            // 
            this.webChargeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webChargeInfo.IsWebBrowserContextMenuEnabled = false;
            this.webChargeInfo.Location = new System.Drawing.Point(7, 25);
            this.webChargeInfo.MinimumSize = new System.Drawing.Size(20, 20);
            this.webChargeInfo.Name = "webChargeInfo";
            this.webChargeInfo.ScrollBarsEnabled = false;
            this.webChargeInfo.Size = new System.Drawing.Size(768, 222);
            this.webChargeInfo.TabIndex = 213;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 17);
            this.label7.TabIndex = 211;
            this.label7.Text = "医保结算明细";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Orange;
            this.label8.Location = new System.Drawing.Point(4, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(6, 18);
            this.label8.TabIndex = 212;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(1, 220);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(778, 3);
            this.panel6.TabIndex = 226;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel4.Controls.Add(this.txtAccMny);
            this.panel4.Controls.Add(this.txtSbMny);
            this.panel4.Controls.Add(this.txtTotalMny);
            this.panel4.Controls.Add(this.label42);
            this.panel4.Controls.Add(this.label41);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.DrawArrow = true;
            this.panel4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.panel4.LeftRectColor = System.Drawing.Color.Orange;
            this.panel4.Location = new System.Drawing.Point(1, 116);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(778, 104);
            this.panel4.TabIndex = 225;
            this.panel4.TitleFont = new System.Drawing.Font("微软雅黑", 10F);
            this.panel4.TitleForeColor = System.Drawing.Color.Black;
            this.panel4.TitleHeight = 30;
            this.panel4.TitleText = "医保金额";
            // 
            // txtAccMny
            // 
            this.txtAccMny.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtAccMny.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccMny.BorderWidth = 1;
            this.txtAccMny.EmptyTextTip = null;
            this.txtAccMny.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtAccMny.Location = new System.Drawing.Point(446, 71);
            this.txtAccMny.Name = "txtAccMny";
            this.txtAccMny.ReadOnly = true;
            this.txtAccMny.Size = new System.Drawing.Size(208, 25);
            this.txtAccMny.TabIndex = 223;
            // 
            // txtSbMny
            // 
            this.txtSbMny.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtSbMny.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSbMny.BorderWidth = 1;
            this.txtSbMny.EmptyTextTip = null;
            this.txtSbMny.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtSbMny.Location = new System.Drawing.Point(446, 32);
            this.txtSbMny.Name = "txtSbMny";
            this.txtSbMny.ReadOnly = true;
            this.txtSbMny.Size = new System.Drawing.Size(208, 25);
            this.txtSbMny.TabIndex = 222;
            // 
            // txtTotalMny
            // 
            this.txtTotalMny.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtTotalMny.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalMny.BorderWidth = 1;
            this.txtTotalMny.EmptyTextTip = null;
            this.txtTotalMny.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtTotalMny.Location = new System.Drawing.Point(111, 32);
            this.txtTotalMny.Name = "txtTotalMny";
            this.txtTotalMny.ReadOnly = true;
            this.txtTotalMny.Size = new System.Drawing.Size(161, 25);
            this.txtTotalMny.TabIndex = 221;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(379, 53);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(26, 18);
            this.label42.TabIndex = 220;
            this.label42.Text = "+";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(315, 34);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(18, 19);
            this.label41.TabIndex = 219;
            this.label41.Text = "=";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(18, 36);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(92, 17);
            this.label19.TabIndex = 213;
            this.label19.Text = "医疗费总金额：";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(360, 75);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(110, 17);
            this.label18.TabIndex = 214;
            this.label18.Text = "记账金额：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(360, 36);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 17);
            this.label17.TabIndex = 215;
            this.label17.Text = "自费金额：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(1, 113);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(778, 3);
            this.panel1.TabIndex = 224;
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.White;
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx1.Controls.Add(this.txtICD);
            this.ucPanelEx1.Controls.Add(this.label16);
            this.ucPanelEx1.Controls.Add(this.txtCYZD);
            this.ucPanelEx1.Controls.Add(this.label20);
            this.ucPanelEx1.Controls.Add(this.dtpOutPatDat);
            this.ucPanelEx1.Controls.Add(this.label15);
            this.ucPanelEx1.Controls.Add(this.ucCYDeptSelect);
            this.ucPanelEx1.Controls.Add(this.label12);
            this.ucPanelEx1.Controls.Add(this.cboCYYY);
            this.ucPanelEx1.Controls.Add(this.label9);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelEx1.DrawArrow = true;
            this.ucPanelEx1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucPanelEx1.LeftRectColor = System.Drawing.Color.Orange;
            this.ucPanelEx1.Location = new System.Drawing.Point(1, 3);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(778, 110);
            this.ucPanelEx1.TabIndex = 221;
            this.ucPanelEx1.TitleFont = new System.Drawing.Font("微软雅黑", 10F);
            this.ucPanelEx1.TitleForeColor = System.Drawing.Color.Black;
            this.ucPanelEx1.TitleHeight = 30;
            this.ucPanelEx1.TitleText = "出院信息";
            // 
            // txtICD
            // 
            this.txtICD.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtICD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtICD.BorderWidth = 1;
            this.txtICD.EmptyTextTip = null;
            this.txtICD.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtICD.Location = new System.Drawing.Point(89, 73);
            this.txtICD.Name = "txtICD";
            this.txtICD.Size = new System.Drawing.Size(141, 25);
            this.txtICD.TabIndex = 251;
            this.txtICD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtICD_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(23, 77);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 17);
            this.label16.TabIndex = 252;
            this.label16.Text = "出院ICD：";
            // 
            // txtCYZD
            // 
            this.txtCYZD.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtCYZD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCYZD.BorderWidth = 1;
            this.txtCYZD.EmptyTextTip = null;
            this.txtCYZD.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCYZD.Location = new System.Drawing.Point(306, 73);
            this.txtCYZD.Name = "txtCYZD";
            this.txtCYZD.Size = new System.Drawing.Size(438, 25);
            this.txtCYZD.TabIndex = 250;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(245, 77);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 17);
            this.label20.TabIndex = 249;
            this.label20.Text = "出院诊断：";
            // 
            // dtpOutPatDat
            // 
            this.dtpOutPatDat.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dtpOutPatDat.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpOutPatDat.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtpOutPatDat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOutPatDat.Location = new System.Drawing.Point(572, 34);
            this.dtpOutPatDat.Name = "dtpOutPatDat";
            this.dtpOutPatDat.Size = new System.Drawing.Size(172, 25);
            this.dtpOutPatDat.TabIndex = 248;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(511, 38);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 17);
            this.label15.TabIndex = 247;
            this.label15.Text = "出院日期：";
            // 
            // ucCYDeptSelect
            // 
            this.ucCYDeptSelect.blEmptyDefaultString = true;
            this.ucCYDeptSelect.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucCYDeptSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucCYDeptSelect.BorderWidth = 1;
            this.ucCYDeptSelect.DisplayMember = "";
            this.ucCYDeptSelect.EmptyTextTip = null;
            this.ucCYDeptSelect.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucCYDeptSelect.IsEnterShow = true;
            this.ucCYDeptSelect.Location = new System.Drawing.Point(306, 33);
            this.ucCYDeptSelect.m_objTag = listViewItem1;
            this.ucCYDeptSelect.Name = "ucCYDeptSelect";
            this.ucCYDeptSelect.SelectedValue = "";
            this.ucCYDeptSelect.Size = new System.Drawing.Size(188, 25);
            this.ucCYDeptSelect.TabIndex = 246;
            this.ucCYDeptSelect.Tag = listViewItem1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(245, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 17);
            this.label12.TabIndex = 245;
            this.label12.Text = "出院科室：";
            // 
            // cboCYYY
            // 
            this.cboCYYY.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cboCYYY.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cboCYYY.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cboCYYY.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboCYYY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCYYY.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboCYYY.FormattingEnabled = true;
            this.cboCYYY.Location = new System.Drawing.Point(89, 33);
            this.cboCYYY.Name = "cboCYYY";
            this.cboCYYY.Size = new System.Drawing.Size(141, 26);
            this.cboCYYY.TabIndex = 244;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(25, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 17);
            this.label9.TabIndex = 243;
            this.label9.Text = "出院原因：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel2.Controls.Add(this.linkCancelYBCharge);
            this.panel2.Controls.Add(this.linkCancelCYDJ);
            this.panel2.Controls.Add(this.linkCancleUpload);
            this.panel2.Controls.Add(this.btnYBCharge);
            this.panel2.Controls.Add(this.btnPreCharge);
            this.panel2.Controls.Add(this.btnCYDJ);
            this.panel2.Controls.Add(this.btnFeeUpload);
            this.panel2.Controls.Add(this.btnCancle);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.btnYBReg);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 547);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(780, 60);
            this.panel2.TabIndex = 5;
            // 
            // linkCancelYBCharge
            // 
            this.linkCancelYBCharge.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.linkCancelYBCharge.AutoSize = true;
            this.linkCancelYBCharge.Location = new System.Drawing.Point(433, 39);
            this.linkCancelYBCharge.Name = "linkCancelYBCharge";
            this.linkCancelYBCharge.Size = new System.Drawing.Size(80, 17);
            this.linkCancelYBCharge.TabIndex = 221;
            this.linkCancelYBCharge.TabStop = true;
            this.linkCancelYBCharge.Text = "取消医保结算";
            this.linkCancelYBCharge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCancelYBCharge_LinkClicked);
            // 
            // linkCancelCYDJ
            // 
            this.linkCancelCYDJ.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.linkCancelCYDJ.AutoSize = true;
            this.linkCancelCYDJ.Location = new System.Drawing.Point(255, 39);
            this.linkCancelCYDJ.Name = "linkCancelCYDJ";
            this.linkCancelCYDJ.Size = new System.Drawing.Size(80, 17);
            this.linkCancelCYDJ.TabIndex = 220;
            this.linkCancelCYDJ.TabStop = true;
            this.linkCancelCYDJ.Text = "撤销出院登记";
            this.linkCancelCYDJ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCancelCYDJ_LinkClicked);
            // 
            // linkCancleUpload
            // 
            this.linkCancleUpload.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.linkCancleUpload.AutoSize = true;
            this.linkCancleUpload.Location = new System.Drawing.Point(178, 40);
            this.linkCancleUpload.Name = "linkCancleUpload";
            this.linkCancleUpload.Size = new System.Drawing.Size(56, 17);
            this.linkCancleUpload.TabIndex = 219;
            this.linkCancleUpload.TabStop = true;
            this.linkCancleUpload.Text = "撤销上传";
            this.linkCancleUpload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCancleUpload_LinkClicked);
            // 
            // btnYBCharge
            // 
            this.btnYBCharge.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnYBCharge.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnYBCharge.ButtonStyle = default(jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu);
            this.btnYBCharge.ConerRadius = 5;
            this.btnYBCharge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnYBCharge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnYBCharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYBCharge.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnYBCharge.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnYBCharge.ImageNameDefalut = "";
            this.btnYBCharge.ImageNameMouseMove = "";
            this.btnYBCharge.IsRadius = true;
            this.btnYBCharge.IsShowRect = true;
            this.btnYBCharge.Location = new System.Drawing.Point(432, 7);
            this.btnYBCharge.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnYBCharge.Name = "btnYBCharge";
            this.btnYBCharge.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnYBCharge.RectWidth = 1;
            this.btnYBCharge.Size = new System.Drawing.Size(83, 32);
            this.btnYBCharge.TabIndex = 218;
            this.btnYBCharge.Text = "结算";
            this.btnYBCharge.UseVisualStyleBackColor = true;
            this.btnYBCharge.Click += new System.EventHandler(this.ucButtonEx4_Click);
            // 
            // btnPreCharge
            // 
            this.btnPreCharge.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPreCharge.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnPreCharge.ButtonStyle = default(jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu);
            this.btnPreCharge.ConerRadius = 5;
            this.btnPreCharge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnPreCharge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnPreCharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreCharge.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnPreCharge.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnPreCharge.ImageNameDefalut = "";
            this.btnPreCharge.ImageNameMouseMove = "";
            this.btnPreCharge.IsRadius = true;
            this.btnPreCharge.IsShowRect = true;
            this.btnPreCharge.Location = new System.Drawing.Point(343, 7);
            this.btnPreCharge.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnPreCharge.Name = "btnPreCharge";
            this.btnPreCharge.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnPreCharge.RectWidth = 1;
            this.btnPreCharge.Size = new System.Drawing.Size(83, 32);
            this.btnPreCharge.TabIndex = 217;
            this.btnPreCharge.Text = "预结算";
            this.btnPreCharge.UseVisualStyleBackColor = true;
            this.btnPreCharge.Click += new System.EventHandler(this.ucButtonEx3_Click);
            // 
            // btnCYDJ
            // 
            this.btnCYDJ.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCYDJ.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCYDJ.ButtonStyle = default(jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu);
            this.btnCYDJ.ConerRadius = 5;
            this.btnCYDJ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnCYDJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCYDJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCYDJ.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCYDJ.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnCYDJ.ImageNameDefalut = "";
            this.btnCYDJ.ImageNameMouseMove = "";
            this.btnCYDJ.IsRadius = true;
            this.btnCYDJ.IsShowRect = true;
            this.btnCYDJ.Location = new System.Drawing.Point(254, 7);
            this.btnCYDJ.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCYDJ.Name = "btnCYDJ";
            this.btnCYDJ.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCYDJ.RectWidth = 1;
            this.btnCYDJ.Size = new System.Drawing.Size(83, 32);
            this.btnCYDJ.TabIndex = 216;
            this.btnCYDJ.Text = "出院登记";
            this.btnCYDJ.UseVisualStyleBackColor = true;
            this.btnCYDJ.Click += new System.EventHandler(this.ucButtonEx2_Click);
            // 
            // btnFeeUpload
            // 
            this.btnFeeUpload.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnFeeUpload.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnFeeUpload.ButtonStyle = default(jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu);
            this.btnFeeUpload.ConerRadius = 5;
            this.btnFeeUpload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnFeeUpload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnFeeUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFeeUpload.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnFeeUpload.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnFeeUpload.ImageNameDefalut = "";
            this.btnFeeUpload.ImageNameMouseMove = "";
            this.btnFeeUpload.IsRadius = true;
            this.btnFeeUpload.IsShowRect = true;
            this.btnFeeUpload.Location = new System.Drawing.Point(165, 8);
            this.btnFeeUpload.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnFeeUpload.Name = "btnFeeUpload";
            this.btnFeeUpload.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnFeeUpload.RectWidth = 1;
            this.btnFeeUpload.Size = new System.Drawing.Size(83, 32);
            this.btnFeeUpload.TabIndex = 215;
            this.btnFeeUpload.Text = "费用上传";
            this.btnFeeUpload.UseVisualStyleBackColor = true;
            this.btnFeeUpload.Click += new System.EventHandler(this.ucButtonEx1_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCancle.ButtonStyle = default(jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu);
            this.btnCancle.ConerRadius = 5;
            this.btnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancle.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnCancle.ImageNameDefalut = "";
            this.btnCancle.ImageNameMouseMove = "";
            this.btnCancle.IsRadius = true;
            this.btnCancle.IsShowRect = true;
            this.btnCancle.Location = new System.Drawing.Point(609, 7);
            this.btnCancle.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancle.RectWidth = 1;
            this.btnCancle.Size = new System.Drawing.Size(83, 32);
            this.btnCancle.TabIndex = 2;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnOk.ButtonStyle = default(jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu);
            this.btnOk.ConerRadius = 5;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnOk.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnOk.ImageNameDefalut = "";
            this.btnOk.ImageNameMouseMove = "";
            this.btnOk.IsRadius = true;
            this.btnOk.IsShowRect = true;
            this.btnOk.Location = new System.Drawing.Point(521, 7);
            this.btnOk.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnOk.Name = "btnOk";
            this.btnOk.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnOk.RectWidth = 1;
            this.btnOk.Size = new System.Drawing.Size(83, 32);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "完成";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnYBReg
            // 
            this.btnYBReg.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnYBReg.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnYBReg.ButtonStyle = default(jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu);
            this.btnYBReg.ConerRadius = 5;
            this.btnYBReg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnYBReg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnYBReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYBReg.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnYBReg.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnYBReg.ImageNameDefalut = "";
            this.btnYBReg.ImageNameMouseMove = "";
            this.btnYBReg.IsRadius = true;
            this.btnYBReg.IsShowRect = true;
            this.btnYBReg.Location = new System.Drawing.Point(76, 8);
            this.btnYBReg.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnYBReg.Name = "btnYBReg";
            this.btnYBReg.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnYBReg.RectWidth = 1;
            this.btnYBReg.Size = new System.Drawing.Size(83, 32);
            this.btnYBReg.TabIndex = 0;
            this.btnYBReg.Text = "入院登记";
            this.btnYBReg.UseVisualStyleBackColor = true;
            this.btnYBReg.Click += new System.EventHandler(this.btnYBReg_Click);
            // 
            // pl_patInfo
            // 
            this.pl_patInfo.BackColor = System.Drawing.Color.White;
            this.pl_patInfo.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.pl_patInfo.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom;
            this.pl_patInfo.Controls.Add(this.txtJYDJH);
            this.pl_patInfo.Controls.Add(this.label5);
            this.pl_patInfo.Controls.Add(this.txtIDCard);
            this.pl_patInfo.Controls.Add(this.txtName);
            this.pl_patInfo.Controls.Add(this.txtZYH);
            this.pl_patInfo.Controls.Add(this.label3);
            this.pl_patInfo.Controls.Add(this.label2);
            this.pl_patInfo.Controls.Add(this.label1);
            this.pl_patInfo.Controls.Add(this.label10);
            this.pl_patInfo.Controls.Add(this.label4);
            this.pl_patInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_patInfo.Location = new System.Drawing.Point(0, 0);
            this.pl_patInfo.Name = "pl_patInfo";
            this.pl_patInfo.Size = new System.Drawing.Size(780, 71);
            this.pl_patInfo.TabIndex = 4;
            // 
            // txtJYDJH
            // 
            this.txtJYDJH.BackColor = System.Drawing.Color.White;
            this.txtJYDJH.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtJYDJH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJYDJH.BorderWidth = 1;
            this.txtJYDJH.EmptyTextTip = null;
            this.txtJYDJH.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtJYDJH.Location = new System.Drawing.Point(545, 4);
            this.txtJYDJH.Name = "txtJYDJH";
            this.txtJYDJH.ReadOnly = true;
            this.txtJYDJH.Size = new System.Drawing.Size(200, 25);
            this.txtJYDJH.TabIndex = 226;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(468, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 17);
            this.label5.TabIndex = 225;
            this.label5.Text = "就医登记号：";
            // 
            // txtIDCard
            // 
            this.txtIDCard.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtIDCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIDCard.BorderWidth = 1;
            this.txtIDCard.EmptyTextTip = null;
            this.txtIDCard.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtIDCard.Location = new System.Drawing.Point(545, 33);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.ReadOnly = true;
            this.txtIDCard.Size = new System.Drawing.Size(200, 25);
            this.txtIDCard.TabIndex = 224;
            // 
            // txtName
            // 
            this.txtName.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.BorderWidth = 1;
            this.txtName.EmptyTextTip = null;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtName.Location = new System.Drawing.Point(303, 33);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(161, 25);
            this.txtName.TabIndex = 223;
            // 
            // txtZYH
            // 
            this.txtZYH.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtZYH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtZYH.BorderWidth = 1;
            this.txtZYH.EmptyTextTip = null;
            this.txtZYH.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtZYH.Location = new System.Drawing.Point(93, 34);
            this.txtZYH.Name = "txtZYH";
            this.txtZYH.ReadOnly = true;
            this.txtZYH.Size = new System.Drawing.Size(146, 25);
            this.txtZYH.TabIndex = 222;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(481, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 195;
            this.label3.Text = "身份证号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 17);
            this.label2.TabIndex = 194;
            this.label2.Text = "住 院 号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(262, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 190;
            this.label1.Text = "姓名：";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Orange;
            this.label10.Location = new System.Drawing.Point(4, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(6, 17);
            this.label10.TabIndex = 189;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 188;
            this.label4.Text = "基本信息";
            // 
            // frmYBIpdCharge_SYDYB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 641);
            this.Controls.Add(this.plMain);
            this.MaximumSize = new System.Drawing.Size(1366, 738);
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmYBIpdCharge_SYDYB";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "住院医保结算";
            this.Load += new System.EventHandler(this.frmYBIpdCharge_SYDYB_Load);
            this.Shown += new System.EventHandler(this.frmYBIpdCharge_SYDYB_Shown);
            this.plMain.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ucPanelEx1.ResumeLayout(false);
            this.ucPanelEx1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pl_patInfo.ResumeLayout(false);
            this.pl_patInfo.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private jalmeDor.Base.Control.UCPanelEx pl_patInfo;
        internal jalmeDor.Base.Control.UCTextBoxEx txtIDCard;
        internal jalmeDor.Base.Control.UCTextBoxEx txtName;
        internal jalmeDor.Base.Control.UCTextBoxEx txtZYH;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.LinkLabel linkCancelCYDJ;
        internal System.Windows.Forms.LinkLabel linkCancleUpload;
        internal jalmeDor.Base.Control.UCButtonEx btnYBCharge;
        internal jalmeDor.Base.Control.UCButtonEx btnPreCharge;
        internal jalmeDor.Base.Control.UCButtonEx btnCYDJ;
        internal jalmeDor.Base.Control.UCButtonEx btnFeeUpload;
        internal jalmeDor.Base.Control.UCButtonEx btnCancle;
        internal jalmeDor.Base.Control.UCButtonEx btnOk;
        internal jalmeDor.Base.Control.UCButtonEx btnYBReg;
        internal System.Windows.Forms.LinkLabel linkCancelYBCharge;
        internal System.Windows.Forms.Panel plMain;
        internal jalmeDor.Base.Control.UCTextBoxEx txtJYDJH;
        private System.Windows.Forms.Label label5;
        private UCPopupExpandPanelEx ucPanelEx1;
        internal jalmeDor.Base.Control.UCComboBoxEx cboCYYY;
        private System.Windows.Forms.Label label9;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected ucCYDeptSelect;
        private System.Windows.Forms.Label label12;
        internal jalmeDor.Base.Control.UCDateTimePickerEx dtpOutPatDat;
        private System.Windows.Forms.Label label15;
        internal jalmeDor.Base.Control.UCTextBoxEx txtICD;
        private System.Windows.Forms.Label label16;
        internal jalmeDor.Base.Control.UCTextBoxEx txtCYZD;
        private System.Windows.Forms.Label label20;
        private jalmeDor.Base.Control.UCPanelEx panel5;
        internal System.Windows.Forms.WebBrowser webChargeInfo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel6;
        private UCPopupExpandPanelEx panel4;
        internal jalmeDor.Base.Control.UCTextBoxEx txtAccMny;
        internal jalmeDor.Base.Control.UCTextBoxEx txtSbMny;
        internal jalmeDor.Base.Control.UCTextBoxEx txtTotalMny;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel1;
    }
}
