using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.FileHelper;
using jalmeDor.Base.Config;
using jalmeDor.Base.Login;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui.Classes.Util;
using jalmeDor.Opd.Control;
using jalmeDor.Base;
using jalmeDor.Opd.ValueObject.QiChen;
using jalmeDor.Opd.Charge.Led;
using jalmeDor.Opd.ValueObject;
using Newtonsoft.Json;
using jalmeDor.Opd.Gui;
using jalmeDor.Opd.Nurse.Gui;
using jalmeDor.Opd.Info;
using jalmeDor.Base.Global.FileLogger;
using jalmeDor.Mt.ValueObject;
using jalmeDor.Mt.Interface;
using jalmeDor.Valrilor.ElectronicInvoice;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Public.ThirdPartyPayment;
using jalmeDor.Ins.ValueObject.SZ_CitizenCard;
using jalmeDor.Ins.Interface.SZ_CitizenCard;
using jalmeDor.Base.Global.Data.Entity;
using jalmeDor.Base.Classes;
using jalmeDor.Base.Gui.Classes.Class;
using jalmeDor.Base.Gui.Classes.Share;
using System.Web;
using jalmeDor.Image.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Opd.Charge.Gui.Classes.ECG;
using jalmeDor.Opd.Charge.Gui.Classes.VacCard;
using jalmeDor.Opd.Charge.Gui.Classes.ZhongTian;

