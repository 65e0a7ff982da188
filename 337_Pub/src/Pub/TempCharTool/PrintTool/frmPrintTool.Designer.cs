namespace Pub.TempCharTool.PrintTool
{
    partial class frmPrintTool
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
            this.pnlPrintTool = new System.Windows.Forms.Panel();
            this.btnRange = new jalmeDor.Pub.TempCharTool.Gui.ctlImageButton();
            this.ckb_blnIsSelectCustomDate = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.lblPageInfos = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cboPage = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdb_PPI = new System.Windows.Forms.RadioButton();
            this.rdb_mm = new System.Windows.Forms.RadioButton();
            this.ckbPrintEven = new System.Windows.Forms.CheckBox();
            this.ckbPrintOdd = new System.Windows.Forms.CheckBox();
            this.ckbCopies = new System.Windows.Forms.CheckBox();
            this.txtCopies = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboPrinterChoose = new System.Windows.Forms.ComboBox();
            this.ckbOnlyPrintData = new System.Windows.Forms.CheckBox();
            this.ckbAutoWidthPrint = new System.Windows.Forms.CheckBox();
            this.cboPageMode = new System.Windows.Forms.ComboBox();
            this.cbkLandScape = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtdown = new System.Windows.Forms.TextBox();
            this.txttop = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtright = new System.Windows.Forms.TextBox();
            this.txtleft = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPrintSelect = new jalmeDor.Pub.TempCharTool.Gui.ctlImageButton();
            this.btnSureSize = new jalmeDor.Pub.TempCharTool.Gui.ctlImageButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrint = new jalmeDor.Pub.TempCharTool.Gui.ctlImageButton();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlPaintPrint = new System.Windows.Forms.Panel();
            this.picViewer = new System.Windows.Forms.PictureBox();
            this.pnlPrintTool.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlPaintPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picViewer)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPrintTool
            // 
            this.pnlPrintTool.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlPrintTool.Controls.Add(this.btnRange);
            this.pnlPrintTool.Controls.Add(this.ckb_blnIsSelectCustomDate);
            this.pnlPrintTool.Controls.Add(this.dateTimePicker1);
            this.pnlPrintTool.Controls.Add(this.lblPageInfos);
            this.pnlPrintTool.Controls.Add(this.label11);
            this.pnlPrintTool.Controls.Add(this.label10);
            this.pnlPrintTool.Controls.Add(this.cboPage);
            this.pnlPrintTool.Controls.Add(this.groupBox1);
            this.pnlPrintTool.Controls.Add(this.ckbPrintEven);
            this.pnlPrintTool.Controls.Add(this.ckbPrintOdd);
            this.pnlPrintTool.Controls.Add(this.ckbCopies);
            this.pnlPrintTool.Controls.Add(this.txtCopies);
            this.pnlPrintTool.Controls.Add(this.label9);
            this.pnlPrintTool.Controls.Add(this.label8);
            this.pnlPrintTool.Controls.Add(this.cboPrinterChoose);
            this.pnlPrintTool.Controls.Add(this.ckbOnlyPrintData);
            this.pnlPrintTool.Controls.Add(this.ckbAutoWidthPrint);
            this.pnlPrintTool.Controls.Add(this.cboPageMode);
            this.pnlPrintTool.Controls.Add(this.cbkLandScape);
            this.pnlPrintTool.Controls.Add(this.label6);
            this.pnlPrintTool.Controls.Add(this.txtdown);
            this.pnlPrintTool.Controls.Add(this.txttop);
            this.pnlPrintTool.Controls.Add(this.label7);
            this.pnlPrintTool.Controls.Add(this.label4);
            this.pnlPrintTool.Controls.Add(this.txtright);
            this.pnlPrintTool.Controls.Add(this.txtleft);
            this.pnlPrintTool.Controls.Add(this.label5);
            this.pnlPrintTool.Controls.Add(this.btnPrintSelect);
            this.pnlPrintTool.Controls.Add(this.btnSureSize);
            this.pnlPrintTool.Controls.Add(this.label3);
            this.pnlPrintTool.Controls.Add(this.label2);
            this.pnlPrintTool.Controls.Add(this.txtHeight);
            this.pnlPrintTool.Controls.Add(this.txtWidth);
            this.pnlPrintTool.Controls.Add(this.label1);
            this.pnlPrintTool.Controls.Add(this.btnPrint);
            this.pnlPrintTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPrintTool.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlPrintTool.Location = new System.Drawing.Point(0, 0);
            this.pnlPrintTool.Name = "pnlPrintTool";
            this.pnlPrintTool.Size = new System.Drawing.Size(1276, 111);
            this.pnlPrintTool.TabIndex = 0;
            // 
            // btnRange
            // 
            this.btnRange.BorderColor = System.Drawing.Color.Gray;
            this.btnRange.BorderWidth = 1;
            this.btnRange.ButtonBackColor = System.Drawing.Color.White;
            this.btnRange.ButtonCornerRadius = 3;
            this.btnRange.DrawImage = global::Pub.TempCharTool.PrintTool.Properties.Resources.打印;
            this.btnRange.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRange.Image = global::Pub.TempCharTool.PrintTool.Properties.Resources.新增;
            this.btnRange.IsMouseDown = false;
            this.btnRange.IsMouseIn = false;
            this.btnRange.Location = new System.Drawing.Point(102, 13);
            this.btnRange.MouseClickColor = System.Drawing.Color.Orange;
            this.btnRange.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnRange.Name = "btnRange";
            this.btnRange.Size = new System.Drawing.Size(89, 22);
            this.btnRange.TabIndex = 45;
            this.btnRange.Text = "选择打印页";
            this.btnRange.UseVisualStyleBackColor = true;
            this.btnRange.Click += new System.EventHandler(this.btnRange_Click);
            // 
            // ckb_blnIsSelectCustomDate
            // 
            this.ckb_blnIsSelectCustomDate.AutoSize = true;
            this.ckb_blnIsSelectCustomDate.Location = new System.Drawing.Point(552, 82);
            this.ckb_blnIsSelectCustomDate.Name = "ckb_blnIsSelectCustomDate";
            this.ckb_blnIsSelectCustomDate.Size = new System.Drawing.Size(135, 21);
            this.ckb_blnIsSelectCustomDate.TabIndex = 44;
            this.ckb_blnIsSelectCustomDate.Text = "自定义打印起始日期";
            this.ckb_blnIsSelectCustomDate.UseVisualStyleBackColor = true;
            this.ckb_blnIsSelectCustomDate.CheckedChanged += new System.EventHandler(this.ckb_blnIsSelectCustomDate_CheckedChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(693, 80);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 23);
            this.dateTimePicker1.TabIndex = 43;
            this.dateTimePicker1.Visible = false;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // lblPageInfos
            // 
            this.lblPageInfos.AutoSize = true;
            this.lblPageInfos.ForeColor = System.Drawing.Color.DarkRed;
            this.lblPageInfos.Location = new System.Drawing.Point(354, 83);
            this.lblPageInfos.Name = "lblPageInfos";
            this.lblPageInfos.Size = new System.Drawing.Size(40, 17);
            this.lblPageInfos.TabIndex = 41;
            this.lblPageInfos.Text = "        ";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(262, 83);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 17);
            this.label11.TabIndex = 40;
            this.label11.Text = "当前页指向日期:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 83);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 17);
            this.label10.TabIndex = 39;
            this.label10.Text = "选择页码";
            // 
            // cboPage
            // 
            this.cboPage.FormattingEnabled = true;
            this.cboPage.Location = new System.Drawing.Point(68, 80);
            this.cboPage.Name = "cboPage";
            this.cboPage.Size = new System.Drawing.Size(188, 25);
            this.cboPage.TabIndex = 38;
            this.cboPage.SelectedIndexChanged += new System.EventHandler(this.cboPage_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rdb_PPI);
            this.groupBox1.Controls.Add(this.rdb_mm);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(490, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(107, 38);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // rdb_PPI
            // 
            this.rdb_PPI.AutoSize = true;
            this.rdb_PPI.Location = new System.Drawing.Point(57, 13);
            this.rdb_PPI.Name = "rdb_PPI";
            this.rdb_PPI.Size = new System.Drawing.Size(44, 21);
            this.rdb_PPI.TabIndex = 1;
            this.rdb_PPI.Text = "PPI";
            this.rdb_PPI.UseVisualStyleBackColor = true;
            this.rdb_PPI.CheckedChanged += new System.EventHandler(this.rdb_PPI_CheckedChanged);
            // 
            // rdb_mm
            // 
            this.rdb_mm.AutoSize = true;
            this.rdb_mm.Checked = true;
            this.rdb_mm.Location = new System.Drawing.Point(3, 13);
            this.rdb_mm.Name = "rdb_mm";
            this.rdb_mm.Size = new System.Drawing.Size(48, 21);
            this.rdb_mm.TabIndex = 0;
            this.rdb_mm.TabStop = true;
            this.rdb_mm.Text = "mm";
            this.rdb_mm.UseVisualStyleBackColor = true;
            this.rdb_mm.CheckedChanged += new System.EventHandler(this.rdb_mm_CheckedChanged);
            // 
            // ckbPrintEven
            // 
            this.ckbPrintEven.AutoSize = true;
            this.ckbPrintEven.Location = new System.Drawing.Point(1091, 12);
            this.ckbPrintEven.Name = "ckbPrintEven";
            this.ckbPrintEven.Size = new System.Drawing.Size(75, 21);
            this.ckbPrintEven.TabIndex = 36;
            this.ckbPrintEven.Text = "打印偶页";
            this.ckbPrintEven.UseVisualStyleBackColor = true;
            this.ckbPrintEven.Visible = false;
            this.ckbPrintEven.CheckedChanged += new System.EventHandler(this.ckbPrintEven_CheckedChanged);
            // 
            // ckbPrintOdd
            // 
            this.ckbPrintOdd.AutoSize = true;
            this.ckbPrintOdd.Location = new System.Drawing.Point(1000, 13);
            this.ckbPrintOdd.Name = "ckbPrintOdd";
            this.ckbPrintOdd.Size = new System.Drawing.Size(75, 21);
            this.ckbPrintOdd.TabIndex = 35;
            this.ckbPrintOdd.Text = "打印奇页";
            this.ckbPrintOdd.UseVisualStyleBackColor = true;
            this.ckbPrintOdd.Visible = false;
            this.ckbPrintOdd.CheckedChanged += new System.EventHandler(this.ckbPrintOdd_CheckedChanged);
            // 
            // ckbCopies
            // 
            this.ckbCopies.AutoSize = true;
            this.ckbCopies.Location = new System.Drawing.Point(1000, 46);
            this.ckbCopies.Name = "ckbCopies";
            this.ckbCopies.Size = new System.Drawing.Size(75, 21);
            this.ckbCopies.TabIndex = 34;
            this.ckbCopies.Text = "逐份打印";
            this.ckbCopies.UseVisualStyleBackColor = true;
            this.ckbCopies.Visible = false;
            this.ckbCopies.CheckedChanged += new System.EventHandler(this.ckbCopies_CheckedChanged);
            // 
            // txtCopies
            // 
            this.txtCopies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCopies.Location = new System.Drawing.Point(913, 46);
            this.txtCopies.Name = "txtCopies";
            this.txtCopies.Size = new System.Drawing.Size(35, 23);
            this.txtCopies.TabIndex = 33;
            this.txtCopies.Text = "1";
            this.txtCopies.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCopies.TextChanged += new System.EventHandler(this.txtCopies_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(842, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 32;
            this.label9.Text = "打印份数";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(1080, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 17);
            this.label8.TabIndex = 31;
            this.label8.Text = "选择打印机";
            this.label8.Visible = false;
            // 
            // cboPrinterChoose
            // 
            this.cboPrinterChoose.FormattingEnabled = true;
            this.cboPrinterChoose.Location = new System.Drawing.Point(1153, 43);
            this.cboPrinterChoose.Name = "cboPrinterChoose";
            this.cboPrinterChoose.Size = new System.Drawing.Size(121, 25);
            this.cboPrinterChoose.TabIndex = 30;
            this.cboPrinterChoose.Visible = false;
            // 
            // ckbOnlyPrintData
            // 
            this.ckbOnlyPrintData.AutoSize = true;
            this.ckbOnlyPrintData.Location = new System.Drawing.Point(810, 13);
            this.ckbOnlyPrintData.Name = "ckbOnlyPrintData";
            this.ckbOnlyPrintData.Size = new System.Drawing.Size(147, 21);
            this.ckbOnlyPrintData.TabIndex = 28;
            this.ckbOnlyPrintData.Text = "只打印具有数据的天数";
            this.ckbOnlyPrintData.UseVisualStyleBackColor = true;
            this.ckbOnlyPrintData.CheckedChanged += new System.EventHandler(this.ckbOnlyPrintData_CheckedChanged);
            // 
            // ckbAutoWidthPrint
            // 
            this.ckbAutoWidthPrint.AutoSize = true;
            this.ckbAutoWidthPrint.Checked = true;
            this.ckbAutoWidthPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAutoWidthPrint.Location = new System.Drawing.Point(689, 49);
            this.ckbAutoWidthPrint.Name = "ckbAutoWidthPrint";
            this.ckbAutoWidthPrint.Size = new System.Drawing.Size(147, 21);
            this.ckbAutoWidthPrint.TabIndex = 27;
            this.ckbAutoWidthPrint.Text = "自动适应页面宽度打印";
            this.ckbAutoWidthPrint.UseVisualStyleBackColor = true;
            this.ckbAutoWidthPrint.Visible = false;
            // 
            // cboPageMode
            // 
            this.cboPageMode.FormattingEnabled = true;
            this.cboPageMode.Location = new System.Drawing.Point(250, 11);
            this.cboPageMode.Name = "cboPageMode";
            this.cboPageMode.Size = new System.Drawing.Size(86, 25);
            this.cboPageMode.TabIndex = 26;
            this.cboPageMode.SelectedIndexChanged += new System.EventHandler(this.cboPageMode_SelectedIndexChanged);
            // 
            // cbkLandScape
            // 
            this.cbkLandScape.AutoSize = true;
            this.cbkLandScape.Location = new System.Drawing.Point(604, 48);
            this.cbkLandScape.Name = "cbkLandScape";
            this.cbkLandScape.Size = new System.Drawing.Size(75, 21);
            this.cbkLandScape.TabIndex = 25;
            this.cbkLandScape.Text = "横向打印";
            this.cbkLandScape.UseVisualStyleBackColor = true;
            this.cbkLandScape.Visible = false;
            this.cbkLandScape.CheckedChanged += new System.EventHandler(this.cbkLandScape_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(373, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 17);
            this.label6.TabIndex = 24;
            this.label6.Text = "下边距";
            // 
            // txtdown
            // 
            this.txtdown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdown.Location = new System.Drawing.Point(424, 46);
            this.txtdown.Name = "txtdown";
            this.txtdown.Size = new System.Drawing.Size(60, 23);
            this.txtdown.TabIndex = 23;
            this.txtdown.Text = "18";
            // 
            // txttop
            // 
            this.txttop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txttop.Location = new System.Drawing.Point(301, 47);
            this.txttop.Name = "txttop";
            this.txttop.Size = new System.Drawing.Size(60, 23);
            this.txttop.TabIndex = 22;
            this.txttop.Text = "18";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(253, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 17);
            this.label7.TabIndex = 21;
            this.label7.Text = "上边距";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(135, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 20;
            this.label4.Text = "右边距";
            // 
            // txtright
            // 
            this.txtright.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtright.Location = new System.Drawing.Point(183, 47);
            this.txtright.Name = "txtright";
            this.txtright.Size = new System.Drawing.Size(60, 23);
            this.txtright.TabIndex = 19;
            this.txtright.Text = "18";
            // 
            // txtleft
            // 
            this.txtleft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtleft.Location = new System.Drawing.Point(62, 47);
            this.txtleft.Name = "txtleft";
            this.txtleft.Size = new System.Drawing.Size(60, 23);
            this.txtleft.TabIndex = 18;
            this.txtleft.Text = "18";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(12, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 17);
            this.label5.TabIndex = 17;
            this.label5.Text = "左边距";
            // 
            // btnPrintSelect
            // 
            this.btnPrintSelect.BorderColor = System.Drawing.Color.Gray;
            this.btnPrintSelect.BorderWidth = 1;
            this.btnPrintSelect.ButtonBackColor = System.Drawing.Color.White;
            this.btnPrintSelect.ButtonCornerRadius = 3;
            this.btnPrintSelect.DrawImage = global::Pub.TempCharTool.PrintTool.Properties.Resources.打印;
            this.btnPrintSelect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintSelect.Image = global::Pub.TempCharTool.PrintTool.Properties.Resources.打印;
            this.btnPrintSelect.IsMouseDown = false;
            this.btnPrintSelect.IsMouseIn = false;
            this.btnPrintSelect.Location = new System.Drawing.Point(689, 12);
            this.btnPrintSelect.MouseClickColor = System.Drawing.Color.Orange;
            this.btnPrintSelect.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnPrintSelect.Name = "btnPrintSelect";
            this.btnPrintSelect.Size = new System.Drawing.Size(117, 22);
            this.btnPrintSelect.TabIndex = 14;
            this.btnPrintSelect.Text = "打印所选天数";
            this.btnPrintSelect.UseVisualStyleBackColor = true;
            this.btnPrintSelect.Click += new System.EventHandler(this.btnPrintSelect_Click);
            // 
            // btnSureSize
            // 
            this.btnSureSize.BorderColor = System.Drawing.Color.Gray;
            this.btnSureSize.BorderWidth = 1;
            this.btnSureSize.ButtonBackColor = System.Drawing.Color.White;
            this.btnSureSize.ButtonCornerRadius = 3;
            this.btnSureSize.DrawImage = global::Pub.TempCharTool.PrintTool.Properties.Resources.正常;
            this.btnSureSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSureSize.Image = global::Pub.TempCharTool.PrintTool.Properties.Resources.打印;
            this.btnSureSize.IsMouseDown = false;
            this.btnSureSize.IsMouseIn = false;
            this.btnSureSize.Location = new System.Drawing.Point(604, 12);
            this.btnSureSize.MouseClickColor = System.Drawing.Color.Orange;
            this.btnSureSize.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnSureSize.Name = "btnSureSize";
            this.btnSureSize.Size = new System.Drawing.Size(75, 22);
            this.btnSureSize.TabIndex = 9;
            this.btnSureSize.Text = "确定";
            this.btnSureSize.UseVisualStyleBackColor = true;
            this.btnSureSize.Click += new System.EventHandler(this.btnSureSize_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(194, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 8;
            this.label3.Text = "纸张大小";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(467, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "纸张高度";
            // 
            // txtHeight
            // 
            this.txtHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHeight.Location = new System.Drawing.Point(528, 12);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(70, 23);
            this.txtHeight.TabIndex = 4;
            // 
            // txtWidth
            // 
            this.txtWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWidth.Location = new System.Drawing.Point(397, 12);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(64, 23);
            this.txtWidth.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(339, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "纸张宽度";
            // 
            // btnPrint
            // 
            this.btnPrint.BorderColor = System.Drawing.Color.Gray;
            this.btnPrint.BorderWidth = 1;
            this.btnPrint.ButtonBackColor = System.Drawing.Color.White;
            this.btnPrint.ButtonCornerRadius = 3;
            this.btnPrint.DrawImage = global::Pub.TempCharTool.PrintTool.Properties.Resources.打印;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Image = global::Pub.TempCharTool.PrintTool.Properties.Resources.打印;
            this.btnPrint.IsMouseDown = false;
            this.btnPrint.IsMouseIn = false;
            this.btnPrint.Location = new System.Drawing.Point(12, 12);
            this.btnPrint.MouseClickColor = System.Drawing.Color.Orange;
            this.btnPrint.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(85, 22);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "打印当前";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pnlPaintPrint);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 111);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1276, 618);
            this.panel1.TabIndex = 1;
            // 
            // pnlPaintPrint
            // 
            this.pnlPaintPrint.AutoScroll = true;
            this.pnlPaintPrint.Controls.Add(this.picViewer);
            this.pnlPaintPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPaintPrint.Location = new System.Drawing.Point(0, 0);
            this.pnlPaintPrint.Name = "pnlPaintPrint";
            this.pnlPaintPrint.Size = new System.Drawing.Size(1276, 618);
            this.pnlPaintPrint.TabIndex = 0;
            this.pnlPaintPrint.Click += new System.EventHandler(this.pnlPaintPrint_Click);
            // 
            // picViewer
            // 
            this.picViewer.Location = new System.Drawing.Point(12, 3);
            this.picViewer.Name = "picViewer";
            this.picViewer.Size = new System.Drawing.Size(779, 542);
            this.picViewer.TabIndex = 0;
            this.picViewer.TabStop = false;
            this.picViewer.Click += new System.EventHandler(this.picViewer_Click);
            // 
            // frmPrintTool
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1276, 729);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlPrintTool);
            this.Name = "frmPrintTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印预览";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintTool_FormClosing);
            this.Load += new System.EventHandler(this.frmPrintTool_Load);
            this.SizeChanged += new System.EventHandler(this.frmPrintTool_SizeChanged);
            this.pnlPrintTool.ResumeLayout(false);
            this.pnlPrintTool.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlPaintPrint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picViewer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlPrintTool;
        private jalmeDor.Pub.TempCharTool.Gui.ctlImageButton btnPrint;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label label1;
        protected System.Drawing.Printing.PrintDocument printDocument1;
        private jalmeDor.Pub.TempCharTool.Gui.ctlImageButton btnPrintSelect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlPaintPrint;
        private System.Windows.Forms.CheckBox cbkLandScape;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtdown;
        private System.Windows.Forms.TextBox txttop;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtright;
        private System.Windows.Forms.TextBox txtleft;
        private System.Windows.Forms.ComboBox cboPageMode;
        private System.Windows.Forms.PictureBox picViewer;
        private System.Windows.Forms.CheckBox ckbAutoWidthPrint;
        private System.Windows.Forms.CheckBox ckbOnlyPrintData;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboPrinterChoose;
        private System.Windows.Forms.CheckBox ckbCopies;
        private System.Windows.Forms.TextBox txtCopies;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ckbPrintEven;
        private System.Windows.Forms.CheckBox ckbPrintOdd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdb_PPI;
        private System.Windows.Forms.RadioButton rdb_mm;
        private jalmeDor.Pub.TempCharTool.Gui.ctlImageButton btnSureSize;
        private System.Windows.Forms.ComboBox cboPage;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblPageInfos;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox ckb_blnIsSelectCustomDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private jalmeDor.Pub.TempCharTool.Gui.ctlImageButton btnRange;
        private System.Windows.Forms.Label label5;
    }
}
