namespace jalmeDor.Opd.Call.Led_3y_New
{
    partial class frmSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetting));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btnExit = new System.Windows.Forms.ToolStripButton();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.m_txtDeptName = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_numScreenNum = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_numRefreshTime = new System.Windows.Forms.NumericUpDown();
            this.m_numLeftPosX = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_numLeftPosY = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.m_numLeftSizeX = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.m_numLeftSizeY = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.m_numScrollScreenTime = new System.Windows.Forms.NumericUpDown();
            this.m_PnlSetting = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.m_numRowCount = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.m_numColCount = new System.Windows.Forms.NumericUpDown();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numScreenNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRefreshTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftPosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftSizeX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftSizeY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numScrollScreenTime)).BeginInit();
            this.m_PnlSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numColCount)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btnSave,
            this.toolStripSeparator1,
            this.m_btnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(192, 26);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_btnSave
            // 
            this.m_btnSave.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSave.Image = ((System.Drawing.Image)(resources.GetObject("m_btnSave.Image")));
            this.m_btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(71, 23);
            this.m_btnSave.Text = "保存(&S)";
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // m_btnExit
            // 
            this.m_btnExit.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnExit.Image = ((System.Drawing.Image)(resources.GetObject("m_btnExit.Image")));
            this.m_btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Size = new System.Drawing.Size(72, 23);
            this.m_btnExit.Text = "关闭(&C)";
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // m_txtDeptName
            // 
            this.m_txtDeptName.blEmptyDefaultString = true;
            this.m_txtDeptName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtDeptName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDeptName.BorderWidth = 1;
            this.m_txtDeptName.DisplayMember = "";
            this.m_txtDeptName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtDeptName.EmptyTextTip = null;
            this.m_txtDeptName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDeptName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.m_txtDeptName.IsEnterShow = true;
            this.m_txtDeptName.Location = new System.Drawing.Point(141, 177);
            this.m_txtDeptName.m_objTag = listViewItem1;
            this.m_txtDeptName.Margin = new System.Windows.Forms.Padding(0);
            this.m_txtDeptName.MaxLength = 50;
            this.m_txtDeptName.Name = "m_txtDeptName";
            this.m_txtDeptName.SelectedValue = "";
            this.m_txtDeptName.Size = new System.Drawing.Size(137, 23);
            this.m_txtDeptName.TabIndex = 6;
            this.m_txtDeptName.Tag = listViewItem1;
            // 
            // m_numScreenNum
            // 
            this.m_numScreenNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_numScreenNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numScreenNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_numScreenNum.ForeColor = System.Drawing.Color.Red;
            this.m_numScreenNum.Location = new System.Drawing.Point(141, 152);
            this.m_numScreenNum.Margin = new System.Windows.Forms.Padding(0);
            this.m_numScreenNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_numScreenNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numScreenNum.Name = "m_numScreenNum";
            this.m_numScreenNum.Size = new System.Drawing.Size(137, 23);
            this.m_numScreenNum.TabIndex = 31;
            this.m_numScreenNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numScreenNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(2, 152);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(137, 23);
            this.label8.TabIndex = 29;
            this.label8.Text = "屏号:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(2, 127);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 23);
            this.label6.TabIndex = 29;
            this.label6.Text = "滚屏时间（秒）:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(2, 102);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 23);
            this.label4.TabIndex = 27;
            this.label4.Text = "刷新时间（秒）:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numRefreshTime
            // 
            this.m_numRefreshTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_numRefreshTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numRefreshTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_numRefreshTime.ForeColor = System.Drawing.Color.Red;
            this.m_numRefreshTime.Location = new System.Drawing.Point(141, 102);
            this.m_numRefreshTime.Margin = new System.Windows.Forms.Padding(0);
            this.m_numRefreshTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numRefreshTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numRefreshTime.Name = "m_numRefreshTime";
            this.m_numRefreshTime.Size = new System.Drawing.Size(137, 23);
            this.m_numRefreshTime.TabIndex = 28;
            this.m_numRefreshTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numRefreshTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_numRefreshTime.ValueChanged += new System.EventHandler(this.m_numRefreshTime_ValueChanged);
            // 
            // m_numLeftPosX
            // 
            this.m_numLeftPosX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_numLeftPosX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numLeftPosX.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_numLeftPosX.ForeColor = System.Drawing.Color.Red;
            this.m_numLeftPosX.Location = new System.Drawing.Point(141, 2);
            this.m_numLeftPosX.Margin = new System.Windows.Forms.Padding(0);
            this.m_numLeftPosX.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.m_numLeftPosX.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            -2147483648});
            this.m_numLeftPosX.Name = "m_numLeftPosX";
            this.m_numLeftPosX.Size = new System.Drawing.Size(137, 23);
            this.m_numLeftPosX.TabIndex = 1;
            this.m_numLeftPosX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numLeftPosX.ValueChanged += new System.EventHandler(this.m_numLeftPosX_ValueChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "X坐标:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(2, 27);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Y坐标:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numLeftPosY
            // 
            this.m_numLeftPosY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_numLeftPosY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numLeftPosY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_numLeftPosY.ForeColor = System.Drawing.Color.Red;
            this.m_numLeftPosY.Location = new System.Drawing.Point(141, 27);
            this.m_numLeftPosY.Margin = new System.Windows.Forms.Padding(0);
            this.m_numLeftPosY.Maximum = new decimal(new int[] {
            768,
            0,
            0,
            0});
            this.m_numLeftPosY.Minimum = new decimal(new int[] {
            768,
            0,
            0,
            -2147483648});
            this.m_numLeftPosY.Name = "m_numLeftPosY";
            this.m_numLeftPosY.Size = new System.Drawing.Size(137, 23);
            this.m_numLeftPosY.TabIndex = 5;
            this.m_numLeftPosY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numLeftPosY.ValueChanged += new System.EventHandler(this.m_numLeftPosY_ValueChanged);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(2, 52);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "屏宽度:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numLeftSizeX
            // 
            this.m_numLeftSizeX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_numLeftSizeX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numLeftSizeX.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_numLeftSizeX.ForeColor = System.Drawing.Color.Red;
            this.m_numLeftSizeX.Location = new System.Drawing.Point(141, 52);
            this.m_numLeftSizeX.Margin = new System.Windows.Forms.Padding(0);
            this.m_numLeftSizeX.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.m_numLeftSizeX.Name = "m_numLeftSizeX";
            this.m_numLeftSizeX.Size = new System.Drawing.Size(137, 23);
            this.m_numLeftSizeX.TabIndex = 9;
            this.m_numLeftSizeX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numLeftSizeX.ValueChanged += new System.EventHandler(this.m_numLeftSizeX_ValueChanged);
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(2, 77);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(137, 23);
            this.label7.TabIndex = 12;
            this.label7.Text = "屏高度:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numLeftSizeY
            // 
            this.m_numLeftSizeY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_numLeftSizeY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numLeftSizeY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_numLeftSizeY.ForeColor = System.Drawing.Color.Red;
            this.m_numLeftSizeY.Location = new System.Drawing.Point(141, 77);
            this.m_numLeftSizeY.Margin = new System.Windows.Forms.Padding(0);
            this.m_numLeftSizeY.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.m_numLeftSizeY.Name = "m_numLeftSizeY";
            this.m_numLeftSizeY.Size = new System.Drawing.Size(137, 23);
            this.m_numLeftSizeY.TabIndex = 13;
            this.m_numLeftSizeY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numLeftSizeY.ValueChanged += new System.EventHandler(this.m_numLeftSizeY_ValueChanged);
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(2, 177);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(137, 24);
            this.label9.TabIndex = 32;
            this.label9.Text = "坐诊科室:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numScrollScreenTime
            // 
            this.m_numScrollScreenTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_numScrollScreenTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numScrollScreenTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_numScrollScreenTime.ForeColor = System.Drawing.Color.Red;
            this.m_numScrollScreenTime.Location = new System.Drawing.Point(141, 127);
            this.m_numScrollScreenTime.Margin = new System.Windows.Forms.Padding(0);
            this.m_numScrollScreenTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numScrollScreenTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numScrollScreenTime.Name = "m_numScrollScreenTime";
            this.m_numScrollScreenTime.Size = new System.Drawing.Size(137, 23);
            this.m_numScrollScreenTime.TabIndex = 30;
            this.m_numScrollScreenTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_numScrollScreenTime.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.m_numScrollScreenTime.ValueChanged += new System.EventHandler(this.m_numScrollScreenTime_ValueChanged);
            // 
            // m_PnlSetting
            // 
            this.m_PnlSetting.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.m_PnlSetting.ColumnCount = 2;
            this.m_PnlSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_PnlSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_PnlSetting.Controls.Add(this.m_numScrollScreenTime, 1, 5);
            this.m_PnlSetting.Controls.Add(this.label9, 0, 7);
            this.m_PnlSetting.Controls.Add(this.m_numLeftSizeY, 1, 3);
            this.m_PnlSetting.Controls.Add(this.label7, 0, 3);
            this.m_PnlSetting.Controls.Add(this.m_numLeftSizeX, 1, 2);
            this.m_PnlSetting.Controls.Add(this.label5, 0, 2);
            this.m_PnlSetting.Controls.Add(this.m_numLeftPosY, 1, 1);
            this.m_PnlSetting.Controls.Add(this.label3, 0, 1);
            this.m_PnlSetting.Controls.Add(this.label1, 0, 0);
            this.m_PnlSetting.Controls.Add(this.m_numLeftPosX, 1, 0);
            this.m_PnlSetting.Controls.Add(this.m_numRefreshTime, 1, 4);
            this.m_PnlSetting.Controls.Add(this.label4, 0, 4);
            this.m_PnlSetting.Controls.Add(this.label6, 0, 5);
            this.m_PnlSetting.Controls.Add(this.label8, 0, 6);
            this.m_PnlSetting.Controls.Add(this.m_numScreenNum, 1, 6);
            this.m_PnlSetting.Controls.Add(this.m_txtDeptName, 1, 7);
            this.m_PnlSetting.Controls.Add(this.label2, 0, 8);
            this.m_PnlSetting.Controls.Add(this.m_numRowCount, 1, 8);
            this.m_PnlSetting.Controls.Add(this.label10, 0, 9);
            this.m_PnlSetting.Controls.Add(this.m_numColCount, 1, 9);
            this.m_PnlSetting.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_PnlSetting.ForeColor = System.Drawing.Color.Blue;
            this.m_PnlSetting.Location = new System.Drawing.Point(0, 33);
            this.m_PnlSetting.Name = "m_PnlSetting";
            this.m_PnlSetting.RowCount = 10;
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.m_PnlSetting.Size = new System.Drawing.Size(280, 255);
            this.m_PnlSetting.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(5, 203);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 24);
            this.label2.TabIndex = 33;
            this.label2.Text = "行数";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numRowCount
            // 
            this.m_numRowCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numRowCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_numRowCount.ForeColor = System.Drawing.Color.Red;
            this.m_numRowCount.Location = new System.Drawing.Point(141, 203);
            this.m_numRowCount.Margin = new System.Windows.Forms.Padding(0);
            this.m_numRowCount.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_numRowCount.Name = "m_numRowCount";
            this.m_numRowCount.Size = new System.Drawing.Size(137, 23);
            this.m_numRowCount.TabIndex = 34;
            this.m_numRowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(5, 229);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(131, 24);
            this.label10.TabIndex = 35;
            this.label10.Text = "列数";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numColCount
            // 
            this.m_numColCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numColCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_numColCount.ForeColor = System.Drawing.Color.Red;
            this.m_numColCount.Location = new System.Drawing.Point(141, 229);
            this.m_numColCount.Margin = new System.Windows.Forms.Padding(0);
            this.m_numColCount.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_numColCount.Name = "m_numColCount";
            this.m_numColCount.Size = new System.Drawing.Size(137, 23);
            this.m_numColCount.TabIndex = 36;
            this.m_numColCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 293);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.m_PnlSetting);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "门诊集中叫号大屏设置界面";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmSetting_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numScreenNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRefreshTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftPosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftPosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftSizeX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftSizeY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numScrollScreenTime)).EndInit();
            this.m_PnlSetting.ResumeLayout(false);
            this.m_PnlSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numColCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_btnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_btnExit;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtDeptName;
        private System.Windows.Forms.ColorDialog colorDialog1;
        internal clsConfigvo objConfigVo = null;
        internal System.Windows.Forms.NumericUpDown m_numScreenNum;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.NumericUpDown m_numRefreshTime;
        internal System.Windows.Forms.NumericUpDown m_numLeftPosX;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.NumericUpDown m_numLeftPosY;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.NumericUpDown m_numLeftSizeX;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.NumericUpDown m_numLeftSizeY;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.NumericUpDown m_numScrollScreenTime;
        internal System.Windows.Forms.TableLayoutPanel m_PnlSetting;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown m_numRowCount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown m_numColCount;
    }
}