namespace jalmeDor.Opd.Charge.Gui
{
    public partial class frmOPReckoningNew : frmMDI_Ixdelio_lorbeTo
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOPReckoningNew));
            lblHint = new Label();
            txtInvono = new TextBox();
            label7 = new Label();
            panel17 = new Panel();
            label17 = new Label();
            cboPayMode1 = new ComboBox();
            panel13 = new jalmeDor.Base.Control.UCPanelEx();
            flowLayoutPanel1 = new FlowLayoutPanel();
            btnWxPay = new jalmeDor.Base.Control.UCButtonEx();
            btnReckoning = new jalmeDor.Base.Control.UCButtonEx();
            btnPrev = new jalmeDor.Base.Control.UCButtonEx();
            btnYB = new jalmeDor.Base.Control.UCButtonEx();
            btnFP = new jalmeDor.Base.Control.UCButtonEx();
            txtQRcode = new jalmeDor.Base.Control.UCTextBoxEx();
            lblQR = new Label();
            txtICNo = new jalmeDor.Base.Control.UCTextBoxEx();
            lblICNo = new Label();
            lblChangeMoney = new Label();
            panel14 = new jalmeDor.Base.Control.UCPanelEx();
            cboPayMode2 = new ComboBox();
            lblMoneyPayType = new Label();
            panel16 = new jalmeDor.Base.Control.UCPanelEx();
            txtPayMode3Money = new TextBox();
            dgInvoiceCat = new jalmeDor.Base.Control.UCDataGridViewEx();
            colFpfl = new DataGridViewTextBoxColumn();
            colHjze = new DataGridViewTextBoxColumn();
            colJzje = new DataGridViewTextBoxColumn();
            colYhje = new DataGridViewTextBoxColumn();
            panel6 = new jalmeDor.Base.Control.UCPanelEx();
            panel7 = new Panel();
            chkArrearage = new jalmeDor.Base.Control.UCCheckBoxEx();
            txtArrearage = new jalmeDor.Base.Control.UCTextBoxEx();
            pnlFreeZalranexNo = new Panel();
            lblFreeZalranexNo = new Label();
            label14 = new Label();
            plInfo = new Panel();
            pictureBox1 = new PictureBox();
            lblInfo = new Label();
            plQuota = new Panel();
            lblCanAcct = new Label();
            label10 = new Label();
            lblCanAcctOhter = new Label();
            label15 = new Label();
            lblCanAcctMed = new Label();
            label11 = new Label();
            lblReturnLine = new Label();
            lblOrgPayName2 = new Label();
            lblOrgPayMoney2 = new Label();
            lblOrgPayName1 = new Label();
            lblOrgPayMoney1 = new Label();
            label8 = new Label();
            label13 = new Label();
            lblPartReturn = new Label();
            lblcxezfje = new Label();
            lblxenzfje = new Label();
            label12 = new Label();
            label6 = new Label();
            panel3 = new jalmeDor.Base.Control.UCPanelEx();
            lblAcctMoney = new TextBox();
            label1 = new Label();
            label3 = new Label();
            panel15 = new jalmeDor.Base.Control.UCPanelEx();
            cboPayMode3 = new ComboBox();
            panel4 = new jalmeDor.Base.Control.UCPanelEx();
            lblSbMoney = new Label();
            m_txtselfcharge = new TextBox();
            lblChangeName = new Label();
            pnlLoveHeart1 = new jalmeDor.Base.Control.UCPanelEx();
            label9 = new Label();
            label4 = new Label();
            label5 = new Label();
            panel2 = new jalmeDor.Base.Control.UCPanelEx();
            lblTotalMoney = new Label();
            panel10 = new jalmeDor.Base.Control.UCPanelEx();
            txtPayMode1Money = new TextBox();
            lblMsg = new Label();
            panel11 = new jalmeDor.Base.Control.UCPanelEx();
            txtPayMode2Money = new TextBox();
            panel12 = new jalmeDor.Base.Control.UCPanelEx();
            pnlLoveHeart2 = new jalmeDor.Base.Control.UCPanelEx();
            lblLoveHeartAcctMoney = new Label();
            panel5 = new jalmeDor.Base.Control.UCPanelEx();
            panel8 = new Panel();
            lblEleInvoiceTips = new Label();
            btnChangeBillType = new Button();
            tableLayoutPanel3 = new TableLayoutPanel();
            ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            label16 = new Label();
            lblPayName1 = new Label();
            label2 = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            ucPanelEx2 = new jalmeDor.Base.Control.UCPanelEx();
            ucPanelEx3 = new jalmeDor.Base.Control.UCPanelEx();
            ucPanelEx4 = new jalmeDor.Base.Control.UCPanelEx();
            chkNoPrintInvoice = new CheckBox();
            panel17.SuspendLayout();
            panel13.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            panel14.SuspendLayout();
            panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgInvoiceCat)).BeginInit();
            panel6.SuspendLayout();
            panel7.SuspendLayout();
            pnlFreeZalranexNo.SuspendLayout();
            plInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            plQuota.SuspendLayout();
            panel3.SuspendLayout();
            panel15.SuspendLayout();
            panel4.SuspendLayout();
            pnlLoveHeart1.SuspendLayout();
            panel2.SuspendLayout();
            panel10.SuspendLayout();
            panel11.SuspendLayout();
            panel12.SuspendLayout();
            pnlLoveHeart2.SuspendLayout();
            panel5.SuspendLayout();
            panel8.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ucPanelEx1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ucPanelEx2.SuspendLayout();
            ucPanelEx3.SuspendLayout();
            ucPanelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHint
            // 
            lblHint.Anchor = AnchorStyles.None;
            lblHint.Font = new Font("微软雅黑", 9F);
            lblHint.ForeColor = Color.Blue;
            lblHint.Location = new Point(219, 20);
            lblHint.Name = "lblHint";
            lblHint.Size = new Size(122, 15);
            lblHint.TabIndex = 1001;
            lblHint.Text = "同当前打印发票号->";
            lblHint.TextAlign = ContentAlignment.MiddleLeft;
            lblHint.Visible = false;
            // 
            // txtInvono
            // 
            txtInvono.BackColor = Color.White;
            txtInvono.BorderStyle = BorderStyle.None;
            txtInvono.CharacterCasing = CharacterCasing.Upper;
            txtInvono.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            txtInvono.ForeColor = Color.Black;
            txtInvono.Location = new Point(72, 4);
            txtInvono.MaxLength = 15;
            txtInvono.Name = "txtInvono";
            txtInvono.Size = new Size(205, 22);
            txtInvono.TabIndex = 1000;
            txtInvono.TextChanged += new EventHandler(this.txtInvono_TextChanged);
            txtInvono.KeyDown += new KeyEventHandler(this.txtInvono_KeyDown);
            // 
            // label7
            // 
            label7.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            label7.Location = new Point(14, 5);
            label7.Name = "label7";
            label7.Size = new Size(60, 20);
            label7.TabIndex = 4;
            label7.Text = "发票号：";
            label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel17
            // 
            panel17.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            panel17.Controls.Add(label17);
            panel17.Controls.Add(this.txtInvono);
            panel17.Controls.Add(label7);
            panel17.Location = new Point(397, 9);
            panel17.Margin = new Padding(0);
            panel17.Name = "panel17";
            panel17.Size = new Size(282, 30);
            panel17.TabIndex = 24;
            // 
            // label17
            // 
            label17.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            label17.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            label17.ForeColor = Color.Black;
            label17.Location = new Point(5, 8);
            label17.Name = "label17";
            label17.Size = new Size(6, 16);
            label17.TabIndex = 1002;
            label17.Text = "费用";
            // 
            // cboPayMode1
            // 
            cboPayMode1.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPayMode1.FlatStyle = FlatStyle.Flat;
            cboPayMode1.Font = new Font("微软雅黑", 10F);
            cboPayMode1.FormattingEnabled = true;
            cboPayMode1.ItemHeight = 19;
            cboPayMode1.Location = new Point(6, 18);
            cboPayMode1.Margin = new Padding(0);
            cboPayMode1.Name = "cboPayMode1";
            cboPayMode1.Size = new Size(89, 27);
            cboPayMode1.TabIndex = 1;
            cboPayMode1.SelectedIndexChanged += new EventHandler(this.cboPayMode1_SelectedIndexChanged);
            cboPayMode1.GotFocus += new EventHandler(this.cboPayMode1_GotFocus);
            cboPayMode1.KeyDown += new KeyEventHandler(this.cboPayMode1_KeyDown);
            // 
            // panel13
            // 
            panel13.BackColor = Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            panel13.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel13.BorderSide = ToolStripStatusLabelBorderSides.Top;
            panel13.Controls.Add(flowLayoutPanel1);
            panel13.Controls.Add(txtQRcode);
            panel13.Controls.Add(lblQR);
            panel13.Controls.Add(txtICNo);
            panel13.Controls.Add(lblICNo);
            panel13.Controls.Add(chkNoPrintInvoice);
            panel13.Dock = DockStyle.Bottom;
            panel13.Location = new Point(0, 554);
            panel13.Margin = new Padding(0);
            panel13.Name = "panel13";
            panel13.Size = new Size(693, 60);
            panel13.TabIndex = 18;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            flowLayoutPanel1.Controls.Add(btnWxPay);
            flowLayoutPanel1.Controls.Add(btnReckoning);
            flowLayoutPanel1.Controls.Add(btnPrev);
            flowLayoutPanel1.Controls.Add(btnYB);
            flowLayoutPanel1.Controls.Add(this.btnFP);
            flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel1.Location = new Point(247, 9);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(440, 45);
            flowLayoutPanel1.TabIndex = 31;
            // 
            // btnWxPay
            // 
            btnWxPay.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            btnWxPay.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            btnWxPay.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            btnWxPay.ConerRadius = 5;
            btnWxPay.Cursor = Cursors.Hand;
            btnWxPay.FlatAppearance.BorderSize = 0;
            btnWxPay.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            btnWxPay.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnWxPay.FlatStyle = FlatStyle.Flat;
            btnWxPay.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            btnWxPay.ForeColor = Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            btnWxPay.ImageNameDefalut = "";
            btnWxPay.ImageNameMouseMove = "";
            btnWxPay.IsRadius = true;
            btnWxPay.IsShowRect = true;
            btnWxPay.Location = new Point(355, 3);
            btnWxPay.MouthMoveColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnWxPay.Name = "btnWxPay";
            btnWxPay.RectColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnWxPay.RectWidth = 1;
            btnWxPay.Size = new Size(82, 34);
            btnWxPay.TabIndex = 30;
            btnWxPay.Text = "二维码";
            btnWxPay.UseVisualStyleBackColor = false;
            btnWxPay.Visible = false;
            btnWxPay.Click += new EventHandler(this.btnWxPay_Click);
            // 
            // btnReckoning
            // 
            btnReckoning.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            btnReckoning.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            btnReckoning.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            btnReckoning.ConerRadius = 5;
            btnReckoning.Cursor = Cursors.Hand;
            btnReckoning.FlatAppearance.BorderSize = 0;
            btnReckoning.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            btnReckoning.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnReckoning.FlatStyle = FlatStyle.Flat;
            btnReckoning.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            btnReckoning.ForeColor = Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            btnReckoning.ImageNameDefalut = "";
            btnReckoning.ImageNameMouseMove = "";
            btnReckoning.IsRadius = true;
            btnReckoning.IsShowRect = true;
            btnReckoning.Location = new Point(238, 3);
            btnReckoning.MouthMoveColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnReckoning.Name = "btnReckoning";
            btnReckoning.RectColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnReckoning.RectWidth = 1;
            btnReckoning.Size = new Size(111, 34);
            btnReckoning.TabIndex = 4;
            btnReckoning.Text = "结账 F8";
            btnReckoning.UseVisualStyleBackColor = false;
            btnReckoning.Click += new EventHandler(this.btnReckoning_Click);
            // 
            // btnPrev
            // 
            btnPrev.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            btnPrev.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            btnPrev.ConerRadius = 5;
            btnPrev.FlatAppearance.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            btnPrev.FlatAppearance.BorderSize = 0;
            btnPrev.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            btnPrev.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnPrev.FlatStyle = FlatStyle.Flat;
            btnPrev.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            btnPrev.ForeColor = Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            btnPrev.ImageNameDefalut = "";
            btnPrev.ImageNameMouseMove = "";
            btnPrev.IsRadius = true;
            btnPrev.IsShowRect = true;
            btnPrev.Location = new Point(121, 3);
            btnPrev.MouthMoveColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnPrev.Name = "btnPrev";
            btnPrev.RectColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnPrev.RectWidth = 1;
            btnPrev.Size = new Size(111, 34);
            btnPrev.TabIndex = 27;
            btnPrev.Text = "优惠折扣";
            btnPrev.UseVisualStyleBackColor = false;
            btnPrev.Click += new EventHandler(this.btnPrev_Click);
            // 
            // btnYB
            // 
            btnYB.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            btnYB.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            btnYB.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            btnYB.ConerRadius = 5;
            btnYB.Cursor = Cursors.Hand;
            btnYB.FlatAppearance.BorderColor = Color.White;
            btnYB.FlatAppearance.BorderSize = 0;
            btnYB.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            btnYB.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnYB.FlatStyle = FlatStyle.Flat;
            btnYB.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            btnYB.ForeColor = Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            btnYB.ImageAlign = ContentAlignment.MiddleLeft;
            btnYB.ImageNameDefalut = "";
            btnYB.ImageNameMouseMove = "";
            btnYB.IsRadius = true;
            btnYB.IsShowRect = true;
            btnYB.Location = new Point(4, 3);
            btnYB.MouthMoveColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnYB.Name = "btnYB";
            btnYB.RectColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnYB.RectWidth = 1;
            btnYB.Size = new Size(111, 34);
            btnYB.TabIndex = 5;
            btnYB.Text = "医保结算 F5";
            btnYB.UseVisualStyleBackColor = false;
            btnYB.Click += new EventHandler(this.btnYB_Click);
            // 
            // btnFP
            // 
            btnFP.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            btnFP.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            btnFP.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            btnFP.ConerRadius = 5;
            btnFP.Cursor = Cursors.Hand;
            btnFP.FlatAppearance.BorderSize = 0;
            btnFP.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            btnFP.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnFP.FlatStyle = FlatStyle.Flat;
            btnFP.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            btnFP.ForeColor = Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            btnFP.ImageNameDefalut = "";
            btnFP.ImageNameMouseMove = "";
            btnFP.IsRadius = true;
            btnFP.IsShowRect = true;
            btnFP.Location = new Point(326, 43);
            btnFP.MouthMoveColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnFP.Name = "btnFP";
            btnFP.RectColor = Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            btnFP.RectWidth = 1;
            btnFP.Size = new Size(111, 34);
            btnFP.TabIndex = 6;
            btnFP.Text = "分票 &P";
            btnFP.UseVisualStyleBackColor = false;
            btnFP.Visible = false;
            btnFP.Click += new EventHandler(this.btnFP_Click);
            // 
            // txtQRcode
            // 
            txtQRcode.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            txtQRcode.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            txtQRcode.BorderStyle = BorderStyle.FixedSingle;
            txtQRcode.BorderWidth = 1;
            txtQRcode.EmptyTextTip = null;
            txtQRcode.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            txtQRcode.ForeColor = Color.Black;
            txtQRcode.Location = new Point(69, 32);
            txtQRcode.Name = "txtQRcode";
            txtQRcode.Size = new Size(150, 23);
            txtQRcode.TabIndex = 28;
            txtQRcode.KeyDown += new KeyEventHandler(this.txtQRcode_KeyDown);
            // 
            // lblQR
            // 
            lblQR.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblQR.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            lblQR.ForeColor = Color.Red;
            lblQR.Location = new Point(5, 34);
            lblQR.Name = "lblQR";
            lblQR.Size = new Size(61, 20);
            lblQR.TabIndex = 29;
            lblQR.Text = "微信条码";
            lblQR.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtICNo
            // 
            txtICNo.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            txtICNo.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            txtICNo.BorderStyle = BorderStyle.FixedSingle;
            txtICNo.BorderWidth = 1;
            txtICNo.EmptyTextTip = null;
            txtICNo.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            txtICNo.ForeColor = Color.Black;
            txtICNo.Location = new Point(69, 6);
            txtICNo.Name = "txtICNo";
            txtICNo.Size = new Size(150, 23);
            txtICNo.TabIndex = 3;
            txtICNo.Visible = false;
            txtICNo.KeyDown += new KeyEventHandler(this.txtICNo_KeyDown);
            // 
            // lblICNo
            // 
            lblICNo.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblICNo.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            lblICNo.ForeColor = Color.Red;
            lblICNo.Location = new Point(5, 8);
            lblICNo.Name = "lblICNo";
            lblICNo.Size = new Size(40, 20);
            lblICNo.TabIndex = 23;
            lblICNo.Text = "卡号";
            lblICNo.TextAlign = ContentAlignment.MiddleCenter;
            lblICNo.Visible = false;
            // 
            // lblChangeMoney
            // 
            lblChangeMoney.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblChangeMoney.Font = new Font("Arial", 30F);
            lblChangeMoney.ForeColor = Color.OrangeRed;
            lblChangeMoney.Location = new Point(5, 5);
            lblChangeMoney.Name = "lblChangeMoney";
            lblChangeMoney.Size = new Size(262, 51);
            lblChangeMoney.TabIndex = 13;
            lblChangeMoney.TextAlign = ContentAlignment.TopRight;
            // 
            // panel14
            // 
            panel14.BackColor = Color.White;
            panel14.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel14.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            panel14.Controls.Add(cboPayMode1);
            panel14.Dock = DockStyle.Fill;
            panel14.Location = new Point(1, 1);
            panel14.Margin = new Padding(0);
            panel14.Name = "panel14";
            panel14.Size = new Size(100, 57);
            panel14.TabIndex = 19;
            // 
            // cboPayMode2
            // 
            cboPayMode2.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPayMode2.FlatStyle = FlatStyle.Flat;
            cboPayMode2.Font = new Font("微软雅黑", 10F);
            cboPayMode2.FormattingEnabled = true;
            cboPayMode2.ItemHeight = 19;
            cboPayMode2.Location = new Point(6, 18);
            cboPayMode2.Margin = new Padding(0);
            cboPayMode2.Name = "cboPayMode2";
            cboPayMode2.Size = new Size(89, 27);
            cboPayMode2.TabIndex = 1;
            cboPayMode2.SelectedIndexChanged += new EventHandler(this.cboPayMode2_SelectedValueChanged);
            cboPayMode2.KeyDown += new KeyEventHandler(this.cboPayMode2_KeyDown);
            // 
            // lblMoneyPayType
            // 
            lblMoneyPayType.Font = new Font("宋体", 11.25F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            lblMoneyPayType.Location = new Point(2, 17);
            lblMoneyPayType.Name = "lblMoneyPayType";
            lblMoneyPayType.Size = new Size(92, 28);
            lblMoneyPayType.TabIndex = 7;
            lblMoneyPayType.Text = "现金";
            lblMoneyPayType.TextAlign = ContentAlignment.MiddleLeft;
            lblMoneyPayType.Visible = false;
            // 
            // panel16
            // 
            panel16.BackColor = Color.White;
            panel16.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel16.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Top;
            panel16.Controls.Add(txtPayMode3Money);
            panel16.Dock = DockStyle.Fill;
            panel16.Location = new Point(101, 115);
            panel16.Margin = new Padding(0);
            panel16.Name = "panel16";
            panel16.Size = new Size(273, 57);
            panel16.TabIndex = 22;
            // 
            // txtPayMode3Money
            // 
            txtPayMode3Money.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtPayMode3Money.BackColor = Color.White;
            txtPayMode3Money.BorderStyle = BorderStyle.None;
            txtPayMode3Money.Font = new Font("Arial", 30F);
            txtPayMode3Money.ForeColor = Color.Black;
            txtPayMode3Money.Location = new Point(5, 5);
            txtPayMode3Money.Name = "txtPayMode3Money";
            txtPayMode3Money.Size = new Size(262, 46);
            txtPayMode3Money.TabIndex = 2;
            txtPayMode3Money.TextAlign = HorizontalAlignment.Right;
            txtPayMode3Money.TextChanged += new EventHandler(txtPayMode3Money_TextChanged);
            txtPayMode3Money.KeyDown += new KeyEventHandler(this.txtPayMode2Money_KeyDown);
            // 
            // dgInvoiceCat
            // 
            dgInvoiceCat.AllowUserToAddRows = false;
            dgInvoiceCat.AllowUserToDeleteRows = false;
            dgInvoiceCat.AllowUserToResizeColumns = false;
            dgInvoiceCat.AllowUserToResizeRows = false;
            dgInvoiceCat.BackgroundColor = Color.White;
            dgInvoiceCat.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 10F);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgInvoiceCat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgInvoiceCat.ColumnHeadersHeight = 31;
            dgInvoiceCat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgInvoiceCat.Columns.AddRange(new DataGridViewColumn[] { colFpfl, colHjze, colJzje, colYhje });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 10F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgInvoiceCat.DefaultCellStyle = dataGridViewCellStyle2;
            dgInvoiceCat.EditMode = DataGridViewEditMode.EditOnEnter;
            dgInvoiceCat.EnableHeadersVisualStyles = false;
            dgInvoiceCat.GridColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            dgInvoiceCat.Location = new Point(0, 0);
            dgInvoiceCat.MultiSelect = false;
            dgInvoiceCat.Name = "dgInvoiceCat";
            dgInvoiceCat.OutSideBorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            dgInvoiceCat.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.Red;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dgInvoiceCat.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgInvoiceCat.RowHeadersVisible = false;
            dgInvoiceCat.RowHeadersWidth = 46;
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 10F);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dgInvoiceCat.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dgInvoiceCat.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 10F);
            dgInvoiceCat.RowTemplate.Height = 26;
            dgInvoiceCat.ScrollBars = ScrollBars.Vertical;
            dgInvoiceCat.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgInvoiceCat.ShowCellErrors = false;
            dgInvoiceCat.ShowRowErrors = false;
            dgInvoiceCat.Size = new Size(278, 203);
            dgInvoiceCat.TabIndex = 15;
            // 
            // colFpfl
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            dataGridViewCellStyle5.SelectionBackColor = Color.White;
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            colFpfl.DefaultCellStyle = dataGridViewCellStyle5;
            colFpfl.HeaderText = "发票分类";
            colFpfl.Name = "colFpfl";
            colFpfl.ReadOnly = true;
            colFpfl.Width = 90;
            // 
            // colHjze
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            dataGridViewCellStyle6.SelectionBackColor = Color.White;
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            colHjze.DefaultCellStyle = dataGridViewCellStyle6;
            colHjze.HeaderText = "实收自付总额";
            colHjze.Name = "colHjze";
            colHjze.ReadOnly = true;
            colHjze.Width = 110;
            // 
            // colJzje
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new Font("Arial", 12F);
            dataGridViewCellStyle7.ForeColor = Color.Blue;
            dataGridViewCellStyle7.SelectionBackColor = Color.White;
            dataGridViewCellStyle7.SelectionForeColor = Color.Blue;
            colJzje.DefaultCellStyle = dataGridViewCellStyle7;
            colJzje.HeaderText = "浮动金额";
            colJzje.Name = "colJzje";
            colJzje.ReadOnly = true;
            colJzje.Width = 90;
            // 
            // colYhje
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            dataGridViewCellStyle9.ForeColor = Color.Blue;
            dataGridViewCellStyle9.SelectionBackColor = Color.White;
            dataGridViewCellStyle9.SelectionForeColor = Color.Blue;
            colYhje.DefaultCellStyle = dataGridViewCellStyle9;
            colYhje.HeaderText = "优惠金额";
            colYhje.Name = "colYhje";
            colYhje.ReadOnly = true;
            colYhje.Width = 90;
            // 
            // panel6
            // 
            panel6.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            panel6.BackColor = Color.White;
            panel6.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel6.BorderSide = ToolStripStatusLabelBorderSides.All;
            panel6.Controls.Add(panel7);
            panel6.Controls.Add(pnlFreeZalranexNo);
            panel6.Controls.Add(dgInvoiceCat);
            panel6.Controls.Add(plInfo);
            panel6.Controls.Add(plQuota);
            panel6.Location = new Point(402, 43);
            panel6.Margin = new Padding(0);
            panel6.Name = "panel6";
            panel6.Padding = new Padding(1);
            panel6.Size = new Size(278, 504);
            panel6.TabIndex = 1003;
            // 
            // panel7
            // 
            panel7.Controls.Add(chkArrearage);
            panel7.Controls.Add(txtArrearage);
            panel7.Dock = DockStyle.Bottom;
            panel7.Location = new Point(1, 459);
            panel7.Name = "panel7";
            panel7.Size = new Size(276, 44);
            panel7.TabIndex = 19;
            // 
            // chkArrearage
            // 
            chkArrearage.AutoSize = true;
            chkArrearage.BackColor = Color.Transparent;
            chkArrearage.Font = new Font("微软雅黑", 10F);
            chkArrearage.Location = new Point(14, 12);
            chkArrearage.Name = "chkArrearage";
            chkArrearage.Periphercolor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            chkArrearage.Size = new Size(98, 24);
            chkArrearage.Stipplecolor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            chkArrearage.TabIndex = 2;
            chkArrearage.Text = "欠费记账：";
            chkArrearage.UseVisualStyleBackColor = true;
            chkArrearage.CheckedChanged += new EventHandler(this.chkArrearage_CheckedChanged);
            // 
            // txtArrearage
            // 
            txtArrearage.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            txtArrearage.BorderStyle = BorderStyle.FixedSingle;
            txtArrearage.BorderWidth = 1;
            txtArrearage.EmptyTextTip = null;
            txtArrearage.Font = new Font("微软雅黑", 10F);
            txtArrearage.Location = new Point(113, 10);
            txtArrearage.Name = "txtArrearage";
            txtArrearage.ReadOnly = true;
            txtArrearage.Size = new Size(155, 25);
            txtArrearage.TabIndex = 1;
            // 
            // pnlFreeZalranexNo
            // 
            pnlFreeZalranexNo.Controls.Add(lblFreeZalranexNo);
            pnlFreeZalranexNo.Controls.Add(label14);
            pnlFreeZalranexNo.Location = new Point(3, 141);
            pnlFreeZalranexNo.Name = "pnlFreeZalranexNo";
            pnlFreeZalranexNo.Size = new Size(273, 60);
            pnlFreeZalranexNo.TabIndex = 18;
            pnlFreeZalranexNo.Visible = false;
            // 
            // lblFreeZalranexNo
            // 
            lblFreeZalranexNo.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            lblFreeZalranexNo.ForeColor = Color.Red;
            lblFreeZalranexNo.Location = new Point(7, 29);
            lblFreeZalranexNo.Name = "lblFreeZalranexNo";
            lblFreeZalranexNo.Size = new Size(264, 27);
            lblFreeZalranexNo.TabIndex = 1;
            lblFreeZalranexNo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            label14.ForeColor = Color.Red;
            label14.Location = new Point(3, 5);
            label14.Name = "label14";
            label14.Size = new Size(90, 22);
            label14.TabIndex = 0;
            label14.Text = "公费编号：";
            label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // plInfo
            // 
            plInfo.Controls.Add(pictureBox1);
            plInfo.Controls.Add(lblInfo);
            plInfo.Dock = DockStyle.Bottom;
            plInfo.Location = new Point(1, 503);
            plInfo.Name = "plInfo";
            plInfo.Size = new Size(276, 0);
            plInfo.TabIndex = 16;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(5, 6);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(16, 16);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            // 
            // lblInfo
            // 
            lblInfo.ForeColor = Color.DarkGreen;
            lblInfo.Location = new Point(28, 4);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(244, 22);
            lblInfo.TabIndex = 0;
            lblInfo.Text = "就绪...";
            lblInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // plQuota
            // 
            plQuota.Controls.Add(lblCanAcct);
            plQuota.Controls.Add(label10);
            plQuota.Controls.Add(lblCanAcctOhter);
            plQuota.Controls.Add(label15);
            plQuota.Controls.Add(lblCanAcctMed);
            plQuota.Controls.Add(label11);
            plQuota.Controls.Add(lblReturnLine);
            plQuota.Controls.Add(lblOrgPayName2);
            plQuota.Controls.Add(lblOrgPayMoney2);
            plQuota.Controls.Add(lblOrgPayName1);
            plQuota.Controls.Add(lblOrgPayMoney1);
            plQuota.Controls.Add(label8);
            plQuota.Controls.Add(label13);
            plQuota.Controls.Add(lblPartReturn);
            plQuota.Controls.Add(lblcxezfje);
            plQuota.Controls.Add(lblxenzfje);
            plQuota.Controls.Add(label12);
            plQuota.Controls.Add(label6);
            plQuota.Location = new Point(2, 205);
            plQuota.Name = "plQuota";
            plQuota.Size = new Size(274, 173);
            plQuota.TabIndex = 17;
            // 
            // lblCanAcct
            // 
            lblCanAcct.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblCanAcct.Font = new Font("Arial", 15F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            lblCanAcct.ForeColor = Color.Red;
            lblCanAcct.Location = new Point(142, 94);
            lblCanAcct.Name = "lblCanAcct";
            lblCanAcct.Size = new Size(127, 20);
            lblCanAcct.TabIndex = 26;
            lblCanAcct.TextAlign = ContentAlignment.MiddleLeft;
            lblCanAcct.Visible = false;
            // 
            // label10
            // 
            label10.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            label10.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            label10.ForeColor = Color.Red;
            label10.Location = new Point(4, 93);
            label10.Name = "label10";
            label10.Size = new Size(127, 20);
            label10.TabIndex = 25;
            label10.Text = "公费可记账合计：";
            label10.TextAlign = ContentAlignment.MiddleRight;
            label10.Visible = false;
            // 
            // lblCanAcctOhter
            // 
            lblCanAcctOhter.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblCanAcctOhter.Font = new Font("微软雅黑", 9.75F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            lblCanAcctOhter.ForeColor = Color.Red;
            lblCanAcctOhter.Location = new Point(165, 26);
            lblCanAcctOhter.Name = "lblCanAcctOhter";
            lblCanAcctOhter.Size = new Size(99, 20);
            lblCanAcctOhter.TabIndex = 24;
            lblCanAcctOhter.Text = "0";
            lblCanAcctOhter.TextAlign = ContentAlignment.MiddleLeft;
            lblCanAcctOhter.Visible = false;
            // 
            // label15
            // 
            label15.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            label15.Font = new Font("微软雅黑", 9.75F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            label15.ForeColor = Color.Red;
            label15.Location = new Point(155, 1);
            label15.Name = "label15";
            label15.Size = new Size(113, 20);
            label15.TabIndex = 23;
            label15.Text = "非药费可记账：";
            label15.TextAlign = ContentAlignment.MiddleRight;
            label15.Visible = false;
            // 
            // lblCanAcctMed
            // 
            lblCanAcctMed.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblCanAcctMed.Font = new Font("微软雅黑", 9.75F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            lblCanAcctMed.ForeColor = Color.Red;
            lblCanAcctMed.Location = new Point(5, 26);
            lblCanAcctMed.Name = "lblCanAcctMed";
            lblCanAcctMed.Size = new Size(99, 20);
            lblCanAcctMed.TabIndex = 22;
            lblCanAcctMed.Text = "0";
            lblCanAcctMed.TextAlign = ContentAlignment.MiddleLeft;
            lblCanAcctMed.Visible = false;
            // 
            // label11
            // 
            label11.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            label11.Font = new Font("微软雅黑", 9.75F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            label11.ForeColor = Color.Red;
            label11.Location = new Point(5, 1);
            label11.Name = "label11";
            label11.Size = new Size(99, 20);
            label11.TabIndex = 21;
            label11.Text = "药费可记账：";
            label11.TextAlign = ContentAlignment.MiddleRight;
            label11.Visible = false;
            // 
            // lblReturnLine
            // 
            lblReturnLine.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblReturnLine.BackColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            lblReturnLine.Font = new Font("宋体", 11.25F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            lblReturnLine.ForeColor = SystemColors.ButtonFace;
            lblReturnLine.Location = new Point(79, 88);
            lblReturnLine.Name = "lblReturnLine";
            lblReturnLine.Size = new Size(192, 1);
            lblReturnLine.TabIndex = 20;
            lblReturnLine.TextAlign = ContentAlignment.MiddleRight;
            lblReturnLine.Visible = false;
            // 
            // lblOrgPayName2
            // 
            lblOrgPayName2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblOrgPayName2.Font = new Font("宋体", 11.25F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            lblOrgPayName2.ForeColor = Color.Black;
            lblOrgPayName2.Location = new Point(4, -78);
            lblOrgPayName2.Name = "lblOrgPayName2";
            lblOrgPayName2.Size = new Size(84, 20);
            lblOrgPayName2.TabIndex = 18;
            lblOrgPayName2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrgPayMoney2
            // 
            lblOrgPayMoney2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblOrgPayMoney2.Font = new Font("Arial", 36F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            lblOrgPayMoney2.ForeColor = Color.Black;
            lblOrgPayMoney2.Location = new Point(44, -92);
            lblOrgPayMoney2.Name = "lblOrgPayMoney2";
            lblOrgPayMoney2.Size = new Size(227, 51);
            lblOrgPayMoney2.TabIndex = 19;
            lblOrgPayMoney2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblOrgPayName1
            // 
            lblOrgPayName1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblOrgPayName1.Font = new Font("宋体", 11.25F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            lblOrgPayName1.ForeColor = Color.Black;
            lblOrgPayName1.Location = new Point(4, -139);
            lblOrgPayName1.Name = "lblOrgPayName1";
            lblOrgPayName1.Size = new Size(84, 20);
            lblOrgPayName1.TabIndex = 16;
            lblOrgPayName1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrgPayMoney1
            // 
            lblOrgPayMoney1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblOrgPayMoney1.Font = new Font("Arial", 36F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            lblOrgPayMoney1.ForeColor = Color.Black;
            lblOrgPayMoney1.Location = new Point(44, -153);
            lblOrgPayMoney1.Name = "lblOrgPayMoney1";
            lblOrgPayMoney1.Size = new Size(227, 51);
            lblOrgPayMoney1.TabIndex = 17;
            lblOrgPayMoney1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            label8.BorderStyle = BorderStyle.Fixed3D;
            label8.Dock = DockStyle.Top;
            label8.Location = new Point(0, 0);
            label8.Name = "label8";
            label8.Size = new Size(274, 2);
            label8.TabIndex = 15;
            // 
            // label13
            // 
            label13.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            label13.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            label13.ForeColor = Color.Red;
            label13.Location = new Point(4, 62);
            label13.Name = "label13";
            label13.Size = new Size(84, 20);
            label13.TabIndex = 6;
            label13.Text = "退回金额：";
            label13.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPartReturn
            // 
            lblPartReturn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblPartReturn.Font = new Font("Arial", 18F);
            lblPartReturn.ForeColor = Color.Red;
            lblPartReturn.Location = new Point(44, 54);
            lblPartReturn.Name = "lblPartReturn";
            lblPartReturn.Size = new Size(227, 34);
            lblPartReturn.TabIndex = 14;
            lblPartReturn.Text = "0.00";
            lblPartReturn.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblcxezfje
            // 
            lblcxezfje.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblcxezfje.Font = new Font("Arial", 15F);
            lblcxezfje.Location = new Point(142, 146);
            lblcxezfje.Name = "lblcxezfje";
            lblcxezfje.Size = new Size(127, 20);
            lblcxezfje.TabIndex = 5;
            lblcxezfje.TextAlign = ContentAlignment.MiddleLeft;
            lblcxezfje.Visible = false;
            // 
            // lblxenzfje
            // 
            lblxenzfje.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            lblxenzfje.Font = new Font("Arial", 15F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            lblxenzfje.ForeColor = Color.Red;
            lblxenzfje.Location = new Point(142, 120);
            lblxenzfje.Name = "lblxenzfje";
            lblxenzfje.Size = new Size(127, 20);
            lblxenzfje.TabIndex = 4;
            lblxenzfje.TextAlign = ContentAlignment.MiddleLeft;
            lblxenzfje.Visible = false;
            // 
            // label12
            // 
            label12.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            label12.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            label12.Location = new Point(4, 146);
            label12.Name = "label12";
            label12.Size = new Size(127, 20);
            label12.TabIndex = 3;
            label12.Text = "其他自付金额：";
            label12.TextAlign = ContentAlignment.MiddleRight;
            label12.Visible = false;
            // 
            // label6
            // 
            label6.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            label6.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            label6.ForeColor = Color.Red;
            label6.Location = new Point(4, 119);
            label6.Name = "label6";
            label6.Size = new Size(127, 20);
            label6.TabIndex = 2;
            label6.Text = "限额内自付金额：";
            label6.TextAlign = ContentAlignment.MiddleRight;
            label6.Visible = false;
            // 
            // panel3
            // 
            panel3.BackColor = Color.White;
            panel3.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel3.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Top;
            panel3.Controls.Add(lblAcctMoney);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(101, 58);
            panel3.Margin = new Padding(0);
            panel3.Name = "panel3";
            panel3.Size = new Size(273, 57);
            panel3.TabIndex = 5;
            // 
            // lblAcctMoney
            // 
            lblAcctMoney.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblAcctMoney.BackColor = Color.White;
            lblAcctMoney.BorderStyle = BorderStyle.None;
            lblAcctMoney.Font = new Font("Arial", 36F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            lblAcctMoney.ForeColor = Color.Black;
            lblAcctMoney.Location = new Point(6, 3);
            lblAcctMoney.Name = "lblAcctMoney";
            lblAcctMoney.ReadOnly = true;
            lblAcctMoney.Size = new Size(262, 56);
            lblAcctMoney.TabIndex = 12;
            lblAcctMoney.TextAlign = HorizontalAlignment.Right;
            lblAcctMoney.TextChanged += new EventHandler(lblAcctMoney_TextChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            label1.ForeColor = Color.Black;
            label1.Location = new Point(22, 11);
            label1.Name = "label1";
            label1.Size = new Size(42, 22);
            label1.TabIndex = 1;
            label1.Text = "费用";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.None;
            label3.Font = new Font("微软雅黑", 10F);
            label3.Location = new Point(3, 18);
            label3.Name = "label3";
            label3.Size = new Size(93, 20);
            label3.TabIndex = 1;
            label3.Text = "原处方总额";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel15
            // 
            panel15.BackColor = Color.White;
            panel15.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel15.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            panel15.Controls.Add(cboPayMode2);
            panel15.Dock = DockStyle.Fill;
            panel15.Location = new Point(1, 58);
            panel15.Margin = new Padding(0);
            panel15.Name = "panel15";
            panel15.Size = new Size(100, 57);
            panel15.TabIndex = 20;
            // 
            // cboPayMode3
            // 
            cboPayMode3.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPayMode3.FlatStyle = FlatStyle.Flat;
            cboPayMode3.Font = new Font("微软雅黑", 10F);
            cboPayMode3.FormattingEnabled = true;
            cboPayMode3.ItemHeight = 19;
            cboPayMode3.Location = new Point(6, 16);
            cboPayMode3.Margin = new Padding(0);
            cboPayMode3.Name = "cboPayMode3";
            cboPayMode3.Size = new Size(89, 27);
            cboPayMode3.TabIndex = 3;
            cboPayMode3.SelectedIndexChanged += new EventHandler(cboPayMode3_SelectedIndexChanged);
            cboPayMode3.KeyDown += new KeyEventHandler(this.cboPayMode3_KeyDown);
            // 
            // panel4
            // 
            panel4.BackColor = Color.White;
            panel4.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel4.BorderSide = ToolStripStatusLabelBorderSides.All;
            panel4.Controls.Add(lblSbMoney);
            panel4.Controls.Add(m_txtselfcharge);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(101, 172);
            panel4.Margin = new Padding(0);
            panel4.Name = "panel4";
            panel4.Size = new Size(273, 60);
            panel4.TabIndex = 6;
            // 
            // lblSbMoney
            // 
            lblSbMoney.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblSbMoney.BackColor = Color.White;
            lblSbMoney.Font = new Font("Arial", 36F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            lblSbMoney.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            lblSbMoney.Location = new Point(3, 4);
            lblSbMoney.Name = "lblSbMoney";
            lblSbMoney.Size = new Size(264, 51);
            lblSbMoney.TabIndex = 12;
            lblSbMoney.TextAlign = ContentAlignment.TopRight;
            // 
            // m_txtselfcharge
            // 
            m_txtselfcharge.BackColor = Color.White;
            m_txtselfcharge.BorderStyle = BorderStyle.None;
            m_txtselfcharge.Font = new Font("Arial", 36F);
            m_txtselfcharge.ForeColor = Color.Black;
            m_txtselfcharge.Location = new Point(3, 2);
            m_txtselfcharge.Name = "m_txtselfcharge";
            m_txtselfcharge.Size = new Size(248, 56);
            m_txtselfcharge.TabIndex = 13;
            m_txtselfcharge.TextAlign = HorizontalAlignment.Right;
            m_txtselfcharge.TextChanged += new EventHandler(this.m_txtselfcharge_TextChanged);
            m_txtselfcharge.KeyDown += new KeyEventHandler(this.m_txtselfcharge_KeyDown);
            m_txtselfcharge.KeyPress += new KeyPressEventHandler(this.m_txtselfcharge_KeyPress);
            m_txtselfcharge.Leave += new EventHandler(this.m_txtselfcharge_Leave);
            // 
            // lblChangeName
            // 
            lblChangeName.Anchor = AnchorStyles.None;
            lblChangeName.Font = new Font("微软雅黑", 10F);
            lblChangeName.Location = new Point(12, 21);
            lblChangeName.Name = "lblChangeName";
            lblChangeName.Size = new Size(76, 20);
            lblChangeName.TabIndex = 21;
            lblChangeName.Text = "合计找零";
            lblChangeName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlLoveHeart1
            // 
            pnlLoveHeart1.BackColor = Color.White;
            pnlLoveHeart1.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            pnlLoveHeart1.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            pnlLoveHeart1.Controls.Add(label9);
            pnlLoveHeart1.Dock = DockStyle.Fill;
            pnlLoveHeart1.Location = new Point(1, 115);
            pnlLoveHeart1.Margin = new Padding(0);
            pnlLoveHeart1.Name = "pnlLoveHeart1";
            pnlLoveHeart1.Size = new Size(100, 57);
            pnlLoveHeart1.TabIndex = 1005;
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.None;
            label9.Font = new Font("微软雅黑", 10F);
            label9.Location = new Point(3, 19);
            label9.Name = "label9";
            label9.Size = new Size(93, 20);
            label9.TabIndex = 3;
            label9.Text = "浮动金额";
            label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.None;
            label4.Font = new Font("微软雅黑", 10F);
            label4.Location = new Point(4, 18);
            label4.Name = "label4";
            label4.Size = new Size(93, 20);
            label4.TabIndex = 2;
            label4.Text = "记帐金额";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            label4.DoubleClick += new EventHandler(this.label4_Click);
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.None;
            label5.Font = new Font("微软雅黑", 10F);
            label5.Location = new Point(6, 18);
            label5.Name = "label5";
            label5.Size = new Size(91, 20);
            label5.TabIndex = 3;
            label5.Text = "实收总额";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            panel2.BackColor = Color.White;
            panel2.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel2.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Top;
            panel2.Controls.Add(lblTotalMoney);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(101, 1);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new Size(273, 57);
            panel2.TabIndex = 4;
            // 
            // lblTotalMoney
            // 
            lblTotalMoney.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblTotalMoney.BackColor = Color.White;
            lblTotalMoney.Font = new Font("Arial", 36F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            lblTotalMoney.ForeColor = Color.Black;
            lblTotalMoney.Location = new Point(6, 4);
            lblTotalMoney.Name = "lblTotalMoney";
            lblTotalMoney.Size = new Size(262, 51);
            lblTotalMoney.TabIndex = 11;
            lblTotalMoney.TextAlign = ContentAlignment.TopRight;
            // 
            // panel10
            // 
            panel10.BackColor = Color.White;
            panel10.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel10.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Top;
            panel10.Controls.Add(txtPayMode1Money);
            panel10.Dock = DockStyle.Fill;
            panel10.Location = new Point(101, 1);
            panel10.Margin = new Padding(0);
            panel10.Name = "panel10";
            panel10.Size = new Size(273, 57);
            panel10.TabIndex = 12;
            // 
            // txtPayMode1Money
            // 
            txtPayMode1Money.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtPayMode1Money.BackColor = Color.White;
            txtPayMode1Money.BorderStyle = BorderStyle.None;
            txtPayMode1Money.Font = new Font("Arial", 30F);
            txtPayMode1Money.ForeColor = Color.Black;
            txtPayMode1Money.Location = new Point(7, 6);
            txtPayMode1Money.Name = "txtPayMode1Money";
            txtPayMode1Money.Size = new Size(259, 46);
            txtPayMode1Money.TabIndex = 1;
            txtPayMode1Money.TextAlign = HorizontalAlignment.Right;
            txtPayMode1Money.TextChanged += new EventHandler(txtPayMode1Money_TextChanged);
            // 
            // lblMsg
            // 
            lblMsg.BackColor = Color.OldLace;
            lblMsg.ForeColor = Color.Red;
            lblMsg.Location = new Point(271, 265);
            lblMsg.Name = "lblMsg";
            lblMsg.Size = new Size(191, 40);
            lblMsg.TabIndex = 2;
            lblMsg.Text = "正在支付，请稍后...";
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            lblMsg.Visible = false;
            lblMsg.TextChanged += new EventHandler(lblMsg_TextChanged);
            // 
            // panel11
            // 
            panel11.BackColor = Color.White;
            panel11.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel11.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Top;
            panel11.Controls.Add(txtPayMode2Money);
            panel11.Dock = DockStyle.Fill;
            panel11.Location = new Point(101, 58);
            panel11.Margin = new Padding(0);
            panel11.Name = "panel11";
            panel11.Size = new Size(273, 57);
            panel11.TabIndex = 13;
            // 
            // txtPayMode2Money
            // 
            txtPayMode2Money.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtPayMode2Money.BackColor = Color.White;
            txtPayMode2Money.BorderStyle = BorderStyle.None;
            txtPayMode2Money.Font = new Font("Arial", 30F);
            txtPayMode2Money.ForeColor = Color.Black;
            txtPayMode2Money.Location = new Point(6, 6);
            txtPayMode2Money.Name = "txtPayMode2Money";
            txtPayMode2Money.Size = new Size(262, 46);
            txtPayMode2Money.TabIndex = 0;
            txtPayMode2Money.TextAlign = HorizontalAlignment.Right;
            txtPayMode2Money.TextChanged += new EventHandler(txtPayMode2Money_TextChanged);
            txtPayMode2Money.KeyDown += new KeyEventHandler(this.txtPayMode1Money_KeyDown);
            // 
            // panel12
            // 
            panel12.BackColor = Color.White;
            panel12.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel12.BorderSide = ToolStripStatusLabelBorderSides.All;
            panel12.Controls.Add(lblChangeMoney);
            panel12.Dock = DockStyle.Fill;
            panel12.Location = new Point(101, 172);
            panel12.Margin = new Padding(0);
            panel12.Name = "panel12";
            panel12.Size = new Size(273, 60);
            panel12.TabIndex = 14;
            // 
            // pnlLoveHeart2
            // 
            pnlLoveHeart2.BackColor = Color.White;
            pnlLoveHeart2.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            pnlLoveHeart2.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Top;
            pnlLoveHeart2.Controls.Add(lblLoveHeartAcctMoney);
            pnlLoveHeart2.Dock = DockStyle.Fill;
            pnlLoveHeart2.Location = new Point(101, 115);
            pnlLoveHeart2.Margin = new Padding(0);
            pnlLoveHeart2.Name = "pnlLoveHeart2";
            pnlLoveHeart2.Size = new Size(273, 57);
            pnlLoveHeart2.TabIndex = 1004;
            // 
            // lblLoveHeartAcctMoney
            // 
            lblLoveHeartAcctMoney.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            lblLoveHeartAcctMoney.Font = new Font("Arial", 36F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            lblLoveHeartAcctMoney.ForeColor = Color.Black;
            lblLoveHeartAcctMoney.Location = new Point(6, 4);
            lblLoveHeartAcctMoney.Name = "lblLoveHeartAcctMoney";
            lblLoveHeartAcctMoney.Size = new Size(262, 51);
            lblLoveHeartAcctMoney.TabIndex = 13;
            lblLoveHeartAcctMoney.TextAlign = ContentAlignment.TopRight;
            // 
            // panel5
            // 
            panel5.BackColor = Color.White;
            panel5.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            panel5.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            panel5.Controls.Add(cboPayMode3);
            panel5.Dock = DockStyle.Fill;
            panel5.Location = new Point(1, 115);
            panel5.Margin = new Padding(0);
            panel5.Name = "panel5";
            panel5.Size = new Size(100, 57);
            panel5.TabIndex = 1006;
            // 
            // panel8
            // 
            panel8.Controls.Add(lblEleInvoiceTips);
            panel8.Controls.Add(btnChangeBillType);
            panel8.Controls.Add(lblMsg);
            panel8.Controls.Add(lblHint);
            panel8.Controls.Add(tableLayoutPanel3);
            panel8.Controls.Add(panel17);
            panel8.Controls.Add(panel13);
            panel8.Controls.Add(panel6);
            panel8.Controls.Add(label16);
            panel8.Controls.Add(lblPayName1);
            panel8.Controls.Add(label2);
            panel8.Controls.Add(label1);
            panel8.Controls.Add(tableLayoutPanel2);
            panel8.Dock = DockStyle.Fill;
            panel8.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            panel8.Location = new Point(1, 33);
            panel8.Name = "panel8";
            panel8.Size = new Size(693, 614);
            panel8.TabIndex = 2;
            // 
            // lblEleInvoiceTips
            // 
            lblEleInvoiceTips.Anchor = AnchorStyles.None;
            lblEleInvoiceTips.AutoSize = true;
            lblEleInvoiceTips.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            lblEleInvoiceTips.ForeColor = Color.Blue;
            lblEleInvoiceTips.Location = new Point(415, 17);
            lblEleInvoiceTips.Name = "lblEleInvoiceTips";
            lblEleInvoiceTips.Size = new Size(121, 20);
            lblEleInvoiceTips.TabIndex = 1005;
            lblEleInvoiceTips.Text = "当前使用电子发票";
            lblEleInvoiceTips.TextAlign = ContentAlignment.MiddleLeft;
            lblEleInvoiceTips.Visible = false;
            // 
            // btnChangeBillType
            // 
            btnChangeBillType.AutoSize = true;
            btnChangeBillType.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(236)))));
            btnChangeBillType.BackgroundImageLayout = ImageLayout.None;
            btnChangeBillType.FlatStyle = FlatStyle.Flat;
            btnChangeBillType.Font = new Font("微软雅黑", 7.5F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            btnChangeBillType.ForeColor = Color.White;
            btnChangeBillType.Image = (Image)Properties.Resources.toggle;
            btnChangeBillType.ImageAlign = ContentAlignment.MiddleLeft;
            btnChangeBillType.Location = new Point(343, 10);
            btnChangeBillType.Name = "btnChangeBillType";
            btnChangeBillType.Size = new Size(51, 28);
            btnChangeBillType.TabIndex = 1004;
            btnChangeBillType.Text = "切换";
            btnChangeBillType.TextAlign = ContentAlignment.MiddleRight;
            btnChangeBillType.UseVisualStyleBackColor = false;
            btnChangeBillType.Click += new EventHandler(btnChangeBillType_Click);
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(ucPanelEx1, 0, 3);
            tableLayoutPanel3.Controls.Add(panel14, 0, 0);
            tableLayoutPanel3.Controls.Add(panel10, 1, 0);
            tableLayoutPanel3.Controls.Add(panel12, 1, 3);
            tableLayoutPanel3.Controls.Add(panel15, 0, 1);
            tableLayoutPanel3.Controls.Add(panel11, 1, 1);
            tableLayoutPanel3.Controls.Add(panel5, 0, 2);
            tableLayoutPanel3.Controls.Add(panel16, 1, 2);
            tableLayoutPanel3.Location = new Point(14, 313);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.Padding = new Padding(1);
            tableLayoutPanel3.RowCount = 4;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel3.Size = new Size(375, 233);
            tableLayoutPanel3.TabIndex = 5;
            // 
            // ucPanelEx1
            // 
            ucPanelEx1.BackColor = Color.White;
            ucPanelEx1.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            ucPanelEx1.BorderSide = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            ucPanelEx1.Controls.Add(lblChangeName);
            ucPanelEx1.Dock = DockStyle.Fill;
            ucPanelEx1.Location = new Point(1, 172);
            ucPanelEx1.Margin = new Padding(0);
            ucPanelEx1.Name = "ucPanelEx1";
            ucPanelEx1.Size = new Size(100, 60);
            ucPanelEx1.TabIndex = 2;
            // 
            // label16
            // 
            label16.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            label16.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            label16.ForeColor = Color.Black;
            label16.Location = new Point(13, 290);
            label16.Name = "label16";
            label16.Size = new Size(6, 13);
            label16.TabIndex = 4;
            label16.Text = "费用";
            // 
            // lblPayName1
            // 
            lblPayName1.AutoSize = true;
            lblPayName1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            lblPayName1.ForeColor = Color.Black;
            lblPayName1.Location = new Point(22, 286);
            lblPayName1.Name = "lblPayName1";
            lblPayName1.Size = new Size(74, 22);
            lblPayName1.TabIndex = 3;
            lblPayName1.Text = "支付方式";
            // 
            // label2
            // 
            label2.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            label2.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            label2.ForeColor = Color.Black;
            label2.Location = new Point(13, 15);
            label2.Name = "label2";
            label2.Size = new Size(6, 13);
            label2.TabIndex = 2;
            label2.Text = "费用";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(pnlLoveHeart1, 0, 2);
            tableLayoutPanel2.Controls.Add(panel2, 1, 0);
            tableLayoutPanel2.Controls.Add(panel4, 1, 3);
            tableLayoutPanel2.Controls.Add(panel3, 1, 1);
            tableLayoutPanel2.Controls.Add(pnlLoveHeart2, 1, 2);
            tableLayoutPanel2.Controls.Add(ucPanelEx2, 0, 0);
            tableLayoutPanel2.Controls.Add(ucPanelEx3, 0, 1);
            tableLayoutPanel2.Controls.Add(ucPanelEx4, 0, 3);
            tableLayoutPanel2.Location = new Point(13, 45);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.Padding = new Padding(1);
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.Size = new Size(375, 233);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // ucPanelEx2
            // 
            ucPanelEx2.BackColor = Color.White;
            ucPanelEx2.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            ucPanelEx2.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            ucPanelEx2.Controls.Add(label3);
            ucPanelEx2.Dock = DockStyle.Fill;
            ucPanelEx2.Location = new Point(1, 1);
            ucPanelEx2.Margin = new Padding(0);
            ucPanelEx2.Name = "ucPanelEx2";
            ucPanelEx2.Size = new Size(100, 57);
            ucPanelEx2.TabIndex = 1006;
            // 
            // ucPanelEx3
            // 
            ucPanelEx3.BackColor = Color.White;
            ucPanelEx3.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            ucPanelEx3.BorderSide = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            ucPanelEx3.Controls.Add(label4);
            ucPanelEx3.Dock = DockStyle.Fill;
            ucPanelEx3.Location = new Point(1, 58);
            ucPanelEx3.Margin = new Padding(0);
            ucPanelEx3.Name = "ucPanelEx3";
            ucPanelEx3.Size = new Size(100, 57);
            ucPanelEx3.TabIndex = 1007;
            // 
            // ucPanelEx4
            // 
            ucPanelEx4.BackColor = Color.White;
            ucPanelEx4.BorderColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            ucPanelEx4.BorderSide = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            ucPanelEx4.Controls.Add(label5);
            ucPanelEx4.Location = new Point(1, 172);
            ucPanelEx4.Margin = new Padding(0);
            ucPanelEx4.Name = "ucPanelEx4";
            ucPanelEx4.Size = new Size(100, 60);
            ucPanelEx4.TabIndex = 1008;
            // 
            // chkNoPrintInvoice
            // 
            chkNoPrintInvoice.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            chkNoPrintInvoice.AutoSize = true;
            chkNoPrintInvoice.FlatStyle = FlatStyle.Flat;
            chkNoPrintInvoice.Font = new Font("微软雅黑", 13F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(134));
            chkNoPrintInvoice.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            chkNoPrintInvoice.Location = new Point(8, 24);
            chkNoPrintInvoice.Name = "chkNoPrintInvoice";
            chkNoPrintInvoice.Size = new Size(100, 29);
            chkNoPrintInvoice.TabIndex = 10;
            chkNoPrintInvoice.Text = "不打发票";
            chkNoPrintInvoice.UseVisualStyleBackColor = true;
            chkNoPrintInvoice.Visible = false;
            // 
            // frmOPReckoningNew
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(695, 648);
            this.Controls.Add(panel8);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(134));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(1366, 738);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(32, 50);
            this.Name = "frmOPReckoningNew";
            this.Padding = new Padding(0, 32, 0, 0);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "门诊结算窗口";
            this.FormClosing += new FormClosingEventHandler(this.frmOPReckoning_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmOPReckoning_FormClosed);
            this.Load += new EventHandler(this.frmOPReckoning_Load);
            this.Shown += new EventHandler(this.frmOPReckoning_Shown);
            this.KeyDown += new KeyEventHandler(frmOPReckoning_KeyDown);
            panel17.ResumeLayout(false);
            panel17.PerformLayout();
            panel13.ResumeLayout(false);
            panel13.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            panel14.ResumeLayout(false);
            panel16.ResumeLayout(false);
            panel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgInvoiceCat)).EndInit();
            panel6.ResumeLayout(false);
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            pnlFreeZalranexNo.ResumeLayout(false);
            pnlFreeZalranexNo.PerformLayout();
            plInfo.ResumeLayout(false);
            plInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            plQuota.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel15.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            pnlLoveHeart1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panel11.ResumeLayout(false);
            panel11.PerformLayout();
            panel12.ResumeLayout(false);
            pnlLoveHeart2.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            ucPanelEx1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ucPanelEx2.ResumeLayout(false);
            ucPanelEx3.ResumeLayout(false);
            ucPanelEx4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
