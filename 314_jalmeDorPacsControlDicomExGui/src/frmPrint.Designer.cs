namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    partial class frmPrint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrint));
            this.btnExit = new System.Windows.Forms.Button();
            this.cboJobMedium = new System.Windows.Forms.ComboBox();
            this.cboJobPrior = new System.Windows.Forms.ComboBox();
            this.nudJobCopies = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnRow1x2x2 = new System.Windows.Forms.Button();
            this.btnRow1x2x3 = new System.Windows.Forms.Button();
            this.btnRow2x3 = new System.Windows.Forms.Button();
            this.btnRow1x2 = new System.Windows.Forms.Button();
            this.btn5x4 = new System.Windows.Forms.Button();
            this.btn4x3 = new System.Windows.Forms.Button();
            this.btn1x2 = new System.Windows.Forms.Button();
            this.btn2x1 = new System.Windows.Forms.Button();
            this.btn2x2 = new System.Windows.Forms.Button();
            this.btn2x4 = new System.Windows.Forms.Button();
            this.btn4x2 = new System.Windows.Forms.Button();
            this.btn1x1 = new System.Windows.Forms.Button();
            this.cboFilmFormat = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboFilmBorder = new System.Windows.Forms.ComboBox();
            this.cboFilmDestination = new System.Windows.Forms.ComboBox();
            this.cboFilmMagnification = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cboFilmTrim = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cboFilmSmoothing = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cboFilmResolution = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cboFilmOrientation = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cboFilmSize = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.axDcmPrintScu1 = new AxDcmPrintScuLib.AxDcmPrintScu();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnVerify = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblPageCount = new System.Windows.Forms.Label();
            this.btnPreviewForward = new System.Windows.Forms.Button();
            this.btnPreviewBackward = new System.Windows.Forms.Button();
            this.m_txtTextEdit = new System.Windows.Forms.TextBox();
            this.axVBoxPrint = new AxVBoxLib.AxVBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnFileFormatSetting = new System.Windows.Forms.Button();
            this.nudCols = new System.Windows.Forms.NumericUpDown();
            this.nudRows = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnLayOutRight = new System.Windows.Forms.Button();
            this.btnLayOutUp1 = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rdbSize4 = new System.Windows.Forms.RadioButton();
            this.rdbSize3 = new System.Windows.Forms.RadioButton();
            this.rdbSize2 = new System.Windows.Forms.RadioButton();
            this.rdbSize1 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.btnPrintAll = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnRotate = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.tlsPrint = new System.Windows.Forms.ToolStrip();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbRotute = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSelectAll = new System.Windows.Forms.ToolStripButton();
            this.tsbCancleSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSetShape = new System.Windows.Forms.ToolStripButton();
            this.tsbBurnShape = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteShape = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.m_TextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_Font = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_FontSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Sign = new System.Windows.Forms.ToolStripMenuItem();
            this.chbAutoFit = new System.Windows.Forms.CheckBox();
            this.chbSwitchImage = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudJobCopies)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axDcmPrintScu1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axVBoxPrint)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tlsPrint.SuspendLayout();
            this.m_TextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(887, 510);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(128, 29);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "退 出 打 印";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // cboJobMedium
            // 
            this.cboJobMedium.FormattingEnabled = true;
            this.cboJobMedium.Items.AddRange(new object[] {
            "BLUE FILM",
            "CLEAR FILM"});
            this.cboJobMedium.Location = new System.Drawing.Point(190, 46);
            this.cboJobMedium.MaxLength = 20;
            this.cboJobMedium.Name = "cboJobMedium";
            this.cboJobMedium.Size = new System.Drawing.Size(100, 20);
            this.cboJobMedium.TabIndex = 14;
            // 
            // cboJobPrior
            // 
            this.cboJobPrior.FormattingEnabled = true;
            this.cboJobPrior.Items.AddRange(new object[] {
            "HIGH",
            "MED",
            "LOW"});
            this.cboJobPrior.Location = new System.Drawing.Point(44, 46);
            this.cboJobPrior.MaxLength = 20;
            this.cboJobPrior.Name = "cboJobPrior";
            this.cboJobPrior.Size = new System.Drawing.Size(100, 20);
            this.cboJobPrior.TabIndex = 12;
            // 
            // nudJobCopies
            // 
            this.nudJobCopies.Location = new System.Drawing.Point(190, 19);
            this.nudJobCopies.Name = "nudJobCopies";
            this.nudJobCopies.Size = new System.Drawing.Size(100, 21);
            this.nudJobCopies.TabIndex = 16;
            this.nudJobCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "优先级";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(151, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "介质";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(152, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "份数";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnRow1x2x2);
            this.groupBox3.Controls.Add(this.btnRow1x2x3);
            this.groupBox3.Controls.Add(this.btnRow2x3);
            this.groupBox3.Controls.Add(this.btnRow1x2);
            this.groupBox3.Controls.Add(this.btn5x4);
            this.groupBox3.Controls.Add(this.btn4x3);
            this.groupBox3.Controls.Add(this.btn1x2);
            this.groupBox3.Controls.Add(this.btn2x1);
            this.groupBox3.Controls.Add(this.btn2x2);
            this.groupBox3.Controls.Add(this.btn2x4);
            this.groupBox3.Controls.Add(this.btn4x2);
            this.groupBox3.Controls.Add(this.btn1x1);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox3.Location = new System.Drawing.Point(666, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(208, 191);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "常用布局";
            // 
            // btnRow1x2x2
            // 
            this.btnRow1x2x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRow1x2x2.BackgroundImage")));
            this.btnRow1x2x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRow1x2x2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnRow1x2x2.FlatAppearance.BorderSize = 3;
            this.btnRow1x2x2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnRow1x2x2.Location = new System.Drawing.Point(156, 130);
            this.btnRow1x2x2.Name = "btnRow1x2x2";
            this.btnRow1x2x2.Size = new System.Drawing.Size(48, 48);
            this.btnRow1x2x2.TabIndex = 20;
            this.btnRow1x2x2.Tag = "ROW\\1,2,2";
            this.btnRow1x2x2.UseVisualStyleBackColor = true;
            this.btnRow1x2x2.Click += new System.EventHandler(this.btnRow1x2_Click);
            // 
            // btnRow1x2x3
            // 
            this.btnRow1x2x3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRow1x2x3.BackgroundImage")));
            this.btnRow1x2x3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRow1x2x3.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnRow1x2x3.FlatAppearance.BorderSize = 3;
            this.btnRow1x2x3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnRow1x2x3.Location = new System.Drawing.Point(104, 130);
            this.btnRow1x2x3.Name = "btnRow1x2x3";
            this.btnRow1x2x3.Size = new System.Drawing.Size(48, 48);
            this.btnRow1x2x3.TabIndex = 19;
            this.btnRow1x2x3.Tag = "ROW\\1,2,3";
            this.btnRow1x2x3.UseVisualStyleBackColor = true;
            this.btnRow1x2x3.Click += new System.EventHandler(this.btnRow1x2_Click);
            // 
            // btnRow2x3
            // 
            this.btnRow2x3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRow2x3.BackgroundImage")));
            this.btnRow2x3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRow2x3.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnRow2x3.FlatAppearance.BorderSize = 3;
            this.btnRow2x3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnRow2x3.Location = new System.Drawing.Point(53, 130);
            this.btnRow2x3.Name = "btnRow2x3";
            this.btnRow2x3.Size = new System.Drawing.Size(48, 48);
            this.btnRow2x3.TabIndex = 18;
            this.btnRow2x3.Tag = "ROW\\2,3";
            this.btnRow2x3.UseVisualStyleBackColor = true;
            this.btnRow2x3.Click += new System.EventHandler(this.btnRow1x2_Click);
            // 
            // btnRow1x2
            // 
            this.btnRow1x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRow1x2.BackgroundImage")));
            this.btnRow1x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRow1x2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnRow1x2.FlatAppearance.BorderSize = 3;
            this.btnRow1x2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnRow1x2.Location = new System.Drawing.Point(3, 130);
            this.btnRow1x2.Name = "btnRow1x2";
            this.btnRow1x2.Size = new System.Drawing.Size(48, 48);
            this.btnRow1x2.TabIndex = 17;
            this.btnRow1x2.Tag = "ROW\\1,2";
            this.btnRow1x2.UseVisualStyleBackColor = true;
            this.btnRow1x2.Click += new System.EventHandler(this.btnRow1x2_Click);
            // 
            // btn5x4
            // 
            this.btn5x4.BackColor = System.Drawing.Color.Transparent;
            this.btn5x4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn5x4.BackgroundImage")));
            this.btn5x4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn5x4.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn5x4.FlatAppearance.BorderSize = 3;
            this.btn5x4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn5x4.Location = new System.Drawing.Point(156, 76);
            this.btn5x4.Name = "btn5x4";
            this.btn5x4.Size = new System.Drawing.Size(48, 48);
            this.btn5x4.TabIndex = 16;
            this.btn5x4.Tag = "STANDARD\\4,5";
            this.btn5x4.UseVisualStyleBackColor = false;
            this.btn5x4.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn4x3
            // 
            this.btn4x3.BackColor = System.Drawing.Color.Transparent;
            this.btn4x3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn4x3.BackgroundImage")));
            this.btn4x3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn4x3.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn4x3.FlatAppearance.BorderSize = 3;
            this.btn4x3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn4x3.Location = new System.Drawing.Point(104, 76);
            this.btn4x3.Name = "btn4x3";
            this.btn4x3.Size = new System.Drawing.Size(48, 48);
            this.btn4x3.TabIndex = 15;
            this.btn4x3.Tag = "STANDARD\\3,4";
            this.btn4x3.UseVisualStyleBackColor = false;
            this.btn4x3.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn1x2
            // 
            this.btn1x2.BackColor = System.Drawing.Color.Transparent;
            this.btn1x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn1x2.BackgroundImage")));
            this.btn1x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn1x2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn1x2.FlatAppearance.BorderSize = 3;
            this.btn1x2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn1x2.Location = new System.Drawing.Point(53, 22);
            this.btn1x2.Name = "btn1x2";
            this.btn1x2.Size = new System.Drawing.Size(48, 48);
            this.btn1x2.TabIndex = 14;
            this.btn1x2.Tag = "STANDARD\\2,1";
            this.btn1x2.UseVisualStyleBackColor = false;
            this.btn1x2.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn2x1
            // 
            this.btn2x1.BackColor = System.Drawing.Color.Transparent;
            this.btn2x1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x1.BackgroundImage")));
            this.btn2x1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn2x1.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn2x1.FlatAppearance.BorderSize = 3;
            this.btn2x1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn2x1.Location = new System.Drawing.Point(104, 22);
            this.btn2x1.Name = "btn2x1";
            this.btn2x1.Size = new System.Drawing.Size(48, 48);
            this.btn2x1.TabIndex = 13;
            this.btn2x1.Tag = "STANDARD\\1,2";
            this.btn2x1.UseVisualStyleBackColor = false;
            this.btn2x1.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn2x2
            // 
            this.btn2x2.BackColor = System.Drawing.Color.Transparent;
            this.btn2x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x2.BackgroundImage")));
            this.btn2x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn2x2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn2x2.FlatAppearance.BorderSize = 3;
            this.btn2x2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn2x2.Location = new System.Drawing.Point(156, 22);
            this.btn2x2.Name = "btn2x2";
            this.btn2x2.Size = new System.Drawing.Size(48, 48);
            this.btn2x2.TabIndex = 12;
            this.btn2x2.Tag = "STANDARD\\2,2";
            this.btn2x2.UseVisualStyleBackColor = false;
            this.btn2x2.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn2x4
            // 
            this.btn2x4.BackColor = System.Drawing.Color.Transparent;
            this.btn2x4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x4.BackgroundImage")));
            this.btn2x4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn2x4.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn2x4.FlatAppearance.BorderSize = 3;
            this.btn2x4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn2x4.Location = new System.Drawing.Point(3, 76);
            this.btn2x4.Name = "btn2x4";
            this.btn2x4.Size = new System.Drawing.Size(48, 48);
            this.btn2x4.TabIndex = 11;
            this.btn2x4.Tag = "STANDARD\\4,2";
            this.btn2x4.UseVisualStyleBackColor = false;
            this.btn2x4.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn4x2
            // 
            this.btn4x2.BackColor = System.Drawing.Color.Transparent;
            this.btn4x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn4x2.BackgroundImage")));
            this.btn4x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn4x2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn4x2.FlatAppearance.BorderSize = 3;
            this.btn4x2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn4x2.Location = new System.Drawing.Point(53, 76);
            this.btn4x2.Name = "btn4x2";
            this.btn4x2.Size = new System.Drawing.Size(48, 48);
            this.btn4x2.TabIndex = 10;
            this.btn4x2.Tag = "STANDARD\\2,4";
            this.btn4x2.UseVisualStyleBackColor = false;
            this.btn4x2.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn1x1
            // 
            this.btn1x1.BackColor = System.Drawing.Color.Transparent;
            this.btn1x1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn1x1.BackgroundImage")));
            this.btn1x1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn1x1.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn1x1.FlatAppearance.BorderSize = 3;
            this.btn1x1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn1x1.Location = new System.Drawing.Point(3, 22);
            this.btn1x1.Name = "btn1x1";
            this.btn1x1.Size = new System.Drawing.Size(48, 48);
            this.btn1x1.TabIndex = 9;
            this.btn1x1.Tag = "STANDARD\\1,1";
            this.btn1x1.UseVisualStyleBackColor = false;
            this.btn1x1.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // cboFilmFormat
            // 
            this.cboFilmFormat.FormattingEnabled = true;
            this.cboFilmFormat.Items.AddRange(new object[] {
            "STANDARD\\1,1",
            "STANDARD\\1,2",
            "STANDARD\\2,1",
            "STANDARD\\2,2",
            "STANDARD\\2,3",
            "STANDARD\\2,4",
            "STANDARD\\3,3",
            "STANDARD\\3,4",
            "STANDARD\\3,5",
            "STANDARD\\4,4",
            "STANDARD\\4,5",
            "STANDARD\\4,6",
            "STANDARD\\5,6",
            "STANDARD\\5,7"});
            this.cboFilmFormat.Location = new System.Drawing.Point(44, 20);
            this.cboFilmFormat.MaxLength = 20;
            this.cboFilmFormat.Name = "cboFilmFormat";
            this.cboFilmFormat.Size = new System.Drawing.Size(100, 20);
            this.cboFilmFormat.TabIndex = 10;
            this.cboFilmFormat.Text = "STANDARD\\1,1";
            this.cboFilmFormat.SelectedValueChanged += new System.EventHandler(this.cboFilmFormat_SelectedValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboJobMedium);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cboJobPrior);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.nudJobCopies);
            this.groupBox1.Controls.Add(this.cboFilmFormat);
            this.groupBox1.Controls.Add(this.cboFilmBorder);
            this.groupBox1.Controls.Add(this.cboFilmDestination);
            this.groupBox1.Controls.Add(this.cboFilmMagnification);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.cboFilmTrim);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cboFilmSmoothing);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.cboFilmResolution);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cboFilmOrientation);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cboFilmSize);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(3, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(302, 171);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数设置";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "布局";
            // 
            // cboFilmBorder
            // 
            this.cboFilmBorder.FormattingEnabled = true;
            this.cboFilmBorder.Items.AddRange(new object[] {
            "BLACK",
            "WHITE"});
            this.cboFilmBorder.Location = new System.Drawing.Point(190, 120);
            this.cboFilmBorder.MaxLength = 20;
            this.cboFilmBorder.Name = "cboFilmBorder";
            this.cboFilmBorder.Size = new System.Drawing.Size(100, 20);
            this.cboFilmBorder.TabIndex = 20;
            // 
            // cboFilmDestination
            // 
            this.cboFilmDestination.FormattingEnabled = true;
            this.cboFilmDestination.Items.AddRange(new object[] {
            "BIN_1",
            "BIN_2",
            "BIN_3",
            "BIN_4",
            "BIN_5",
            "BIN_6",
            "BIN_7",
            "BIN_8",
            "BIN_9",
            "PROCESSOR"});
            this.cboFilmDestination.Location = new System.Drawing.Point(44, 121);
            this.cboFilmDestination.MaxLength = 20;
            this.cboFilmDestination.Name = "cboFilmDestination";
            this.cboFilmDestination.Size = new System.Drawing.Size(100, 20);
            this.cboFilmDestination.TabIndex = 33;
            // 
            // cboFilmMagnification
            // 
            this.cboFilmMagnification.FormattingEnabled = true;
            this.cboFilmMagnification.Items.AddRange(new object[] {
            "BILINEAR",
            "CUBIC",
            "REPLICATE",
            "NONE"});
            this.cboFilmMagnification.Location = new System.Drawing.Point(44, 96);
            this.cboFilmMagnification.MaxLength = 20;
            this.cboFilmMagnification.Name = "cboFilmMagnification";
            this.cboFilmMagnification.Size = new System.Drawing.Size(100, 20);
            this.cboFilmMagnification.TabIndex = 24;
            this.cboFilmMagnification.SelectedValueChanged += new System.EventHandler(this.cboFilmFormat_SelectedValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 123);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 34;
            this.label17.Text = "目标";
            // 
            // cboFilmTrim
            // 
            this.cboFilmTrim.FormattingEnabled = true;
            this.cboFilmTrim.Items.AddRange(new object[] {
            "NO",
            "YES"});
            this.cboFilmTrim.Location = new System.Drawing.Point(190, 146);
            this.cboFilmTrim.MaxLength = 20;
            this.cboFilmTrim.Name = "cboFilmTrim";
            this.cboFilmTrim.Size = new System.Drawing.Size(100, 20);
            this.cboFilmTrim.TabIndex = 30;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(151, 149);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "圆角";
            // 
            // cboFilmSmoothing
            // 
            this.cboFilmSmoothing.FormattingEnabled = true;
            this.cboFilmSmoothing.Items.AddRange(new object[] {
            "MEDIUM",
            "SHARP",
            "SMOOTH"});
            this.cboFilmSmoothing.Location = new System.Drawing.Point(190, 96);
            this.cboFilmSmoothing.MaxLength = 20;
            this.cboFilmSmoothing.Name = "cboFilmSmoothing";
            this.cboFilmSmoothing.Size = new System.Drawing.Size(100, 20);
            this.cboFilmSmoothing.TabIndex = 28;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(151, 99);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 27;
            this.label14.Text = "光滑";
            // 
            // cboFilmResolution
            // 
            this.cboFilmResolution.FormattingEnabled = true;
            this.cboFilmResolution.Items.AddRange(new object[] {
            "600 DPI",
            "300 DPI",
            "200 DPI",
            "150 DPI",
            "100 DPI",
            "75 DPI"});
            this.cboFilmResolution.Location = new System.Drawing.Point(44, 146);
            this.cboFilmResolution.MaxLength = 20;
            this.cboFilmResolution.Name = "cboFilmResolution";
            this.cboFilmResolution.Size = new System.Drawing.Size(100, 20);
            this.cboFilmResolution.TabIndex = 26;
            this.cboFilmResolution.Text = "200 DPI";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 99);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "缩放";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 75);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "方向";
            // 
            // cboFilmOrientation
            // 
            this.cboFilmOrientation.FormattingEnabled = true;
            this.cboFilmOrientation.Items.AddRange(new object[] {
            "PORTRAIT",
            "LANDSCAPE"});
            this.cboFilmOrientation.Location = new System.Drawing.Point(44, 72);
            this.cboFilmOrientation.MaxLength = 20;
            this.cboFilmOrientation.Name = "cboFilmOrientation";
            this.cboFilmOrientation.Size = new System.Drawing.Size(100, 20);
            this.cboFilmOrientation.TabIndex = 22;
            this.cboFilmOrientation.SelectedValueChanged += new System.EventHandler(this.cboFilmOrientation_SelectedValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(151, 123);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "边框";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 149);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "像素";
            // 
            // cboFilmSize
            // 
            this.cboFilmSize.FormattingEnabled = true;
            this.cboFilmSize.Items.AddRange(new object[] {
            "14INX14IN",
            "11INX17IN",
            "10INX14IN",
            "8_5INX11IN",
            "8INX10IN",
            "24CMX24CM",
            "24CMX30CM"});
            this.cboFilmSize.Location = new System.Drawing.Point(190, 72);
            this.cboFilmSize.MaxLength = 20;
            this.cboFilmSize.Name = "cboFilmSize";
            this.cboFilmSize.Size = new System.Drawing.Size(100, 20);
            this.cboFilmSize.TabIndex = 18;
            this.cboFilmSize.SelectedValueChanged += new System.EventHandler(this.cboFilmSize_SelectedValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(152, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "尺寸";
            // 
            // axDcmPrintScu1
            // 
            this.axDcmPrintScu1.Enabled = true;
            this.axDcmPrintScu1.Location = new System.Drawing.Point(578, 9);
            this.axDcmPrintScu1.Name = "axDcmPrintScu1";
            this.axDcmPrintScu1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axDcmPrintScu1.OcxState")));
            this.axDcmPrintScu1.Size = new System.Drawing.Size(39, 21);
            this.axDcmPrintScu1.TabIndex = 17;
            this.axDcmPrintScu1.OnComMessage += new AxDcmPrintScuLib._DDcmPrintScuEvents_OnComMessageEventHandler(this.axDcmPrintScu1_OnComMessage);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(880, 64);
            this.comboBox1.MaxLength = 20;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(141, 20);
            this.comboBox1.TabIndex = 16;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(835, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "打印机";
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(887, 472);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(128, 29);
            this.btnVerify.TabIndex = 18;
            this.btnVerify.Text = "验证打印机";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(879, 349);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.textBox1.Size = new System.Drawing.Size(143, 114);
            this.textBox1.TabIndex = 19;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblPageCount);
            this.groupBox2.Controls.Add(this.btnPreviewForward);
            this.groupBox2.Controls.Add(this.btnPreviewBackward);
            this.groupBox2.Controls.Add(this.m_txtTextEdit);
            this.groupBox2.Controls.Add(this.axVBoxPrint);
            this.groupBox2.Controls.Add(this.axDcmPrintScu1);
            this.groupBox2.Location = new System.Drawing.Point(5, 59);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(655, 691);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "打印预览";
            // 
            // lblPageCount
            // 
            this.lblPageCount.AutoSize = true;
            this.lblPageCount.Location = new System.Drawing.Point(258, 15);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(95, 12);
            this.lblPageCount.TabIndex = 21;
            this.lblPageCount.Text = "第 * 页 共 * 页";
            // 
            // btnPreviewForward
            // 
            this.btnPreviewForward.Location = new System.Drawing.Point(377, 10);
            this.btnPreviewForward.Name = "btnPreviewForward";
            this.btnPreviewForward.Size = new System.Drawing.Size(75, 23);
            this.btnPreviewForward.TabIndex = 20;
            this.btnPreviewForward.Text = "下一页 >>";
            this.btnPreviewForward.UseVisualStyleBackColor = true;
            this.btnPreviewForward.Click += new System.EventHandler(this.btnPreviewForward_Click);
            // 
            // btnPreviewBackward
            // 
            this.btnPreviewBackward.Location = new System.Drawing.Point(151, 10);
            this.btnPreviewBackward.Name = "btnPreviewBackward";
            this.btnPreviewBackward.Size = new System.Drawing.Size(75, 23);
            this.btnPreviewBackward.TabIndex = 19;
            this.btnPreviewBackward.Text = "<< 上一页";
            this.btnPreviewBackward.UseVisualStyleBackColor = true;
            this.btnPreviewBackward.Click += new System.EventHandler(this.btnPreviewBackward_Click);
            // 
            // m_txtTextEdit
            // 
            this.m_txtTextEdit.Location = new System.Drawing.Point(16, 521);
            this.m_txtTextEdit.Name = "m_txtTextEdit";
            this.m_txtTextEdit.Size = new System.Drawing.Size(112, 21);
            this.m_txtTextEdit.TabIndex = 18;
            this.m_txtTextEdit.Visible = false;
            this.m_txtTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtTextEdit_KeyDown);
            this.m_txtTextEdit.Leave += new System.EventHandler(this.m_txtTextEdit_Leave);
            // 
            // axVBoxPrint
            // 
            this.axVBoxPrint.Enabled = true;
            this.axVBoxPrint.Location = new System.Drawing.Point(2, 36);
            this.axVBoxPrint.Name = "axVBoxPrint";
            this.axVBoxPrint.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVBoxPrint.OcxState")));
            this.axVBoxPrint.Size = new System.Drawing.Size(655, 655);
            this.axVBoxPrint.TabIndex = 0;
            this.axVBoxPrint.MouseDownEvent += new AxVBoxLib._DVBoxEvents_MouseDownEventHandler(this.axVBoxPrint_MouseDownEvent);
            this.axVBoxPrint.MouseMoveEvent += new AxVBoxLib._DVBoxEvents_MouseMoveEventHandler(this.axVBoxPrint_MouseMoveEvent);
            this.axVBoxPrint.MouseUpEvent += new AxVBoxLib._DVBoxEvents_MouseUpEventHandler(this.axVBoxPrint_MouseUpEvent);
            this.axVBoxPrint.KeyDownEvent += new AxVBoxLib._DVBoxEvents_KeyDownEventHandler(this.axVBoxPrint_KeyDownEvent);
            this.axVBoxPrint.KeyUpEvent += new AxVBoxLib._DVBoxEvents_KeyUpEventHandler(this.axVBoxPrint_KeyUpEvent);
            this.axVBoxPrint.MouseWheelEvent += new AxVBoxLib._DVBoxEvents_MouseWheelEventHandler(this.axVBoxPrint_MouseWheelEvent);
            this.axVBoxPrint.DblClick += new System.EventHandler(this.axVBoxPrint_DblClick);
            this.axVBoxPrint.SizeChanged += new System.EventHandler(this.axVBoxPrint_SizeChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnFileFormatSetting);
            this.groupBox5.Controls.Add(this.nudCols);
            this.groupBox5.Controls.Add(this.nudRows);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox5.Location = new System.Drawing.Point(670, 288);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(203, 84);
            this.groupBox5.TabIndex = 21;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "自定义布局";
            // 
            // btnFileFormatSetting
            // 
            this.btnFileFormatSetting.Location = new System.Drawing.Point(128, 17);
            this.btnFileFormatSetting.Name = "btnFileFormatSetting";
            this.btnFileFormatSetting.Size = new System.Drawing.Size(58, 58);
            this.btnFileFormatSetting.TabIndex = 5;
            this.btnFileFormatSetting.Text = "确认";
            this.btnFileFormatSetting.UseVisualStyleBackColor = true;
            this.btnFileFormatSetting.Click += new System.EventHandler(this.btnFileFormatSetting_Click);
            // 
            // nudCols
            // 
            this.nudCols.Location = new System.Drawing.Point(51, 51);
            this.nudCols.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCols.Name = "nudCols";
            this.nudCols.Size = new System.Drawing.Size(51, 24);
            this.nudCols.TabIndex = 3;
            this.nudCols.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nudRows
            // 
            this.nudRows.Location = new System.Drawing.Point(51, 22);
            this.nudRows.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRows.Name = "nudRows";
            this.nudRows.Size = new System.Drawing.Size(51, 24);
            this.nudRows.TabIndex = 2;
            this.nudRows.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(11, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "列数";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(11, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "行数";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnLayOutRight);
            this.groupBox6.Controls.Add(this.btnLayOutUp1);
            this.groupBox6.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox6.Location = new System.Drawing.Point(878, 92);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(145, 91);
            this.groupBox6.TabIndex = 24;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "打印方向";
            // 
            // btnLayOutRight
            // 
            this.btnLayOutRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLayOutRight.BackgroundImage")));
            this.btnLayOutRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLayOutRight.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnLayOutRight.FlatAppearance.BorderSize = 3;
            this.btnLayOutRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnLayOutRight.Location = new System.Drawing.Point(77, 22);
            this.btnLayOutRight.Name = "btnLayOutRight";
            this.btnLayOutRight.Size = new System.Drawing.Size(62, 59);
            this.btnLayOutRight.TabIndex = 11;
            this.btnLayOutRight.Tag = "LANDSCAPE";
            this.btnLayOutRight.UseVisualStyleBackColor = true;
            this.btnLayOutRight.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnLayOutUp1
            // 
            this.btnLayOutUp1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLayOutUp1.BackgroundImage")));
            this.btnLayOutUp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLayOutUp1.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnLayOutUp1.FlatAppearance.BorderSize = 3;
            this.btnLayOutUp1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnLayOutUp1.Location = new System.Drawing.Point(9, 22);
            this.btnLayOutUp1.Name = "btnLayOutUp1";
            this.btnLayOutUp1.Size = new System.Drawing.Size(62, 59);
            this.btnLayOutUp1.TabIndex = 10;
            this.btnLayOutUp1.Tag = "PORTRAIT";
            this.btnLayOutUp1.UseVisualStyleBackColor = true;
            this.btnLayOutUp1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.rdbSize4);
            this.groupBox7.Controls.Add(this.rdbSize3);
            this.groupBox7.Controls.Add(this.rdbSize2);
            this.groupBox7.Controls.Add(this.rdbSize1);
            this.groupBox7.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox7.Location = new System.Drawing.Point(879, 187);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(143, 156);
            this.groupBox7.TabIndex = 25;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "胶片尺寸";
            // 
            // rdbSize4
            // 
            this.rdbSize4.AutoSize = true;
            this.rdbSize4.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.rdbSize4.Location = new System.Drawing.Point(10, 120);
            this.rdbSize4.Name = "rdbSize4";
            this.rdbSize4.Size = new System.Drawing.Size(126, 23);
            this.rdbSize4.TabIndex = 3;
            this.rdbSize4.Tag = "12INX15IN";
            this.rdbSize4.Text = "12INX15IN";
            this.rdbSize4.UseVisualStyleBackColor = true;
            this.rdbSize4.CheckedChanged += new System.EventHandler(this.rdbSize1_CheckedChanged);
            // 
            // rdbSize3
            // 
            this.rdbSize3.AutoSize = true;
            this.rdbSize3.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.rdbSize3.Location = new System.Drawing.Point(10, 90);
            this.rdbSize3.Name = "rdbSize3";
            this.rdbSize3.Size = new System.Drawing.Size(126, 23);
            this.rdbSize3.TabIndex = 2;
            this.rdbSize3.Tag = "14INX17IN";
            this.rdbSize3.Text = "14INX17IN";
            this.rdbSize3.UseVisualStyleBackColor = true;
            this.rdbSize3.CheckedChanged += new System.EventHandler(this.rdbSize1_CheckedChanged);
            // 
            // rdbSize2
            // 
            this.rdbSize2.AutoSize = true;
            this.rdbSize2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.rdbSize2.Location = new System.Drawing.Point(10, 60);
            this.rdbSize2.Name = "rdbSize2";
            this.rdbSize2.Size = new System.Drawing.Size(126, 23);
            this.rdbSize2.TabIndex = 1;
            this.rdbSize2.Tag = "11INX14IN";
            this.rdbSize2.Text = "11INX14IN";
            this.rdbSize2.UseVisualStyleBackColor = true;
            this.rdbSize2.CheckedChanged += new System.EventHandler(this.rdbSize1_CheckedChanged);
            // 
            // rdbSize1
            // 
            this.rdbSize1.AutoSize = true;
            this.rdbSize1.Checked = true;
            this.rdbSize1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.rdbSize1.Location = new System.Drawing.Point(10, 30);
            this.rdbSize1.Name = "rdbSize1";
            this.rdbSize1.Size = new System.Drawing.Size(126, 23);
            this.rdbSize1.TabIndex = 0;
            this.rdbSize1.TabStop = true;
            this.rdbSize1.Tag = "10INX12IN";
            this.rdbSize1.Text = "10INX12IN";
            this.rdbSize1.UseVisualStyleBackColor = true;
            this.rdbSize1.CheckedChanged += new System.EventHandler(this.rdbSize1_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(673, 546);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(315, 196);
            this.panel1.TabIndex = 28;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.btnPrintAll);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.btnRotate);
            this.groupBox4.Controls.Add(this.btnDeleteAll);
            this.groupBox4.Controls.Add(this.btnPrint);
            this.groupBox4.Controls.Add(this.btnSelectAll);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(671, 378);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(201, 164);
            this.groupBox4.TabIndex = 31;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "常用功能";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(103, 146);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(71, 16);
            this.label19.TabIndex = 35;
            this.label19.Text = "取消选择";
            // 
            // btnPrintAll
            // 
            this.btnPrintAll.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintAll.BackgroundImage = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.X_SYSTEM_Mesh__20Icon_2070;
            this.btnPrintAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintAll.Location = new System.Drawing.Point(112, 18);
            this.btnPrintAll.Name = "btnPrintAll";
            this.btnPrintAll.Size = new System.Drawing.Size(54, 54);
            this.btnPrintAll.TabIndex = 31;
            this.btnPrintAll.UseVisualStyleBackColor = false;
            this.btnPrintAll.Click += new System.EventHandler(this.btnPrintAll_Click);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(14, 146);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 16);
            this.label18.TabIndex = 34;
            this.label18.Text = "选择当页";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(117, 72);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 16);
            this.label16.TabIndex = 33;
            this.label16.Text = "字体";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(14, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 16);
            this.label5.TabIndex = 32;
            this.label5.Text = "打印当页(&P)";
            // 
            // btnRotate
            // 
            this.btnRotate.BackColor = System.Drawing.Color.Transparent;
            this.btnRotate.BackgroundImage = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.X_SYSTEM_Mesh__20Icon_2032;
            this.btnRotate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRotate.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnRotate.FlatAppearance.BorderSize = 3;
            this.btnRotate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnRotate.Location = new System.Drawing.Point(21, 91);
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.Size = new System.Drawing.Size(54, 54);
            this.btnRotate.TabIndex = 14;
            this.btnRotate.Tag = "PORTRAIT";
            this.btnRotate.UseVisualStyleBackColor = false;
            this.btnRotate.Click += new System.EventHandler(this.btnRotate_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteAll.BackgroundImage = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources._1446_envelope_stamp_clsd_48;
            this.btnDeleteAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteAll.Location = new System.Drawing.Point(136, 33);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(20, 19);
            this.btnDeleteAll.TabIndex = 30;
            this.btnDeleteAll.UseVisualStyleBackColor = false;
            this.btnDeleteAll.Visible = false;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BackgroundImage = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.Printer;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.Location = new System.Drawing.Point(21, 18);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(54, 54);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.BackgroundImage = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.X_SYSTEM_Mesh__20Icon_2011;
            this.btnSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectAll.Location = new System.Drawing.Point(112, 91);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(54, 54);
            this.btnSelectAll.TabIndex = 29;
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // tlsPrint
            // 
            this.tlsPrint.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.tlsPrint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCopy,
            this.tsbRotute,
            this.toolStripButton1,
            this.toolStripSplitButton1,
            this.tsbSelectAll,
            this.tsbCancleSelect,
            this.toolStripSeparator3,
            this.tsbSetShape,
            this.tsbBurnShape,
            this.tsbDeleteShape,
            this.toolStripSeparator1,
            this.tsbPrint,
            this.toolStripSeparator2,
            this.tsbExit});
            this.tlsPrint.Location = new System.Drawing.Point(0, 0);
            this.tlsPrint.Name = "tlsPrint";
            this.tlsPrint.Size = new System.Drawing.Size(1030, 55);
            this.tlsPrint.TabIndex = 33;
            this.tlsPrint.Text = "toolStrip1";
            // 
            // tsbCopy
            // 
            this.tsbCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopy.Image")));
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(100, 52);
            this.tsbCopy.Text = "复制(&C)";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tsbRotute
            // 
            this.tsbRotute.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources._112_RefreshArrow_Blue_48x48_72;
            this.tsbRotute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRotute.Name = "tsbRotute";
            this.tsbRotute.Size = new System.Drawing.Size(100, 52);
            this.tsbRotute.Text = "旋转(&R)";
            this.tsbRotute.Click += new System.EventHandler(this.tsbRotute_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton1.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.delete;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(101, 52);
            this.toolStripButton1.Text = "删除(&D)";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(6, 55);
            // 
            // tsbSelectAll
            // 
            this.tsbSelectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbSelectAll.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources._1460_PaintPalette_48x48;
            this.tsbSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelectAll.Name = "tsbSelectAll";
            this.tsbSelectAll.Size = new System.Drawing.Size(104, 52);
            this.tsbSelectAll.Text = "融合(&M)";
            this.tsbSelectAll.Click += new System.EventHandler(this.tsbSelectAll_Click);
            // 
            // tsbCancleSelect
            // 
            this.tsbCancleSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbCancleSelect.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.Network_Center;
            this.tsbCancleSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancleSelect.Name = "tsbCancleSelect";
            this.tsbCancleSelect.Size = new System.Drawing.Size(99, 52);
            this.tsbCancleSelect.Text = "拼图(&P)";
            this.tsbCancleSelect.Click += new System.EventHandler(this.tsbCancleSelect_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 55);
            // 
            // tsbSetShape
            // 
            this.tsbSetShape.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbSetShape.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.font;
            this.tsbSetShape.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetShape.Name = "tsbSetShape";
            this.tsbSetShape.Size = new System.Drawing.Size(99, 52);
            this.tsbSetShape.Text = "标注(&S)";
            this.tsbSetShape.Click += new System.EventHandler(this.tsbSetShape_Click);
            // 
            // tsbBurnShape
            // 
            this.tsbBurnShape.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbBurnShape.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.BurnCD;
            this.tsbBurnShape.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBurnShape.Name = "tsbBurnShape";
            this.tsbBurnShape.Size = new System.Drawing.Size(100, 52);
            this.tsbBurnShape.Text = "刻字(&B)";
            this.tsbBurnShape.Click += new System.EventHandler(this.tsbBurnShape_Click);
            // 
            // tsbDeleteShape
            // 
            this.tsbDeleteShape.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbDeleteShape.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.delete;
            this.tsbDeleteShape.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteShape.Name = "tsbDeleteShape";
            this.tsbDeleteShape.Size = new System.Drawing.Size(125, 52);
            this.tsbDeleteShape.Text = "删除标注(&D)";
            this.tsbDeleteShape.Click += new System.EventHandler(this.tsbDeleteShape_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(123, 52);
            this.tsbPrint.Text = "打印当页(&P)";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            // 
            // tsbExit
            // 
            this.tsbExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbExit.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources._109_AllAnnotations_Error_48x48_72;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(99, 52);
            this.tsbExit.Text = "退出(&E)";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // m_TextMenu
            // 
            this.m_TextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Font,
            this.mnu_FontSize,
            this.mnu_Sign});
            this.m_TextMenu.Name = "m_TextMenu";
            this.m_TextMenu.Size = new System.Drawing.Size(149, 70);
            // 
            // mnu_Font
            // 
            this.mnu_Font.Name = "mnu_Font";
            this.mnu_Font.Size = new System.Drawing.Size(148, 22);
            this.mnu_Font.Text = "修改字体";
            this.mnu_Font.Visible = false;
            // 
            // mnu_FontSize
            // 
            this.mnu_FontSize.Name = "mnu_FontSize";
            this.mnu_FontSize.Size = new System.Drawing.Size(148, 22);
            this.mnu_FontSize.Text = "修改标注大小";
            this.mnu_FontSize.Click += new System.EventHandler(this.mnu_FontSize_Click);
            // 
            // mnu_Sign
            // 
            this.mnu_Sign.Name = "mnu_Sign";
            this.mnu_Sign.Size = new System.Drawing.Size(148, 22);
            this.mnu_Sign.Text = "标注刻入图像";
            this.mnu_Sign.Click += new System.EventHandler(this.mnu_Sign_Click);
            // 
            // chbAutoFit
            // 
            this.chbAutoFit.AutoSize = true;
            this.chbAutoFit.Checked = true;
            this.chbAutoFit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAutoFit.Location = new System.Drawing.Point(669, 68);
            this.chbAutoFit.Name = "chbAutoFit";
            this.chbAutoFit.Size = new System.Drawing.Size(84, 16);
            this.chbAutoFit.TabIndex = 34;
            this.chbAutoFit.Text = "是否自适应";
            this.chbAutoFit.UseVisualStyleBackColor = true;
            this.chbAutoFit.CheckedChanged += new System.EventHandler(this.chbAutoFit_CheckedChanged);
            this.chbAutoFit.CheckStateChanged += new System.EventHandler(this.chbAutoFit_CheckStateChanged);
            // 
            // chbSwitchImage
            // 
            this.chbSwitchImage.AutoSize = true;
            this.chbSwitchImage.Location = new System.Drawing.Point(759, 68);
            this.chbSwitchImage.Name = "chbSwitchImage";
            this.chbSwitchImage.Size = new System.Drawing.Size(72, 16);
            this.chbSwitchImage.TabIndex = 35;
            this.chbSwitchImage.Text = "图像调换";
            this.chbSwitchImage.UseVisualStyleBackColor = true;
            this.chbSwitchImage.CheckedChanged += new System.EventHandler(this.chbSwitchImage_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources._112_Minus_Blue_16x16_72;
            this.pictureBox1.Location = new System.Drawing.Point(684, 548);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 27;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // frmPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1030, 752);
            this.Controls.Add(this.chbSwitchImage);
            this.Controls.Add(this.chbAutoFit);
            this.Controls.Add(this.tlsPrint);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DICOM打印机";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPrint_FormClosed);
            this.Load += new System.EventHandler(this.frmPrint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudJobCopies)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axDcmPrintScu1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axVBoxPrint)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tlsPrint.ResumeLayout(false);
            this.tlsPrint.PerformLayout();
            this.m_TextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ComboBox cboJobMedium;
        private System.Windows.Forms.ComboBox cboJobPrior;
        private System.Windows.Forms.NumericUpDown nudJobCopies;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cboFilmFormat;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboFilmBorder;
        private System.Windows.Forms.ComboBox cboFilmDestination;
        private System.Windows.Forms.ComboBox cboFilmMagnification;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cboFilmTrim;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cboFilmSmoothing;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboFilmResolution;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cboFilmOrientation;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboFilmSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private AxDcmPrintScuLib.AxDcmPrintScu axDcmPrintScu1;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown nudCols;
        private System.Windows.Forms.NumericUpDown nudRows;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn5x4;
        private System.Windows.Forms.Button btn4x3;
        public System.Windows.Forms.Button btn1x2;
        private System.Windows.Forms.Button btn2x1;
        private System.Windows.Forms.Button btn2x2;
        private System.Windows.Forms.Button btn2x4;
        private System.Windows.Forms.Button btn4x2;
        private System.Windows.Forms.Button btn1x1;
        private System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.Button btnLayOutRight;
        public System.Windows.Forms.Button btnLayOutUp1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rdbSize4;
        private System.Windows.Forms.RadioButton rdbSize3;
        private System.Windows.Forms.RadioButton rdbSize2;
        private System.Windows.Forms.RadioButton rdbSize1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnFileFormatSetting;
        public AxVBoxLib.AxVBox axVBoxPrint;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnRotate;
        private System.Windows.Forms.ToolStrip tlsPrint;
        private System.Windows.Forms.ToolStripButton tsbCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSplitButton1;
        private System.Windows.Forms.ToolStripButton tsbSelectAll;
        private System.Windows.Forms.ToolStripButton tsbCancleSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbBurnShape;
        private System.Windows.Forms.ToolStripButton tsbSetShape;
        private System.Windows.Forms.TextBox m_txtTextEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripButton tsbDeleteShape;
        private System.Windows.Forms.ContextMenuStrip m_TextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnu_Font;
        private System.Windows.Forms.ToolStripMenuItem mnu_FontSize;
        private System.Windows.Forms.ToolStripMenuItem mnu_Sign;
        private System.Windows.Forms.ToolStripButton tsbRotute;
        private System.Windows.Forms.Button btnPreviewForward;
        private System.Windows.Forms.Button btnPreviewBackward;
        private System.Windows.Forms.Label lblPageCount;
        private System.Windows.Forms.Button btnPrintAll;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.CheckBox chbAutoFit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnRow1x2;
        private System.Windows.Forms.Button btnRow1x2x2;
        private System.Windows.Forms.Button btnRow1x2x3;
        private System.Windows.Forms.Button btnRow2x3;
        private System.Windows.Forms.CheckBox chbSwitchImage;
    }
}
