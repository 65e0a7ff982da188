using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Base.MainForm
{
    partial class frmNavegate
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.panel1 = new Panel();
            this.pnlShouYeNews = new Panel();
            this.picBoxShouYe = new PictureBox();
            this.ctlScrollText2 = new ctlScrollText();
            this.panel2 = new Panel();
            this.panel4 = new Panel();
            this.panel3 = new Panel();
            this.pnlNewsBingLi = new Panel();
            this.picBoxBingLi = new PictureBox();
            this.ctlScrollTextBingLi = new ctlScrollText();
            this.panel5 = new Panel();
            this.mbtnFanHui = new MaterialFlatButton();
            this.label1 = new Label();
            this.btnBRDJ = new MaterialFlatButton();
            this.label2 = new Label();
            this.btnBRGH = new MaterialFlatButton();
            this.label3 = new Label();
            this.btnYSJZ = new MaterialFlatButton();
            this.label4 = new Label();
            this.btnMZSF = new MaterialFlatButton();
            this.label5 = new Label();
            this.btnMZYF = new selectPharmacy();
            this.label6 = new Label();
            this.btnRYDJ = new MaterialFlatButton();
            this.label7 = new Label();
            this.btnYJJ = new MaterialFlatButton();
            this.label8 = new Label();
            this.btnCWAP = new MaterialFlatButton();
            this.label9 = new Label();
            this.btnKLYZ = new MaterialFlatButton();
            this.label10 = new Label();
            this.btnYZHD = new MaterialFlatButton();
            this.label11 = new Label();
            this.btnYZZX = new MaterialFlatButton();
            this.label12 = new Label();
            this.btnZYYF = new MaterialFlatButton();
            this.label13 = new Label();
            this.btnSXBL = new MaterialFlatButton();
            this.label14 = new Label();
            this.btnYCY = new MaterialFlatButton();
            this.label15 = new Label();
            this.btnCYJS = new MaterialFlatButton();
            this.label16 = new Label();
            this.btnFSKDJ = new MaterialFlatButton();
            this.label17 = new Label();
            this.btnKZJC = new MaterialFlatButton();
            this.label18 = new Label();
            this.btnYXBGLR = new MaterialFlatButton();
            this.label19 = new Label();
            this.btnBGSH = new MaterialFlatButton();
            this.label20 = new Label();
            this.btnYXBGDY = new MaterialFlatButton();
            this.label21 = new Label();
            this.btnYBCJ = new MaterialFlatButton();
            this.label22 = new Label();
            this.btnYBSH = new MaterialFlatButton();
            this.label23 = new Label();
            this.btnJYBGLR = new MaterialFlatButton();
            this.label24 = new Label();
            this.btnJYBGSH = new MaterialFlatButton();
            this.label25 = new Label();
            this.btnJYBGDY = new MaterialFlatButton();
            this.label26 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.label29 = new Label();
            this.label30 = new Label();
            this.label63 = new Label();
            this.btnLianXiQQ = new ctlImageButton();
            this.panel6 = new Panel();
            this.panel7 = new Panel();
            this.panel8 = new Panel();
            this.label62 = new Label();
            this.label55 = new Label();
            this.btnHZGL = new MaterialFlatButton();
            this.btnBLGD = new MaterialFlatButton();
            this.label49 = new Label();
            this.label46 = new Label();
            this.label47 = new Label();
            this.label48 = new Label();
            this.label60 = new Label();
            this.label61 = new Label();
            this.btnSJSJSHLC = new MaterialFlatButton();
            this.btnSJZDJYJCGX = new MaterialFlatButton();
            this.btnSJSXTJ = new MaterialFlatButton();
            this.label56 = new Label();
            this.label57 = new Label();
            this.label58 = new Label();
            this.label59 = new Label();
            this.btnSZYJKDLYS = new MaterialFlatButton();
            this.label54 = new Label();
            this.label53 = new Label();
            this.label52 = new Label();
            this.label51 = new Label();
            this.btnSZBLWSYZGX = new MaterialFlatButton();
            this.btnSZBLWSGX = new MaterialFlatButton();
            this.btnPZBLWSSXGX = new MaterialFlatButton();
            this.btnSHBLMB = new MaterialFlatButton();
            this.btnSJBLMB = new MaterialFlatButton();
            this.label50 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            this.label43 = new Label();
            this.label44 = new Label();
            this.btnBLSJSH = new MaterialFlatButton();
            this.btnBLSD = new MaterialFlatButton();
            this.btnBLZKCX = new MaterialFlatButton();
            this.btnDZBLPF = new MaterialFlatButton();
            this.btnBQBLJC = new MaterialFlatButton();
            this.label45 = new Label();
            this.label36 = new Label();
            this.label37 = new Label();
            this.label38 = new Label();
            this.label39 = new Label();
            this.btnBLJS = new MaterialFlatButton();
            this.btnZYBASY = new MaterialFlatButton();
            this.btnLRBL = new MaterialFlatButton();
            this.btnBQCWLL = new MaterialFlatButton();
            this.btnBRLCZL = new MaterialFlatButton();
            this.label40 = new Label();
            this.label35 = new Label();
            this.label34 = new Label();
            this.label33 = new Label();
            this.label32 = new Label();
            this.btnSZDLMC = new MaterialFlatButton();
            this.btnYJKYSGX = new MaterialFlatButton();
            this.btnSJYJYS = new MaterialFlatButton();
            this.btnSJYJK = new MaterialFlatButton();
            this.label31 = new Label();
            this.panel1.SuspendLayout();
            this.pnlShouYeNews.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlNewsBingLi.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxShouYe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBingLi)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.pnlShouYeNews);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1029, 613);
            this.panel1.TabIndex = 0;
            // 
            // pnlShouYeNews
            // 
            this.pnlShouYeNews.BackColor = Color.FromArgb(58, 151, 238);
            this.pnlShouYeNews.Controls.Add(this.ctlScrollText2);
            this.pnlShouYeNews.Controls.Add(this.picBoxShouYe);
            this.pnlShouYeNews.Dock = DockStyle.Top;
            this.pnlShouYeNews.Location = new Point(0, 0);
            this.pnlShouYeNews.Name = "pnlShouYeNews";
            this.pnlShouYeNews.Size = new Size(1029, 30);
            this.pnlShouYeNews.TabIndex = 1;
            // 
            // picBoxShouYe
            // 
            this.picBoxShouYe.Image = global::jalmeDor.Base.MainForm.Properties.Resources.首页流程图_08;
            this.picBoxShouYe.Location = new Point(0, 0);
            this.picBoxShouYe.Name = "picBoxShouYe";
            this.picBoxShouYe.Size = new Size(30, 30);
            this.picBoxShouYe.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picBoxShouYe.TabIndex = 0;
            this.picBoxShouYe.TabStop = false;
            // 
            // ctlScrollText2
            // 
            this.ctlScrollText2.Location = new Point(30, 0);
            this.ctlScrollText2.Name = "ctlScrollText2";
            this.ctlScrollText2.Size = new Size(999, 30);
            this.ctlScrollText2.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.label30);
            this.panel2.Controls.Add(this.label29);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.btnJYBGDY);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.btnJYBGSH);
            this.panel2.Controls.Add(this.label24);
            this.panel2.Controls.Add(this.btnJYBGLR);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.btnYBSH);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.btnYBCJ);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.btnYXBGDY);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.btnBGSH);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.btnYXBGLR);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.btnKZJC);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.btnFSKDJ);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.btnCYJS);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.btnYCY);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.btnSXBL);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.btnZYYF);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.btnYZZX);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.btnYZHD);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.btnKLYZ);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.btnCWAP);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.btnYJJ);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.btnRYDJ);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.btnMZYF);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.btnMZSF);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.btnYSJZ);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.btnBRGH);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnBRDJ);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1029, 583);
            this.panel2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(58, 151, 238);
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = SystemColors.Window;
            this.label1.Location = new Point(40, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 80);
            this.label1.TabIndex = 0;
            this.label1.Text = "门诊\r\n流程";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnBRDJ
            // 
            this.btnBRDJ.BackColor = Color.FromArgb(83, 166, 236);
            this.btnBRDJ.Depth = 0;
            this.btnBRDJ.FlatAppearance.BorderSize = 0;
            this.btnBRDJ.FlatStyle = FlatStyle.Flat;
            this.btnBRDJ.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBRDJ.ForeColor = Color.White;
            this.btnBRDJ.Location = new Point(180, 20);
            this.btnBRDJ.Margin = new Padding(4, 6, 4, 6);
            this.btnBRDJ.MouseState = MouseState.HOVER;
            this.btnBRDJ.Name = "btnBRDJ";
            this.btnBRDJ.Primary = false;
            this.btnBRDJ.Size = new Size(90, 42);
            this.btnBRDJ.TabIndex = 1;
            this.btnBRDJ.Text = "病人登记";
            this.btnBRDJ.UseVisualStyleBackColor = false;
            this.btnBRDJ.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnBRDJ.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(83, 166, 236);
            this.label2.Location = new Point(275, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(50, 2);
            this.label2.TabIndex = 2;
            // 
            // btnBRGH
            // 
            this.btnBRGH.BackColor = Color.FromArgb(83, 166, 236);
            this.btnBRGH.Depth = 0;
            this.btnBRGH.FlatAppearance.BorderSize = 0;
            this.btnBRGH.FlatStyle = FlatStyle.Flat;
            this.btnBRGH.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBRGH.ForeColor = Color.White;
            this.btnBRGH.Location = new Point(330, 20);
            this.btnBRGH.Margin = new Padding(4, 6, 4, 6);
            this.btnBRGH.MouseState = MouseState.HOVER;
            this.btnBRGH.Name = "btnBRGH";
            this.btnBRGH.Primary = false;
            this.btnBRGH.Size = new Size(90, 42);
            this.btnBRGH.TabIndex = 3;
            this.btnBRGH.Text = "病人挂号";
            this.btnBRGH.UseVisualStyleBackColor = false;
            this.btnBRGH.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnBRGH.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label3
            // 
            this.label3.BackColor = Color.FromArgb(83, 166, 236);
            this.label3.Location = new Point(425, 40);
            this.label3.Name = "label3";
            this.label3.Size = new Size(50, 2);
            this.label3.TabIndex = 4;
            // 
            // btnYSJZ
            // 
            this.btnYSJZ.BackColor = Color.FromArgb(83, 166, 236);
            this.btnYSJZ.Depth = 0;
            this.btnYSJZ.FlatAppearance.BorderSize = 0;
            this.btnYSJZ.FlatStyle = FlatStyle.Flat;
            this.btnYSJZ.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnYSJZ.ForeColor = Color.White;
            this.btnYSJZ.Location = new Point(480, 20);
            this.btnYSJZ.Margin = new Padding(4, 6, 4, 6);
            this.btnYSJZ.MouseState = MouseState.HOVER;
            this.btnYSJZ.Name = "btnYSJZ";
            this.btnYSJZ.Primary = false;
            this.btnYSJZ.Size = new Size(90, 42);
            this.btnYSJZ.TabIndex = 5;
            this.btnYSJZ.Text = "医生接诊";
            this.btnYSJZ.UseVisualStyleBackColor = false;
            this.btnYSJZ.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnYSJZ.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label4
            // 
            this.label4.BackColor = Color.FromArgb(83, 166, 236);
            this.label4.Location = new Point(575, 40);
            this.label4.Name = "label4";
            this.label4.Size = new Size(50, 2);
            this.label4.TabIndex = 6;
            // 
            // btnMZSF
            // 
            this.btnMZSF.BackColor = Color.FromArgb(83, 166, 236);
            this.btnMZSF.Depth = 0;
            this.btnMZSF.FlatAppearance.BorderSize = 0;
            this.btnMZSF.FlatStyle = FlatStyle.Flat;
            this.btnMZSF.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnMZSF.ForeColor = Color.White;
            this.btnMZSF.Location = new Point(630, 20);
            this.btnMZSF.Margin = new Padding(4, 6, 4, 6);
            this.btnMZSF.MouseState = MouseState.HOVER;
            this.btnMZSF.Name = "btnMZSF";
            this.btnMZSF.Primary = false;
            this.btnMZSF.Size = new Size(90, 42);
            this.btnMZSF.TabIndex = 7;
            this.btnMZSF.Text = "门诊收费";
            this.btnMZSF.UseVisualStyleBackColor = false;
            this.btnMZSF.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnMZSF.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label5
            // 
            this.label5.BackColor = Color.FromArgb(83, 166, 236);
            this.label5.Location = new Point(725, 40);
            this.label5.Name = "label5";
            this.label5.Size = new Size(50, 2);
            this.label5.TabIndex = 8;
            // 
            // btnMZYF
            // 
            this.btnMZYF.Location = new Point(780, 20);
            this.btnMZYF.Name = "btnMZYF";
            this.btnMZYF.Size = new Size(90, 42);
            this.btnMZYF.TabIndex = 9;
            this.btnMZYF.m_drawer.btnXyf.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnMZYF.m_drawer.btnXyf.Click += new EventHandler(this.btnBRDJ_Click);
            this.btnMZYF.m_drawer.btZyf.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnMZYF.m_drawer.btZyf.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label6
            // 
            this.label6.BackColor = Color.FromArgb(58, 151, 238);
            this.label6.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = SystemColors.Window;
            this.label6.Location = new Point(40, 120);
            this.label6.Name = "label6";
            this.label6.Size = new Size(100, 150);
            this.label6.TabIndex = 10;
            this.label6.Text = "住院\r\n流程";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnRYDJ
            // 
            this.btnRYDJ.BackColor = Color.FromArgb(83, 166, 236);
            this.btnRYDJ.Depth = 0;
            this.btnRYDJ.FlatAppearance.BorderSize = 0;
            this.btnRYDJ.FlatStyle = FlatStyle.Flat;
            this.btnRYDJ.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRYDJ.ForeColor = Color.White;
            this.btnRYDJ.Location = new Point(180, 130);
            this.btnRYDJ.Margin = new Padding(4, 6, 4, 6);
            this.btnRYDJ.MouseState = MouseState.HOVER;
            this.btnRYDJ.Name = "btnRYDJ";
            this.btnRYDJ.Primary = false;
            this.btnRYDJ.Size = new Size(90, 42);
            this.btnRYDJ.TabIndex = 11;
            this.btnRYDJ.Text = "入院登记";
            this.btnRYDJ.UseVisualStyleBackColor = false;
            this.btnRYDJ.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnRYDJ.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label7
            // 
            this.label7.BackColor = Color.FromArgb(83, 166, 236);
            this.label7.Location = new Point(275, 150);
            this.label7.Name = "label7";
            this.label7.Size = new Size(50, 2);
            this.label7.TabIndex = 12;
            // 
            // btnYJJ
            // 
            this.btnYJJ.BackColor = Color.FromArgb(83, 166, 236);
            this.btnYJJ.Depth = 0;
            this.btnYJJ.FlatAppearance.BorderSize = 0;
            this.btnYJJ.FlatStyle = FlatStyle.Flat;
            this.btnYJJ.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnYJJ.ForeColor = Color.White;
            this.btnYJJ.Location = new Point(330, 130);
            this.btnYJJ.Margin = new Padding(4, 6, 4, 6);
            this.btnYJJ.MouseState = MouseState.HOVER;
            this.btnYJJ.Name = "btnYJJ";
            this.btnYJJ.Primary = false;
            this.btnYJJ.Size = new Size(90, 42);
            this.btnYJJ.TabIndex = 13;
            this.btnYJJ.Text = "预交金";
            this.btnYJJ.UseVisualStyleBackColor = false;
            this.btnYJJ.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnYJJ.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label8
            // 
            this.label8.BackColor = Color.FromArgb(83, 166, 236);
            this.label8.Location = new Point(425, 150);
            this.label8.Name = "label8";
            this.label8.Size = new Size(50, 2);
            this.label8.TabIndex = 14;
            // 
            // btnCWAP
            // 
            this.btnCWAP.BackColor = Color.FromArgb(83, 166, 236);
            this.btnCWAP.Depth = 0;
            this.btnCWAP.FlatAppearance.BorderSize = 0;
            this.btnCWAP.FlatStyle = FlatStyle.Flat;
            this.btnCWAP.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCWAP.ForeColor = Color.White;
            this.btnCWAP.Location = new Point(480, 130);
            this.btnCWAP.Margin = new Padding(4, 6, 4, 6);
            this.btnCWAP.MouseState = MouseState.HOVER;
            this.btnCWAP.Name = "btnCWAP";
            this.btnCWAP.Primary = false;
            this.btnCWAP.Size = new Size(90, 42);
            this.btnCWAP.TabIndex = 15;
            this.btnCWAP.Text = "床位安排";
            this.btnCWAP.UseVisualStyleBackColor = false;
            this.btnCWAP.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnCWAP.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label9
            // 
            this.label9.BackColor = Color.FromArgb(83, 166, 236);
            this.label9.Location = new Point(575, 150);
            this.label9.Name = "label9";
            this.label9.Size = new Size(50, 2);
            this.label9.TabIndex = 16;
            // 
            // btnKLYZ
            // 
            this.btnKLYZ.BackColor = Color.FromArgb(83, 166, 236);
            this.btnKLYZ.Depth = 0;
            this.btnKLYZ.FlatAppearance.BorderSize = 0;
            this.btnKLYZ.FlatStyle = FlatStyle.Flat;
            this.btnKLYZ.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnKLYZ.ForeColor = Color.White;
            this.btnKLYZ.Location = new Point(630, 130);
            this.btnKLYZ.Margin = new Padding(4, 6, 4, 6);
            this.btnKLYZ.MouseState = MouseState.HOVER;
            this.btnKLYZ.Name = "btnKLYZ";
            this.btnKLYZ.Primary = false;
            this.btnKLYZ.Size = new Size(90, 42);
            this.btnKLYZ.TabIndex = 17;
            this.btnKLYZ.Text = "开立医嘱";
            this.btnKLYZ.UseVisualStyleBackColor = false;
            this.btnKLYZ.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnKLYZ.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label10
            // 
            this.label10.BackColor = Color.FromArgb(83, 166, 236);
            this.label10.Location = new Point(725, 150);
            this.label10.Name = "label10";
            this.label10.Size = new Size(50, 2);
            this.label10.TabIndex = 18;
            // 
            // btnYZHD
            // 
            this.btnYZHD.BackColor = Color.FromArgb(83, 166, 236);
            this.btnYZHD.Depth = 0;
            this.btnYZHD.FlatAppearance.BorderSize = 0;
            this.btnYZHD.FlatStyle = FlatStyle.Flat;
            this.btnYZHD.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnYZHD.ForeColor = Color.White;
            this.btnYZHD.Location = new Point(780, 130);
            this.btnYZHD.Margin = new Padding(4, 6, 4, 6);
            this.btnYZHD.MouseState = MouseState.HOVER;
            this.btnYZHD.Name = "btnYZHD";
            this.btnYZHD.Primary = false;
            this.btnYZHD.Size = new Size(90, 42);
            this.btnYZHD.TabIndex = 19;
            this.btnYZHD.Text = "医嘱核对";
            this.btnYZHD.UseVisualStyleBackColor = false;
            this.btnYZHD.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnYZHD.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label11
            // 
            this.label11.BackColor = Color.FromArgb(83, 166, 236);
            this.label11.Location = new Point(824, 172);
            this.label11.Name = "label11";
            this.label11.Size = new Size(2, 28);
            this.label11.TabIndex = 20;
            // 
            // btnYZZX
            // 
            this.btnYZZX.BackColor = Color.FromArgb(83, 166, 236);
            this.btnYZZX.Depth = 0;
            this.btnYZZX.FlatAppearance.BorderSize = 0;
            this.btnYZZX.FlatStyle = FlatStyle.Flat;
            this.btnYZZX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnYZZX.ForeColor = Color.White;
            this.btnYZZX.Location = new Point(180, 200);
            this.btnYZZX.Margin = new Padding(4, 6, 4, 6);
            this.btnYZZX.MouseState = MouseState.HOVER;
            this.btnYZZX.Name = "btnYZZX";
            this.btnYZZX.Primary = false;
            this.btnYZZX.Size = new Size(90, 42);
            this.btnYZZX.TabIndex = 21;
            this.btnYZZX.Text = "医嘱执行";
            this.btnYZZX.UseVisualStyleBackColor = false;
            this.btnYZZX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnYZZX.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label12
            // 
            this.label12.BackColor = Color.FromArgb(83, 166, 236);
            this.label12.Location = new Point(275, 220);
            this.label12.Name = "label12";
            this.label12.Size = new Size(50, 2);
            this.label12.TabIndex = 22;
            // 
            // btnZYYF
            // 
            this.btnZYYF.BackColor = Color.FromArgb(83, 166, 236);
            this.btnZYYF.Depth = 0;
            this.btnZYYF.FlatAppearance.BorderSize = 0;
            this.btnZYYF.FlatStyle = FlatStyle.Flat;
            this.btnZYYF.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnZYYF.ForeColor = Color.White;
            this.btnZYYF.Location = new Point(330, 200);
            this.btnZYYF.Margin = new Padding(4, 6, 4, 6);
            this.btnZYYF.MouseState = MouseState.HOVER;
            this.btnZYYF.Name = "btnZYYF";
            this.btnZYYF.Primary = false;
            this.btnZYYF.Size = new Size(90, 42);
            this.btnZYYF.TabIndex = 23;
            this.btnZYYF.Text = "住院药房";
            this.btnZYYF.UseVisualStyleBackColor = false;
            this.btnZYYF.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnZYYF.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label13
            // 
            this.label13.BackColor = Color.FromArgb(83, 166, 236);
            this.label13.Location = new Point(425, 220);
            this.label13.Name = "label13";
            this.label13.Size = new Size(50, 2);
            this.label13.TabIndex = 24;
            // 
            // btnSXBL
            // 
            this.btnSXBL.BackColor = Color.FromArgb(83, 166, 236);
            this.btnSXBL.Depth = 0;
            this.btnSXBL.FlatAppearance.BorderSize = 0;
            this.btnSXBL.FlatStyle = FlatStyle.Flat;
            this.btnSXBL.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSXBL.ForeColor = Color.White;
            this.btnSXBL.Location = new Point(480, 200);
            this.btnSXBL.Margin = new Padding(4, 6, 4, 6);
            this.btnSXBL.MouseState = MouseState.HOVER;
            this.btnSXBL.Name = "btnSXBL";
            this.btnSXBL.Primary = false;
            this.btnSXBL.Size = new Size(90, 42);
            this.btnSXBL.TabIndex = 25;
            this.btnSXBL.Text = "书写病历";
            this.btnSXBL.UseVisualStyleBackColor = false;
            this.btnSXBL.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSXBL.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label14
            // 
            this.label14.BackColor = Color.FromArgb(83, 166, 236);
            this.label14.Location = new Point(575, 220);
            this.label14.Name = "label14";
            this.label14.Size = new Size(50, 2);
            this.label14.TabIndex = 26;
            // 
            // btnYCY
            // 
            this.btnYCY.BackColor = Color.FromArgb(83, 166, 236);
            this.btnYCY.Depth = 0;
            this.btnYCY.FlatAppearance.BorderSize = 0;
            this.btnYCY.FlatStyle = FlatStyle.Flat;
            this.btnYCY.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnYCY.ForeColor = Color.White;
            this.btnYCY.Location = new Point(630, 200);
            this.btnYCY.Margin = new Padding(4, 6, 4, 6);
            this.btnYCY.MouseState = MouseState.HOVER;
            this.btnYCY.Name = "btnYCY";
            this.btnYCY.Primary = false;
            this.btnYCY.Size = new Size(90, 42);
            this.btnYCY.TabIndex = 27;
            this.btnYCY.Text = "预出院";
            this.btnYCY.UseVisualStyleBackColor = false;
            this.btnYCY.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnYCY.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label15
            // 
            this.label15.BackColor = Color.FromArgb(83, 166, 236);
            this.label15.Location = new Point(725, 220);
            this.label15.Name = "label15";
            this.label15.Size = new Size(50, 2);
            this.label15.TabIndex = 28;
            // 
            // btnCYJS
            // 
            this.btnCYJS.BackColor = Color.FromArgb(83, 166, 236);
            this.btnCYJS.Depth = 0;
            this.btnCYJS.FlatAppearance.BorderSize = 0;
            this.btnCYJS.FlatStyle = FlatStyle.Flat;
            this.btnCYJS.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCYJS.ForeColor = Color.White;
            this.btnCYJS.Location = new Point(780, 200);
            this.btnCYJS.Margin = new Padding(4, 6, 4, 6);
            this.btnCYJS.MouseState = MouseState.HOVER;
            this.btnCYJS.Name = "btnCYJS";
            this.btnCYJS.Primary = false;
            this.btnCYJS.Size = new Size(90, 42);
            this.btnCYJS.TabIndex = 29;
            this.btnCYJS.Text = "出院结算";
            this.btnCYJS.UseVisualStyleBackColor = false;
            this.btnCYJS.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnCYJS.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label16
            // 
            this.label16.BackColor = Color.FromArgb(58, 151, 238);
            this.label16.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = SystemColors.Window;
            this.label16.Location = new Point(40, 300);
            this.label16.Name = "label16";
            this.label16.Size = new Size(100, 80);
            this.label16.TabIndex = 30;
            this.label16.Text = "影像\r\n流程";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnFSKDJ
            // 
            this.btnFSKDJ.BackColor = Color.FromArgb(83, 166, 236);
            this.btnFSKDJ.Depth = 0;
            this.btnFSKDJ.FlatAppearance.BorderSize = 0;
            this.btnFSKDJ.FlatStyle = FlatStyle.Flat;
            this.btnFSKDJ.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnFSKDJ.ForeColor = Color.White;
            this.btnFSKDJ.Location = new Point(180, 310);
            this.btnFSKDJ.Margin = new Padding(4, 6, 4, 6);
            this.btnFSKDJ.MouseState = MouseState.HOVER;
            this.btnFSKDJ.Name = "btnFSKDJ";
            this.btnFSKDJ.Primary = false;
            this.btnFSKDJ.Size = new Size(90, 42);
            this.btnFSKDJ.TabIndex = 31;
            this.btnFSKDJ.Text = "放射科登记";
            this.btnFSKDJ.UseVisualStyleBackColor = false;
            this.btnFSKDJ.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnFSKDJ.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label17
            // 
            this.label17.BackColor = Color.FromArgb(83, 166, 236);
            this.label17.Location = new Point(275, 330);
            this.label17.Name = "label17";
            this.label17.Size = new Size(50, 2);
            this.label17.TabIndex = 32;
            // 
            // btnKZJC
            // 
            this.btnKZJC.BackColor = Color.FromArgb(83, 166, 236);
            this.btnKZJC.Depth = 0;
            this.btnKZJC.FlatAppearance.BorderSize = 0;
            this.btnKZJC.FlatStyle = FlatStyle.Flat;
            this.btnKZJC.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnKZJC.ForeColor = Color.White;
            this.btnKZJC.Location = new Point(330, 310);
            this.btnKZJC.Margin = new Padding(4, 6, 4, 6);
            this.btnKZJC.MouseState = MouseState.HOVER;
            this.btnKZJC.Name = "btnKZJC";
            this.btnKZJC.Primary = false;
            this.btnKZJC.Size = new Size(90, 42);
            this.btnKZJC.TabIndex = 33;
            this.btnKZJC.Text = "开始检查";
            this.btnKZJC.UseVisualStyleBackColor = false;
            this.btnKZJC.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnKZJC.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label18
            // 
            this.label18.BackColor = Color.FromArgb(83, 166, 236);
            this.label18.Location = new Point(425, 330);
            this.label18.Name = "label18";
            this.label18.Size = new Size(50, 2);
            this.label18.TabIndex = 34;
            // 
            // btnYXBGLR
            // 
            this.btnYXBGLR.BackColor = Color.FromArgb(83, 166, 236);
            this.btnYXBGLR.Depth = 0;
            this.btnYXBGLR.FlatAppearance.BorderSize = 0;
            this.btnYXBGLR.FlatStyle = FlatStyle.Flat;
            this.btnYXBGLR.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnYXBGLR.ForeColor = Color.White;
            this.btnYXBGLR.Location = new Point(480, 310);
            this.btnYXBGLR.Margin = new Padding(4, 6, 4, 6);
            this.btnYXBGLR.MouseState = MouseState.HOVER;
            this.btnYXBGLR.Name = "btnYXBGLR";
            this.btnYXBGLR.Primary = false;
            this.btnYXBGLR.Size = new Size(90, 42);
            this.btnYXBGLR.TabIndex = 35;
            this.btnYXBGLR.Text = "影像报告录入";
            this.btnYXBGLR.UseVisualStyleBackColor = false;
            this.btnYXBGLR.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnYXBGLR.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label19
            // 
            this.label19.BackColor = Color.FromArgb(83, 166, 236);
            this.label19.Location = new Point(575, 330);
            this.label19.Name = "label19";
            this.label19.Size = new Size(50, 2);
            this.label19.TabIndex = 36;
            // 
            // btnBGSH
            // 
            this.btnBGSH.BackColor = Color.FromArgb(83, 166, 236);
            this.btnBGSH.Depth = 0;
            this.btnBGSH.FlatAppearance.BorderSize = 0;
            this.btnBGSH.FlatStyle = FlatStyle.Flat;
            this.btnBGSH.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBGSH.ForeColor = Color.White;
            this.btnBGSH.Location = new Point(630, 310);
            this.btnBGSH.Margin = new Padding(4, 6, 4, 6);
            this.btnBGSH.MouseState = MouseState.HOVER;
            this.btnBGSH.Name = "btnBGSH";
            this.btnBGSH.Primary = false;
            this.btnBGSH.Size = new Size(90, 42);
            this.btnBGSH.TabIndex = 37;
            this.btnBGSH.Text = "报告审核";
            this.btnBGSH.UseVisualStyleBackColor = false;
            this.btnBGSH.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnBGSH.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label20
            // 
            this.label20.BackColor = Color.FromArgb(83, 166, 236);
            this.label20.Location = new Point(725, 330);
            this.label20.Name = "label20";
            this.label20.Size = new Size(50, 2);
            this.label20.TabIndex = 38;
            // 
            // btnYXBGDY
            // 
            this.btnYXBGDY.BackColor = Color.FromArgb(83, 166, 236);
            this.btnYXBGDY.Depth = 0;
            this.btnYXBGDY.FlatAppearance.BorderSize = 0;
            this.btnYXBGDY.FlatStyle = FlatStyle.Flat;
            this.btnYXBGDY.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnYXBGDY.ForeColor = Color.White;
            this.btnYXBGDY.Location = new Point(780, 310);
            this.btnYXBGDY.Margin = new Padding(4, 6, 4, 6);
            this.btnYXBGDY.MouseState = MouseState.HOVER;
            this.btnYXBGDY.Name = "btnYXBGDY";
            this.btnYXBGDY.Primary = false;
            this.btnYXBGDY.Size = new Size(90, 42);
            this.btnYXBGDY.TabIndex = 39;
            this.btnYXBGDY.Text = "影像报告打印";
            this.btnYXBGDY.UseVisualStyleBackColor = false;
            this.btnYXBGDY.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnYXBGDY.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label21
            // 
            this.label21.BackColor = Color.FromArgb(58, 151, 238);
            this.label21.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label21.ForeColor = SystemColors.Window;
            this.label21.Location = new Point(40, 410);
            this.label21.Name = "label21";
            this.label21.Size = new Size(100, 80);
            this.label21.TabIndex = 40;
            this.label21.Text = "检验\r\n流程";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnYBCJ
            // 
            this.btnYBCJ.BackColor = Color.FromArgb(83, 166, 236);
            this.btnYBCJ.Depth = 0;
            this.btnYBCJ.FlatAppearance.BorderSize = 0;
            this.btnYBCJ.FlatStyle = FlatStyle.Flat;
            this.btnYBCJ.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnYBCJ.ForeColor = Color.White;
            this.btnYBCJ.Location = new Point(180, 420);
            this.btnYBCJ.Margin = new Padding(4, 6, 4, 6);
            this.btnYBCJ.MouseState = MouseState.HOVER;
            this.btnYBCJ.Name = "btnYBCJ";
            this.btnYBCJ.Primary = false;
            this.btnYBCJ.Size = new Size(90, 42);
            this.btnYBCJ.TabIndex = 41;
            this.btnYBCJ.Text = "样本采集";
            this.btnYBCJ.UseVisualStyleBackColor = false;
            this.btnYBCJ.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnYBCJ.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label22
            // 
            this.label22.BackColor = Color.FromArgb(83, 166, 236);
            this.label22.Location = new Point(275, 440);
            this.label22.Name = "label22";
            this.label22.Size = new Size(50, 2);
            this.label22.TabIndex = 42;
            // 
            // btnYBSH
            // 
            this.btnYBSH.BackColor = Color.FromArgb(83, 166, 236);
            this.btnYBSH.Depth = 0;
            this.btnYBSH.FlatAppearance.BorderSize = 0;
            this.btnYBSH.FlatStyle = FlatStyle.Flat;
            this.btnYBSH.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnYBSH.ForeColor = Color.White;
            this.btnYBSH.Location = new Point(330, 420);
            this.btnYBSH.Margin = new Padding(4, 6, 4, 6);
            this.btnYBSH.MouseState = MouseState.HOVER;
            this.btnYBSH.Name = "btnYBSH";
            this.btnYBSH.Primary = false;
            this.btnYBSH.Size = new Size(90, 42);
            this.btnYBSH.TabIndex = 43;
            this.btnYBSH.Text = "样本签收";
            this.btnYBSH.UseVisualStyleBackColor = false;
            this.btnYBSH.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnYBSH.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label23
            // 
            this.label23.BackColor = Color.FromArgb(83, 166, 236);
            this.label23.Location = new Point(425, 440);
            this.label23.Name = "label23";
            this.label23.Size = new Size(50, 2);
            this.label23.TabIndex = 44;
            // 
            // btnJYBGLR
            // 
            this.btnJYBGLR.BackColor = Color.FromArgb(83, 166, 236);
            this.btnJYBGLR.Depth = 0;
            this.btnJYBGLR.FlatAppearance.BorderSize = 0;
            this.btnJYBGLR.FlatStyle = FlatStyle.Flat;
            this.btnJYBGLR.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnJYBGLR.ForeColor = Color.White;
            this.btnJYBGLR.Location = new Point(480, 420);
            this.btnJYBGLR.Margin = new Padding(4, 6, 4, 6);
            this.btnJYBGLR.MouseState = MouseState.HOVER;
            this.btnJYBGLR.Name = "btnJYBGLR";
            this.btnJYBGLR.Primary = false;
            this.btnJYBGLR.Size = new Size(90, 42);
            this.btnJYBGLR.TabIndex = 45;
            this.btnJYBGLR.Text = "检验报告录入";
            this.btnJYBGLR.UseVisualStyleBackColor = false;
            this.btnJYBGLR.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnJYBGLR.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label24
            // 
            this.label24.BackColor = Color.FromArgb(83, 166, 236);
            this.label24.Location = new Point(575, 440);
            this.label24.Name = "label24";
            this.label24.Size = new Size(50, 2);
            this.label24.TabIndex = 46;
            // 
            // btnJYBGSH
            // 
            this.btnJYBGSH.BackColor = Color.FromArgb(83, 166, 236);
            this.btnJYBGSH.Depth = 0;
            this.btnJYBGSH.FlatAppearance.BorderSize = 0;
            this.btnJYBGSH.FlatStyle = FlatStyle.Flat;
            this.btnJYBGSH.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnJYBGSH.ForeColor = Color.White;
            this.btnJYBGSH.Location = new Point(630, 420);
            this.btnJYBGSH.Margin = new Padding(4, 6, 4, 6);
            this.btnJYBGSH.MouseState = MouseState.HOVER;
            this.btnJYBGSH.Name = "btnJYBGSH";
            this.btnJYBGSH.Primary = false;
            this.btnJYBGSH.Size = new Size(90, 42);
            this.btnJYBGSH.TabIndex = 47;
            this.btnJYBGSH.Text = "检验报告审核";
            this.btnJYBGSH.UseVisualStyleBackColor = false;
            this.btnJYBGSH.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnJYBGSH.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label25
            // 
            this.label25.BackColor = Color.FromArgb(83, 166, 236);
            this.label25.Location = new Point(725, 440);
            this.label25.Name = "label25";
            this.label25.Size = new Size(50, 2);
            this.label25.TabIndex = 48;
            // 
            // btnJYBGDY
            // 
            this.btnJYBGDY.BackColor = Color.FromArgb(83, 166, 236);
            this.btnJYBGDY.Depth = 0;
            this.btnJYBGDY.FlatAppearance.BorderSize = 0;
            this.btnJYBGDY.FlatStyle = FlatStyle.Flat;
            this.btnJYBGDY.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnJYBGDY.ForeColor = Color.White;
            this.btnJYBGDY.Location = new Point(780, 420);
            this.btnJYBGDY.Margin = new Padding(4, 6, 4, 6);
            this.btnJYBGDY.MouseState = MouseState.HOVER;
            this.btnJYBGDY.Name = "btnJYBGDY";
            this.btnJYBGDY.Primary = false;
            this.btnJYBGDY.Size = new Size(90, 42);
            this.btnJYBGDY.TabIndex = 49;
            this.btnJYBGDY.Text = "检验报告打印";
            this.btnJYBGDY.UseVisualStyleBackColor = false;
            this.btnJYBGDY.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnJYBGDY.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label26
            // 
            this.label26.BackColor = Color.FromArgb(83, 166, 236);
            this.label26.Location = new Point(40, 8);
            this.label26.Name = "label26";
            this.label26.Size = new Size(880, 1);
            this.label26.TabIndex = 50;
            // 
            // label27
            // 
            this.label27.BackColor = Color.FromArgb(83, 166, 236);
            this.label27.Location = new Point(40, 110);
            this.label27.Name = "label27";
            this.label27.Size = new Size(880, 1);
            this.label27.TabIndex = 51;
            // 
            // label28
            // 
            this.label28.BackColor = Color.FromArgb(83, 166, 236);
            this.label28.Location = new Point(40, 290);
            this.label28.Name = "label28";
            this.label28.Size = new Size(880, 1);
            this.label28.TabIndex = 52;
            // 
            // label29
            // 
            this.label29.BackColor = Color.FromArgb(83, 166, 236);
            this.label29.Location = new Point(40, 400);
            this.label29.Name = "label29";
            this.label29.Size = new Size(880, 1);
            this.label29.TabIndex = 53;
            // 
            // label30
            // 
            this.label30.BackColor = Color.FromArgb(83, 166, 236);
            this.label30.Location = new Point(40, 510);
            this.label30.Name = "label30";
            this.label30.Size = new Size(880, 1);
            this.label30.TabIndex = 54;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.White;
            this.panel4.Controls.Add(this.btnLianXiQQ);
            this.panel4.Controls.Add(this.label63);
            this.panel4.Location = new Point(880, 20);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(136, 70);
            this.panel4.TabIndex = 100;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new Point(8, 10);
            this.label63.Name = "label63";
            this.label63.Size = new Size(65, 12);
            this.label63.TabIndex = 0;
            this.label63.Text = "技术支持QQ";
            // 
            // btnLianXiQQ
            // 
            this.btnLianXiQQ.BackColor = Color.FromArgb(83, 166, 236);
            this.btnLianXiQQ.ForeColor = Color.White;
            this.btnLianXiQQ.Location = new Point(8, 30);
            this.btnLianXiQQ.Name = "btnLianXiQQ";
            this.btnLianXiQQ.Size = new Size(120, 30);
            this.btnLianXiQQ.TabIndex = 1;
            this.btnLianXiQQ.UseVisualStyleBackColor = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.FromArgb(83, 166, 236);
            this.panel6.Location = new Point(880, 100);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(136, 2);
            this.panel6.TabIndex = 200;
            // 
            // panel7
            // 
            this.panel7.BackColor = Color.FromArgb(83, 166, 236);
            this.panel7.Location = new Point(880, 106);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(136, 2);
            this.panel7.TabIndex = 201;
            // 
            // panel8
            // 
            this.panel8.BackColor = Color.FromArgb(83, 166, 236);
            this.panel8.Location = new Point(880, 112);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(136, 2);
            this.panel8.TabIndex = 202;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.Transparent;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.label62);
            this.panel3.Controls.Add(this.label55);
            this.panel3.Controls.Add(this.btnHZGL);
            this.panel3.Controls.Add(this.btnBLGD);
            this.panel3.Controls.Add(this.label49);
            this.panel3.Controls.Add(this.label46);
            this.panel3.Controls.Add(this.label47);
            this.panel3.Controls.Add(this.label48);
            this.panel3.Controls.Add(this.label60);
            this.panel3.Controls.Add(this.label61);
            this.panel3.Controls.Add(this.btnSJSJSHLC);
            this.panel3.Controls.Add(this.btnSJZDJYJCGX);
            this.panel3.Controls.Add(this.btnSJSXTJ);
            this.panel3.Controls.Add(this.label56);
            this.panel3.Controls.Add(this.label57);
            this.panel3.Controls.Add(this.label58);
            this.panel3.Controls.Add(this.label59);
            this.panel3.Controls.Add(this.btnSZYJKDLYS);
            this.panel3.Controls.Add(this.label54);
            this.panel3.Controls.Add(this.label53);
            this.panel3.Controls.Add(this.label52);
            this.panel3.Controls.Add(this.label51);
            this.panel3.Controls.Add(this.btnSZBLWSYZGX);
            this.panel3.Controls.Add(this.btnSZBLWSGX);
            this.panel3.Controls.Add(this.btnPZBLWSSXGX);
            this.panel3.Controls.Add(this.btnSHBLMB);
            this.panel3.Controls.Add(this.btnSJBLMB);
            this.panel3.Controls.Add(this.label50);
            this.panel3.Controls.Add(this.label41);
            this.panel3.Controls.Add(this.label42);
            this.panel3.Controls.Add(this.label43);
            this.panel3.Controls.Add(this.label44);
            this.panel3.Controls.Add(this.btnBLSJSH);
            this.panel3.Controls.Add(this.btnBLSD);
            this.panel3.Controls.Add(this.btnBLZKCX);
            this.panel3.Controls.Add(this.btnDZBLPF);
            this.panel3.Controls.Add(this.btnBQBLJC);
            this.panel3.Controls.Add(this.label45);
            this.panel3.Controls.Add(this.label36);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.btnBLJS);
            this.panel3.Controls.Add(this.btnZYBASY);
            this.panel3.Controls.Add(this.btnLRBL);
            this.panel3.Controls.Add(this.btnBQCWLL);
            this.panel3.Controls.Add(this.btnBRLCZL);
            this.panel3.Controls.Add(this.label40);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Controls.Add(this.label34);
            this.panel3.Controls.Add(this.label33);
            this.panel3.Controls.Add(this.label32);
            this.panel3.Controls.Add(this.btnSZDLMC);
            this.panel3.Controls.Add(this.btnYJKYSGX);
            this.panel3.Controls.Add(this.btnSJYJYS);
            this.panel3.Controls.Add(this.btnSJYJK);
            this.panel3.Controls.Add(this.label31);
            this.panel3.Controls.Add(this.pnlNewsBingLi);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 30);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1029, 583);
            this.panel3.TabIndex = 3;
            // 
            // pnlNewsBingLi
            // 
            this.pnlNewsBingLi.BackColor = Color.FromArgb(102, 174, 188);
            this.pnlNewsBingLi.Controls.Add(this.ctlScrollTextBingLi);
            this.pnlNewsBingLi.Controls.Add(this.picBoxBingLi);
            this.pnlNewsBingLi.Dock = DockStyle.Top;
            this.pnlNewsBingLi.Location = new Point(0, 0);
            this.pnlNewsBingLi.Name = "pnlNewsBingLi";
            this.pnlNewsBingLi.Size = new Size(1029, 30);
            this.pnlNewsBingLi.TabIndex = 0;
            // 
            // picBoxBingLi
            // 
            this.picBoxBingLi.Image = global::jalmeDor.Base.MainForm.Properties.Resources.首页流程图_08;
            this.picBoxBingLi.Location = new Point(0, 0);
            this.picBoxBingLi.Name = "picBoxBingLi";
            this.picBoxBingLi.Size = new Size(30, 30);
            this.picBoxBingLi.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picBoxBingLi.TabIndex = 0;
            this.picBoxBingLi.TabStop = false;
            // 
            // ctlScrollTextBingLi
            // 
            this.ctlScrollTextBingLi.Location = new Point(30, 0);
            this.ctlScrollTextBingLi.Name = "ctlScrollTextBingLi";
            this.ctlScrollTextBingLi.Size = new Size(999, 30);
            this.ctlScrollTextBingLi.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.Transparent;
            this.panel5.Controls.Add(this.mbtnFanHui);
            this.panel5.Location = new Point(934, 60);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(73, 30);
            this.panel5.TabIndex = 1;
            // 
            // mbtnFanHui
            // 
            this.mbtnFanHui.BackColor = Color.FromArgb(102, 174, 188);
            this.mbtnFanHui.Depth = 0;
            this.mbtnFanHui.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.mbtnFanHui.ForeColor = Color.White;
            this.mbtnFanHui.Location = new Point(0, 0);
            this.mbtnFanHui.MouseState = MouseState.HOVER;
            this.mbtnFanHui.Name = "mbtnFanHui";
            this.mbtnFanHui.Primary = false;
            this.mbtnFanHui.Size = new Size(73, 30);
            this.mbtnFanHui.TabIndex = 0;
            this.mbtnFanHui.Text = "返回";
            this.mbtnFanHui.UseVisualStyleBackColor = false;
            this.mbtnFanHui.Click += new EventHandler(this.mbtnFanHui_Click);
            // 
            // label62
            // 
            this.label62.BackColor = Color.FromArgb(58, 151, 238);
            this.label62.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label62.ForeColor = SystemColors.Window;
            this.label62.Location = new Point(83, 10);
            this.label62.Name = "label62";
            this.label62.Size = new Size(125, 40);
            this.label62.TabIndex = 99;
            this.label62.Text = "电子病历";
            this.label62.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label55
            // 
            this.label55.BackColor = Color.FromArgb(102, 174, 188);
            this.label55.Location = new Point(345, 411);
            this.label55.Name = "label55";
            this.label55.Size = new Size(50, 2);
            this.label55.TabIndex = 71;
            this.label55.Text = "label55";
            // 
            // btnHZGL
            // 
            this.btnHZGL.BackColor = Color.FromArgb(102, 174, 188);
            this.btnHZGL.Depth = 0;
            this.btnHZGL.FlatAppearance.BorderSize = 0;
            this.btnHZGL.FlatStyle = FlatStyle.Flat;
            this.btnHZGL.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnHZGL.ForeColor = Color.FromArgb(102, 174, 188);
            this.btnHZGL.Location = new Point(395, 390);
            this.btnHZGL.Margin = new Padding(4, 6, 4, 6);
            this.btnHZGL.MouseState = MouseState.HOVER;
            this.btnHZGL.Name = "btnHZGL";
            this.btnHZGL.Primary = false;
            this.btnHZGL.Size = new Size(90, 42);
            this.btnHZGL.TabIndex = 70;
            this.btnHZGL.Text = "会诊管理";
            this.btnHZGL.UseVisualStyleBackColor = false;
            this.btnHZGL.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnHZGL.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnBLGD
            // 
            this.btnBLGD.BackColor = Color.FromArgb(102, 174, 188);
            this.btnBLGD.Depth = 0;
            this.btnBLGD.FlatAppearance.BorderSize = 0;
            this.btnBLGD.FlatStyle = FlatStyle.Flat;
            this.btnBLGD.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBLGD.ForeColor = Color.FromArgb(102, 174, 188);
            this.btnBLGD.Location = new Point(256, 390);
            this.btnBLGD.Margin = new Padding(4, 6, 4, 6);
            this.btnBLGD.MouseState = MouseState.HOVER;
            this.btnBLGD.Name = "btnBLGD";
            this.btnBLGD.Primary = false;
            this.btnBLGD.Size = new Size(90, 42);
            this.btnBLGD.TabIndex = 69;
            this.btnBLGD.Text = "病历归档";
            this.btnBLGD.UseVisualStyleBackColor = false;
            this.btnBLGD.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnBLGD.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label49
            // 
            this.label49.BackColor = Color.FromArgb(102, 174, 188);
            this.label49.Location = new Point(305, 383);
            this.label49.Name = "label49";
            this.label49.Size = new Size(2, 14);
            this.label49.TabIndex = 68;
            this.label49.Text = "label49";
            // 
            // label46
            // 
            this.label46.BackColor = Color.FromArgb(102, 174, 188);
            this.label46.Location = new Point(954, 355);
            this.label46.Name = "label46";
            this.label46.Size = new Size(2, 27);
            this.label46.TabIndex = 67;
            this.label46.Text = "label46";
            // 
            // label47
            // 
            this.label47.BackColor = Color.FromArgb(102, 174, 188);
            this.label47.Location = new Point(305, 382);
            this.label47.Name = "label47";
            this.label47.Size = new Size(651, 2);
            this.label47.TabIndex = 66;
            this.label47.Text = "label47";
            // 
            // label48
            // 
            this.label48.BackColor = Color.FromArgb(102, 174, 188);
            this.label48.Location = new Point(915, 355);
            this.label48.Name = "label48";
            this.label48.Size = new Size(40, 2);
            this.label48.TabIndex = 65;
            this.label48.Text = "label48";
            // 
            // label60
            // 
            this.label60.BackColor = Color.FromArgb(106, 200, 69);
            this.label60.Location = new Point(504, 145);
            this.label60.Name = "label60";
            this.label60.Size = new Size(50, 2);
            this.label60.TabIndex = 64;
            this.label60.Text = "label60";
            // 
            // label61
            // 
            this.label61.BackColor = Color.FromArgb(106, 200, 69);
            this.label61.Location = new Point(345, 145);
            this.label61.Name = "label61";
            this.label61.Size = new Size(50, 2);
            this.label61.TabIndex = 63;
            this.label61.Text = "label61";
            // 
            // btnSJSJSHLC
            // 
            this.btnSJSJSHLC.BackColor = Color.FromArgb(106, 200, 69);
            this.btnSJSJSHLC.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图6;
            this.btnSJSJSHLC.Depth = 0;
            this.btnSJSJSHLC.FlatAppearance.BorderSize = 0;
            this.btnSJSJSHLC.FlatStyle = FlatStyle.Flat;
            this.btnSJSJSHLC.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSJSJSHLC.ForeColor = Color.FromArgb(106, 200, 69);
            this.btnSJSJSHLC.Location = new Point(554, 125);
            this.btnSJSJSHLC.Margin = new Padding(4, 6, 4, 6);
            this.btnSJSJSHLC.MouseState = MouseState.HOVER;
            this.btnSJSJSHLC.Name = "btnSJSJSHLC";
            this.btnSJSJSHLC.Primary = false;
            this.btnSJSJSHLC.Size = new Size(90, 42);
            this.btnSJSJSHLC.TabIndex = 62;
            this.btnSJSJSHLC.Text = "设计病历三级审核流程";
            this.btnSJSJSHLC.UseVisualStyleBackColor = false;
            this.btnSJSJSHLC.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSJSJSHLC.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnSJZDJYJCGX
            // 
            this.btnSJZDJYJCGX.BackColor = Color.FromArgb(106, 200, 69);
            this.btnSJZDJYJCGX.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图6;
            this.btnSJZDJYJCGX.Depth = 0;
            this.btnSJZDJYJCGX.FlatAppearance.BorderSize = 0;
            this.btnSJZDJYJCGX.FlatStyle = FlatStyle.Flat;
            this.btnSJZDJYJCGX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSJZDJYJCGX.ForeColor = Color.FromArgb(106, 200, 69);
            this.btnSJZDJYJCGX.Location = new Point(395, 125);
            this.btnSJZDJYJCGX.Margin = new Padding(4, 6, 4, 6);
            this.btnSJZDJYJCGX.MouseState = MouseState.HOVER;
            this.btnSJZDJYJCGX.Name = "btnSJZDJYJCGX";
            this.btnSJZDJYJCGX.Primary = false;
            this.btnSJZDJYJCGX.Size = new Size(111, 42);
            this.btnSJZDJYJCGX.TabIndex = 61;
            this.btnSJZDJYJCGX.Text = "设计诊断和检验、检查的关系";
            this.btnSJZDJYJCGX.UseVisualStyleBackColor = false;
            this.btnSJZDJYJCGX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSJZDJYJCGX.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnSJSXTJ
            // 
            this.btnSJSXTJ.BackColor = Color.FromArgb(106, 200, 69);
            this.btnSJSXTJ.Depth = 0;
            this.btnSJSXTJ.FlatAppearance.BorderSize = 0;
            this.btnSJSXTJ.FlatStyle = FlatStyle.Flat;
            this.btnSJSXTJ.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSJSXTJ.ForeColor = Color.FromArgb(106, 200, 69);
            this.btnSJSXTJ.Location = new Point(256, 125);
            this.btnSJSXTJ.Margin = new Padding(4, 6, 4, 6);
            this.btnSJSXTJ.MouseState = MouseState.HOVER;
            this.btnSJSXTJ.Name = "btnSJSXTJ";
            this.btnSJSXTJ.Primary = false;
            this.btnSJSXTJ.Size = new Size(90, 42);
            this.btnSJSXTJ.TabIndex = 60;
            this.btnSJSXTJ.Text = "设计时限条件";
            this.btnSJSXTJ.UseVisualStyleBackColor = false;
            this.btnSJSXTJ.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSJSXTJ.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label56
            // 
            this.label56.BackColor = Color.FromArgb(106, 200, 69);
            this.label56.Location = new Point(304, 117);
            this.label56.Name = "label56";
            this.label56.Size = new Size(2, 13);
            this.label56.TabIndex = 59;
            this.label56.Text = "label56";
            // 
            // label57
            // 
            this.label57.BackColor = Color.FromArgb(106, 200, 69);
            this.label57.Location = new Point(953, 89);
            this.label57.Name = "label57";
            this.label57.Size = new Size(2, 29);
            this.label57.TabIndex = 58;
            this.label57.Text = "label57";
            // 
            // label58
            // 
            this.label58.BackColor = Color.FromArgb(106, 200, 69);
            this.label58.Location = new Point(304, 117);
            this.label58.Name = "label58";
            this.label58.Size = new Size(651, 2);
            this.label58.TabIndex = 57;
            this.label58.Text = "label58";
            // 
            // label59
            // 
            this.label59.BackColor = Color.FromArgb(106, 200, 69);
            this.label59.Location = new Point(915, 89);
            this.label59.Name = "label59";
            this.label59.Size = new Size(40, 2);
            this.label59.TabIndex = 56;
            this.label59.Text = "label59";
            // 
            // btnSZYJKDLYS
            // 
            this.btnSZYJKDLYS.BackColor = Color.FromArgb(106, 200, 69);
            this.btnSZYJKDLYS.Depth = 0;
            this.btnSZYJKDLYS.FlatAppearance.BorderSize = 0;
            this.btnSZYJKDLYS.FlatStyle = FlatStyle.Flat;
            this.btnSZYJKDLYS.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSZYJKDLYS.ForeColor = Color.FromArgb(106, 200, 69);
            this.btnSZYJKDLYS.Location = new Point(812, 68);
            this.btnSZYJKDLYS.Margin = new Padding(4, 6, 4, 6);
            this.btnSZYJKDLYS.MouseState = MouseState.HOVER;
            this.btnSZYJKDLYS.Name = "btnSZYJKDLYS";
            this.btnSZYJKDLYS.Primary = false;
            this.btnSZYJKDLYS.Size = new Size(103, 42);
            this.btnSZYJKDLYS.TabIndex = 55;
            this.btnSZYJKDLYS.Text = "设置语句块对段落的约束";
            this.btnSZYJKDLYS.UseVisualStyleBackColor = false;
            this.btnSZYJKDLYS.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSZYJKDLYS.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label54
            // 
            this.label54.BackColor = Color.FromArgb(63, 184, 131);
            this.label54.Location = new Point(763, 255);
            this.label54.Name = "label54";
            this.label54.Size = new Size(50, 2);
            this.label54.TabIndex = 48;
            this.label54.Text = "label54";
            // 
            // label53
            // 
            this.label53.BackColor = Color.FromArgb(63, 184, 131);
            this.label53.Location = new Point(624, 255);
            this.label53.Name = "label53";
            this.label53.Size = new Size(50, 2);
            this.label53.TabIndex = 47;
            this.label53.Text = "label53";
            // 
            // label52
            // 
            this.label52.BackColor = Color.FromArgb(63, 184, 131);
            this.label52.Location = new Point(484, 255);
            this.label52.Name = "label52";
            this.label52.Size = new Size(50, 2);
            this.label52.TabIndex = 46;
            this.label52.Text = "label52";
            // 
            // label51
            // 
            this.label51.BackColor = Color.FromArgb(63, 184, 131);
            this.label51.Location = new Point(345, 255);
            this.label51.Name = "label51";
            this.label51.Size = new Size(50, 2);
            this.label51.TabIndex = 45;
            this.label51.Text = "label51";
            // 
            // btnSZBLWSYZGX
            // 
            this.btnSZBLWSYZGX.BackColor = Color.FromArgb(63, 184, 131);
            this.btnSZBLWSYZGX.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图5;
            this.btnSZBLWSYZGX.Depth = 0;
            this.btnSZBLWSYZGX.FlatAppearance.BorderSize = 0;
            this.btnSZBLWSYZGX.FlatStyle = FlatStyle.Flat;
            this.btnSZBLWSYZGX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSZBLWSYZGX.ForeColor = Color.FromArgb(63, 184, 131);
            this.btnSZBLWSYZGX.Location = new Point(812, 233);
            this.btnSZBLWSYZGX.Margin = new Padding(4, 6, 4, 6);
            this.btnSZBLWSYZGX.MouseState = MouseState.HOVER;
            this.btnSZBLWSYZGX.Name = "btnSZBLWSYZGX";
            this.btnSZBLWSYZGX.Primary = false;
            this.btnSZBLWSYZGX.Size = new Size(103, 42);
            this.btnSZBLWSYZGX.TabIndex = 44;
            this.btnSZBLWSYZGX.Text = "设置病历文书和医嘱的关系";
            this.btnSZBLWSYZGX.UseVisualStyleBackColor = false;
            this.btnSZBLWSYZGX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSZBLWSYZGX.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnSZBLWSGX
            // 
            this.btnSZBLWSGX.BackColor = Color.FromArgb(63, 184, 131);
            this.btnSZBLWSGX.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图5;
            this.btnSZBLWSGX.Depth = 0;
            this.btnSZBLWSGX.FlatAppearance.BorderSize = 0;
            this.btnSZBLWSGX.FlatStyle = FlatStyle.Flat;
            this.btnSZBLWSGX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSZBLWSGX.ForeColor = Color.FromArgb(63, 184, 131);
            this.btnSZBLWSGX.Location = new Point(673, 233);
            this.btnSZBLWSGX.Margin = new Padding(4, 6, 4, 6);
            this.btnSZBLWSGX.MouseState = MouseState.HOVER;
            this.btnSZBLWSGX.Name = "btnSZBLWSGX";
            this.btnSZBLWSGX.Primary = false;
            this.btnSZBLWSGX.Size = new Size(90, 42);
            this.btnSZBLWSGX.TabIndex = 43;
            this.btnSZBLWSGX.Text = "设置病历文书之间的关系";
            this.btnSZBLWSGX.UseVisualStyleBackColor = false;
            this.btnSZBLWSGX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSZBLWSGX.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnPZBLWSSXGX
            // 
            this.btnPZBLWSSXGX.BackColor = Color.FromArgb(63, 184, 131);
            this.btnPZBLWSSXGX.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图5;
            this.btnPZBLWSSXGX.Depth = 0;
            this.btnPZBLWSSXGX.FlatAppearance.BorderSize = 0;
            this.btnPZBLWSSXGX.FlatStyle = FlatStyle.Flat;
            this.btnPZBLWSSXGX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnPZBLWSSXGX.ForeColor = Color.FromArgb(63, 184, 131);
            this.btnPZBLWSSXGX.Location = new Point(534, 233);
            this.btnPZBLWSSXGX.Margin = new Padding(4, 6, 4, 6);
            this.btnPZBLWSSXGX.MouseState = MouseState.HOVER;
            this.btnPZBLWSSXGX.Name = "btnPZBLWSSXGX";
            this.btnPZBLWSSXGX.Primary = false;
            this.btnPZBLWSSXGX.Size = new Size(90, 42);
            this.btnPZBLWSSXGX.TabIndex = 42;
            this.btnPZBLWSSXGX.Text = "配置病历文书的时限关系";
            this.btnPZBLWSSXGX.UseVisualStyleBackColor = false;
            this.btnPZBLWSSXGX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnPZBLWSSXGX.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnSHBLMB
            // 
            this.btnSHBLMB.BackColor = Color.FromArgb(63, 184, 131);
            this.btnSHBLMB.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图5;
            this.btnSHBLMB.Depth = 0;
            this.btnSHBLMB.FlatAppearance.BorderSize = 0;
            this.btnSHBLMB.FlatStyle = FlatStyle.Flat;
            this.btnSHBLMB.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSHBLMB.ForeColor = Color.FromArgb(63, 184, 131);
            this.btnSHBLMB.Location = new Point(395, 233);
            this.btnSHBLMB.Margin = new Padding(4, 6, 4, 6);
            this.btnSHBLMB.MouseState = MouseState.HOVER;
            this.btnSHBLMB.Name = "btnSHBLMB";
            this.btnSHBLMB.Primary = false;
            this.btnSHBLMB.Size = new Size(90, 42);
            this.btnSHBLMB.TabIndex = 41;
            this.btnSHBLMB.Text = "审核病历模板";
            this.btnSHBLMB.UseVisualStyleBackColor = false;
            this.btnSHBLMB.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSHBLMB.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnSJBLMB
            // 
            this.btnSJBLMB.BackColor = Color.FromArgb(63, 184, 131);
            this.btnSJBLMB.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图5;
            this.btnSJBLMB.Depth = 0;
            this.btnSJBLMB.FlatAppearance.BorderSize = 0;
            this.btnSJBLMB.FlatStyle = FlatStyle.Flat;
            this.btnSJBLMB.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSJBLMB.ForeColor = Color.FromArgb(63, 184, 131);
            this.btnSJBLMB.Location = new Point(256, 233);
            this.btnSJBLMB.Margin = new Padding(4, 6, 4, 6);
            this.btnSJBLMB.MouseState = MouseState.HOVER;
            this.btnSJBLMB.Name = "btnSJBLMB";
            this.btnSJBLMB.Primary = false;
            this.btnSJBLMB.Size = new Size(90, 42);
            this.btnSJBLMB.TabIndex = 35;
            this.btnSJBLMB.Text = "设计病历模板";
            this.btnSJBLMB.UseVisualStyleBackColor = false;
            this.btnSJBLMB.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSJBLMB.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label50
            // 
            this.label50.BackColor = Color.Transparent;
            this.label50.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label50.ForeColor = SystemColors.Window;
            this.label50.Image = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图2;
            this.label50.Location = new Point(83, 193);
            this.label50.Name = "label50";
            this.label50.Size = new Size(125, 121);
            this.label50.TabIndex = 30;
            this.label50.Text = "设计病历\r\n模板";
            this.label50.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.BackColor = Color.FromArgb(20, 190, 172);
            this.label41.Location = new Point(763, 525);
            this.label41.Name = "label41";
            this.label41.Size = new Size(50, 2);
            this.label41.TabIndex = 29;
            this.label41.Text = "label41";
            // 
            // label42
            // 
            this.label42.BackColor = Color.FromArgb(20, 190, 172);
            this.label42.Location = new Point(624, 525);
            this.label42.Name = "label42";
            this.label42.Size = new Size(50, 2);
            this.label42.TabIndex = 28;
            this.label42.Text = "label42";
            // 
            // label43
            // 
            this.label43.BackColor = Color.FromArgb(20, 190, 172);
            this.label43.Location = new Point(484, 525);
            this.label43.Name = "label43";
            this.label43.Size = new Size(50, 2);
            this.label43.TabIndex = 27;
            this.label43.Text = "label43";
            // 
            // label44
            // 
            this.label44.BackColor = Color.FromArgb(20, 190, 172);
            this.label44.Location = new Point(345, 525);
            this.label44.Name = "label44";
            this.label44.Size = new Size(50, 2);
            this.label44.TabIndex = 26;
            this.label44.Text = "label44";
            // 
            // btnBLSJSH
            // 
            this.btnBLSJSH.BackColor = Color.FromArgb(20, 190, 172);
            this.btnBLSJSH.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图8;
            this.btnBLSJSH.Depth = 0;
            this.btnBLSJSH.FlatAppearance.BorderSize = 0;
            this.btnBLSJSH.FlatStyle = FlatStyle.Flat;
            this.btnBLSJSH.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBLSJSH.ForeColor = Color.FromArgb(20, 190, 172);
            this.btnBLSJSH.Location = new Point(812, 504);
            this.btnBLSJSH.Margin = new Padding(4, 6, 4, 6);
            this.btnBLSJSH.MouseState = MouseState.HOVER;
            this.btnBLSJSH.Name = "btnBLSJSH";
            this.btnBLSJSH.Primary = false;
            this.btnBLSJSH.Size = new Size(103, 42);
            this.btnBLSJSH.TabIndex = 25;
            this.btnBLSJSH.Text = "病历三级审\r\n核操作";
            this.btnBLSJSH.UseVisualStyleBackColor = false;
            this.btnBLSJSH.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnBLSJSH.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnBLSD
            // 
            this.btnBLSD.BackColor = Color.FromArgb(20, 190, 172);
            this.btnBLSD.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图8;
            this.btnBLSD.Depth = 0;
            this.btnBLSD.FlatAppearance.BorderSize = 0;
            this.btnBLSD.FlatStyle = FlatStyle.Flat;
            this.btnBLSD.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBLSD.ForeColor = Color.FromArgb(20, 190, 172);
            this.btnBLSD.Location = new Point(673, 504);
            this.btnBLSD.Margin = new Padding(4, 6, 4, 6);
            this.btnBLSD.MouseState = MouseState.HOVER;
            this.btnBLSD.Name = "btnBLSD";
            this.btnBLSD.Primary = false;
            this.btnBLSD.Size = new Size(90, 42);
            this.btnBLSD.TabIndex = 24;
            this.btnBLSD.Text = "病历锁定";
            this.btnBLSD.UseVisualStyleBackColor = false;
            this.btnBLSD.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnBLSD.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnBLZKCX
            // 
            this.btnBLZKCX.BackColor = Color.FromArgb(20, 190, 172);
            this.btnBLZKCX.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图8;
            this.btnBLZKCX.Depth = 0;
            this.btnBLZKCX.FlatAppearance.BorderSize = 0;
            this.btnBLZKCX.FlatStyle = FlatStyle.Flat;
            this.btnBLZKCX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBLZKCX.ForeColor = Color.FromArgb(20, 190, 172);
            this.btnBLZKCX.Location = new Point(534, 504);
            this.btnBLZKCX.Margin = new Padding(4, 6, 4, 6);
            this.btnBLZKCX.MouseState = MouseState.HOVER;
            this.btnBLZKCX.Name = "btnBLZKCX";
            this.btnBLZKCX.Primary = false;
            this.btnBLZKCX.Size = new Size(90, 42);
            this.btnBLZKCX.TabIndex = 23;
            this.btnBLZKCX.Text = "病历质控查询";
            this.btnBLZKCX.UseVisualStyleBackColor = false;
            this.btnBLZKCX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnBLZKCX.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnDZBLPF
            // 
            this.btnDZBLPF.BackColor = Color.FromArgb(20, 190, 172);
            this.btnDZBLPF.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图8;
            this.btnDZBLPF.Depth = 0;
            this.btnDZBLPF.FlatAppearance.BorderSize = 0;
            this.btnDZBLPF.FlatStyle = FlatStyle.Flat;
            this.btnDZBLPF.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnDZBLPF.ForeColor = Color.FromArgb(20, 190, 172);
            this.btnDZBLPF.Location = new Point(395, 504);
            this.btnDZBLPF.Margin = new Padding(4, 6, 4, 6);
            this.btnDZBLPF.MouseState = MouseState.HOVER;
            this.btnDZBLPF.Name = "btnDZBLPF";
            this.btnDZBLPF.Primary = false;
            this.btnDZBLPF.Size = new Size(90, 42);
            this.btnDZBLPF.TabIndex = 22;
            this.btnDZBLPF.Text = "电子病历评分";
            this.btnDZBLPF.UseVisualStyleBackColor = false;
            this.btnDZBLPF.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnDZBLPF.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnBQBLJC
            // 
            this.btnBQBLJC.BackColor = Color.FromArgb(20, 190, 172);
            this.btnBQBLJC.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图8;
            this.btnBQBLJC.Depth = 0;
            this.btnBQBLJC.FlatAppearance.BorderSize = 0;
            this.btnBQBLJC.FlatStyle = FlatStyle.Flat;
            this.btnBQBLJC.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBQBLJC.ForeColor = Color.FromArgb(20, 190, 172);
            this.btnBQBLJC.Location = new Point(256, 504);
            this.btnBQBLJC.Margin = new Padding(4, 6, 4, 6);
            this.btnBQBLJC.MouseState = MouseState.HOVER;
            this.btnBQBLJC.Name = "btnBQBLJC";
            this.btnBQBLJC.Primary = false;
            this.btnBQBLJC.Size = new Size(90, 42);
            this.btnBQBLJC.TabIndex = 21;
            this.btnBQBLJC.Text = "病区病历\r\n进程图";
            this.btnBQBLJC.UseVisualStyleBackColor = false;
            this.btnBQBLJC.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnBQBLJC.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label45
            // 
            this.label45.BackColor = Color.Transparent;
            this.label45.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label45.ForeColor = SystemColors.Window;
            this.label45.Image = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图4;
            this.label45.Location = new Point(83, 460);
            this.label45.Name = "label45";
            this.label45.Size = new Size(125, 121);
            this.label45.TabIndex = 20;
            this.label45.Text = "病历质控";
            this.label45.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BackColor = Color.FromArgb(102, 174, 188);
            this.label36.Location = new Point(763, 355);
            this.label36.Name = "label36";
            this.label36.Size = new Size(50, 2);
            this.label36.TabIndex = 19;
            this.label36.Text = "label36";
            // 
            // label37
            // 
            this.label37.BackColor = Color.FromArgb(102, 174, 188);
            this.label37.Location = new Point(624, 355);
            this.label37.Name = "label37";
            this.label37.Size = new Size(50, 2);
            this.label37.TabIndex = 18;
            this.label37.Text = "label37";
            // 
            // label38
            // 
            this.label38.BackColor = Color.FromArgb(102, 174, 188);
            this.label38.Location = new Point(484, 355);
            this.label38.Name = "label38";
            this.label38.Size = new Size(50, 2);
            this.label38.TabIndex = 17;
            this.label38.Text = "label38";
            // 
            // label39
            // 
            this.label39.BackColor = Color.FromArgb(102, 174, 188);
            this.label39.Location = new Point(345, 355);
            this.label39.Name = "label39";
            this.label39.Size = new Size(50, 2);
            this.label39.TabIndex = 16;
            this.label39.Text = "label39";
            // 
            // btnBLJS
            // 
            this.btnBLJS.BackColor = Color.FromArgb(102, 174, 188);
            this.btnBLJS.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图7;
            this.btnBLJS.Depth = 0;
            this.btnBLJS.FlatAppearance.BorderSize = 0;
            this.btnBLJS.FlatStyle = FlatStyle.Flat;
            this.btnBLJS.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBLJS.ForeColor = Color.FromArgb(102, 174, 188);
            this.btnBLJS.Location = new Point(812, 334);
            this.btnBLJS.Margin = new Padding(4, 6, 4, 6);
            this.btnBLJS.MouseState = MouseState.HOVER;
            this.btnBLJS.Name = "btnBLJS";
            this.btnBLJS.Primary = false;
            this.btnBLJS.Size = new Size(103, 42);
            this.btnBLJS.TabIndex = 15;
            this.btnBLJS.Text = "病历检索";
            this.btnBLJS.UseVisualStyleBackColor = false;
            this.btnBLJS.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnBLJS.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnZYBASY
            // 
            this.btnZYBASY.BackColor = Color.FromArgb(102, 174, 188);
            this.btnZYBASY.BackgroundImage = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图7;
            this.btnZYBASY.Depth = 0;
            this.btnZYBASY.FlatAppearance.BorderSize = 0;
            this.btnZYBASY.FlatStyle = FlatStyle.Flat;
            this.btnZYBASY.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnZYBASY.ForeColor = Color.FromArgb(102, 174, 188);
            this.btnZYBASY.Location = new Point(673, 334);
            this.btnZYBASY.Margin = new Padding(4, 6, 4, 6);
            this.btnZYBASY.MouseState = MouseState.HOVER;
            this.btnZYBASY.Name = "btnZYBASY";
            this.btnZYBASY.Primary = false;
            this.btnZYBASY.Size = new Size(90, 42);
            this.btnZYBASY.TabIndex = 14;
            this.btnZYBASY.Text = "住院病案首页";
            this.btnZYBASY.UseVisualStyleBackColor = false;
            this.btnZYBASY.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnZYBASY.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnLRBL
            // 
            this.btnLRBL.BackColor = Color.FromArgb(102, 174, 188);
            this.btnLRBL.Depth = 0;
            this.btnLRBL.FlatAppearance.BorderSize = 0;
            this.btnLRBL.FlatStyle = FlatStyle.Flat;
            this.btnLRBL.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnLRBL.ForeColor = Color.FromArgb(102, 174, 188);
            this.btnLRBL.Location = new Point(534, 334);
            this.btnLRBL.Margin = new Padding(4, 6, 4, 6);
            this.btnLRBL.MouseState = MouseState.HOVER;
            this.btnLRBL.Name = "btnLRBL";
            this.btnLRBL.Primary = false;
            this.btnLRBL.Size = new Size(90, 42);
            this.btnLRBL.TabIndex = 13;
            this.btnLRBL.Text = "录入病历";
            this.btnLRBL.UseVisualStyleBackColor = false;
            this.btnLRBL.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnLRBL.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnBQCWLL
            // 
            this.btnBQCWLL.BackColor = Color.FromArgb(102, 174, 188);
            this.btnBQCWLL.Depth = 0;
            this.btnBQCWLL.FlatAppearance.BorderSize = 0;
            this.btnBQCWLL.FlatStyle = FlatStyle.Flat;
            this.btnBQCWLL.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBQCWLL.ForeColor = Color.FromArgb(102, 174, 188);
            this.btnBQCWLL.Location = new Point(395, 334);
            this.btnBQCWLL.Margin = new Padding(4, 6, 4, 6);
            this.btnBQCWLL.MouseState = MouseState.HOVER;
            this.btnBQCWLL.Name = "btnBQCWLL";
            this.btnBQCWLL.Primary = false;
            this.btnBQCWLL.Size = new Size(90, 42);
            this.btnBQCWLL.TabIndex = 12;
            this.btnBQCWLL.Text = "病区床位浏览";
            this.btnBQCWLL.UseVisualStyleBackColor = false;
            this.btnBQCWLL.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnBQCWLL.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnBRLCZL
            // 
            this.btnBRLCZL.BackColor = Color.FromArgb(102, 174, 188);
            this.btnBRLCZL.Depth = 0;
            this.btnBRLCZL.FlatAppearance.BorderSize = 0;
            this.btnBRLCZL.FlatStyle = FlatStyle.Flat;
            this.btnBRLCZL.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBRLCZL.ForeColor = Color.FromArgb(102, 174, 188);
            this.btnBRLCZL.Location = new Point(256, 334);
            this.btnBRLCZL.Margin = new Padding(4, 6, 4, 6);
            this.btnBRLCZL.MouseState = MouseState.HOVER;
            this.btnBRLCZL.Name = "btnBRLCZL";
            this.btnBRLCZL.Primary = false;
            this.btnBRLCZL.Size = new Size(90, 42);
            this.btnBRLCZL.TabIndex = 11;
            this.btnBRLCZL.Text = "病人临床资\r\n料门户";
            this.btnBRLCZL.UseVisualStyleBackColor = false;
            this.btnBRLCZL.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnBRLCZL.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label40
            // 
            this.label40.BackColor = Color.Transparent;
            this.label40.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label40.ForeColor = SystemColors.Window;
            this.label40.Image = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图3;
            this.label40.Location = new Point(83, 325);
            this.label40.Name = "label40";
            this.label40.Size = new Size(125, 121);
            this.label40.TabIndex = 10;
            this.label40.Text = "业务操作";
            this.label40.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label35
            // 
            this.label35.BackColor = Color.FromArgb(106, 200, 69);
            this.label35.Location = new Point(763, 89);
            this.label35.Name = "label35";
            this.label35.Size = new Size(50, 2);
            this.label35.TabIndex = 9;
            this.label35.Text = "label35";
            // 
            // label34
            // 
            this.label34.BackColor = Color.FromArgb(106, 200, 69);
            this.label34.Location = new Point(624, 89);
            this.label34.Name = "label34";
            this.label34.Size = new Size(50, 2);
            this.label34.TabIndex = 8;
            this.label34.Text = "label34";
            // 
            // label33
            // 
            this.label33.BackColor = Color.FromArgb(106, 200, 69);
            this.label33.Location = new Point(484, 89);
            this.label33.Name = "label33";
            this.label33.Size = new Size(50, 2);
            this.label33.TabIndex = 7;
            this.label33.Text = "label33";
            // 
            // label32
            // 
            this.label32.BackColor = Color.FromArgb(106, 200, 69);
            this.label32.Location = new Point(345, 89);
            this.label32.Name = "label32";
            this.label32.Size = new Size(50, 2);
            this.label32.TabIndex = 6;
            this.label32.Text = "label32";
            // 
            // btnSZDLMC
            // 
            this.btnSZDLMC.BackColor = Color.FromArgb(106, 200, 69);
            this.btnSZDLMC.Depth = 0;
            this.btnSZDLMC.FlatAppearance.BorderSize = 0;
            this.btnSZDLMC.FlatStyle = FlatStyle.Flat;
            this.btnSZDLMC.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSZDLMC.ForeColor = Color.FromArgb(106, 200, 69);
            this.btnSZDLMC.Location = new Point(673, 68);
            this.btnSZDLMC.Margin = new Padding(4, 6, 4, 6);
            this.btnSZDLMC.MouseState = MouseState.HOVER;
            this.btnSZDLMC.Name = "btnSZDLMC";
            this.btnSZDLMC.Primary = false;
            this.btnSZDLMC.Size = new Size(90, 42);
            this.btnSZDLMC.TabIndex = 4;
            this.btnSZDLMC.Text = "设置段落名称";
            this.btnSZDLMC.UseVisualStyleBackColor = false;
            this.btnSZDLMC.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSZDLMC.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnYJKYSGX
            // 
            this.btnYJKYSGX.BackColor = Color.FromArgb(106, 200, 69);
            this.btnYJKYSGX.Depth = 0;
            this.btnYJKYSGX.FlatAppearance.BorderSize = 0;
            this.btnYJKYSGX.FlatStyle = FlatStyle.Flat;
            this.btnYJKYSGX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnYJKYSGX.ForeColor = Color.FromArgb(106, 200, 69);
            this.btnYJKYSGX.Location = new Point(534, 68);
            this.btnYJKYSGX.Margin = new Padding(4, 6, 4, 6);
            this.btnYJKYSGX.MouseState = MouseState.HOVER;
            this.btnYJKYSGX.Name = "btnYJKYSGX";
            this.btnYJKYSGX.Primary = false;
            this.btnYJKYSGX.Size = new Size(90, 42);
            this.btnYJKYSGX.TabIndex = 3;
            this.btnYJKYSGX.Text = "语句块约束关系设置";
            this.btnYJKYSGX.UseVisualStyleBackColor = false;
            this.btnYJKYSGX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnYJKYSGX.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnSJYJYS
            // 
            this.btnSJYJYS.BackColor = Color.FromArgb(106, 200, 69);
            this.btnSJYJYS.Depth = 0;
            this.btnSJYJYS.FlatAppearance.BorderSize = 0;
            this.btnSJYJYS.FlatStyle = FlatStyle.Flat;
            this.btnSJYJYS.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSJYJYS.ForeColor = Color.FromArgb(106, 200, 69);
            this.btnSJYJYS.Location = new Point(395, 68);
            this.btnSJYJYS.Margin = new Padding(4, 6, 4, 6);
            this.btnSJYJYS.MouseState = MouseState.HOVER;
            this.btnSJYJYS.Name = "btnSJYJYS";
            this.btnSJYJYS.Primary = false;
            this.btnSJYJYS.Size = new Size(90, 42);
            this.btnSJYJYS.TabIndex = 2;
            this.btnSJYJYS.Text = "设计语句块约束条件";
            this.btnSJYJYS.UseVisualStyleBackColor = false;
            this.btnSJYJYS.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSJYJYS.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // btnSJYJK
            // 
            this.btnSJYJK.BackColor = Color.FromArgb(106, 200, 69);
            this.btnSJYJK.Depth = 0;
            this.btnSJYJK.FlatAppearance.BorderSize = 0;
            this.btnSJYJK.FlatStyle = FlatStyle.Flat;
            this.btnSJYJK.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSJYJK.ForeColor = Color.FromArgb(106, 200, 69);
            this.btnSJYJK.Location = new Point(256, 68);
            this.btnSJYJK.Margin = new Padding(4, 6, 4, 6);
            this.btnSJYJK.MouseState = MouseState.HOVER;
            this.btnSJYJK.Name = "btnSJYJK";
            this.btnSJYJK.Primary = false;
            this.btnSJYJK.Size = new Size(90, 42);
            this.btnSJYJK.TabIndex = 1;
            this.btnSJYJK.Text = "设计语句块";
            this.btnSJYJK.UseVisualStyleBackColor = false;
            this.btnSJYJK.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
            this.btnSJYJK.Click += new EventHandler(this.btnBRDJ_Click);
            // 
            // label31
            // 
            this.label31.BackColor = Color.Transparent;
            this.label31.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label31.ForeColor = SystemColors.Window;
            this.label31.Image = global::jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图1;
            this.label31.Location = new Point(83, 60);
            this.label31.Name = "label31";
            this.label31.Size = new Size(125, 121);
            this.label31.TabIndex = 0;
            this.label31.Text = "病历字\r\n典配置";
            this.label31.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmNavegate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1029, 613);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmNavegate";
            this.Text = "导航图";
            this.Load += new EventHandler(this.frmNavegate_Load);
            this.panel1.ResumeLayout(false);
            this.pnlShouYeNews.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlNewsBingLi.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxShouYe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBingLi)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
