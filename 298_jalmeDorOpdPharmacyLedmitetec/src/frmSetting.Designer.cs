namespace jalmeDor.Opd.Pharmacy.Led._mitetec
{
    partial class frmSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetting));
            this.m_PnlSetting = new System.Windows.Forms.TableLayoutPanel();
            this.m_numRightSizeY = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.m_numLeftSizeY = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.m_numRightSizeX = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.m_numLeftSizeX = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.m_numRightPosY = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.m_numLeftPosY = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.m_numRightPosX = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_numLeftPosX = new System.Windows.Forms.NumericUpDown();
            this.m_lblSave = new System.Windows.Forms.Label();
            this.m_lblClose = new System.Windows.Forms.Label();
            this.txtHjalriria = new System.Windows.Forms.TextBox();
            this.m_lblHjalriria = new System.Windows.Forms.Label();
            this.m_PnlSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRightSizeY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftSizeY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRightSizeX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftSizeX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRightPosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftPosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRightPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftPosX)).BeginInit();
            this.SuspendLayout();
            // 
            // m_PnlSetting
            // 
            this.m_PnlSetting.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.m_PnlSetting.ColumnCount = 4;
            this.m_PnlSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_PnlSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_PnlSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.m_PnlSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.m_PnlSetting.Controls.Add(this.m_numRightSizeY, 3, 4);
            this.m_PnlSetting.Controls.Add(this.label8, 2, 4);
            this.m_PnlSetting.Controls.Add(this.m_numLeftSizeY, 1, 4);
            this.m_PnlSetting.Controls.Add(this.label7, 0, 4);
            this.m_PnlSetting.Controls.Add(this.m_numRightSizeX, 3, 3);
            this.m_PnlSetting.Controls.Add(this.label6, 2, 3);
            this.m_PnlSetting.Controls.Add(this.m_numLeftSizeX, 1, 3);
            this.m_PnlSetting.Controls.Add(this.label5, 0, 3);
            this.m_PnlSetting.Controls.Add(this.m_numRightPosY, 3, 2);
            this.m_PnlSetting.Controls.Add(this.label4, 2, 2);
            this.m_PnlSetting.Controls.Add(this.m_numLeftPosY, 1, 2);
            this.m_PnlSetting.Controls.Add(this.label3, 0, 2);
            this.m_PnlSetting.Controls.Add(this.m_numRightPosX, 3, 1);
            this.m_PnlSetting.Controls.Add(this.label2, 2, 1);
            this.m_PnlSetting.Controls.Add(this.label1, 0, 1);
            this.m_PnlSetting.Controls.Add(this.m_numLeftPosX, 1, 1);
            this.m_PnlSetting.Controls.Add(this.m_lblSave, 0, 0);
            this.m_PnlSetting.Controls.Add(this.m_lblClose, 3, 0);
            this.m_PnlSetting.Controls.Add(this.txtHjalriria, 2, 0);
            this.m_PnlSetting.Controls.Add(this.m_lblHjalriria, 1, 0);
            this.m_PnlSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PnlSetting.Location = new System.Drawing.Point(0, 0);
            this.m_PnlSetting.Name = "m_PnlSetting";
            this.m_PnlSetting.RowCount = 5;
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_PnlSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_PnlSetting.Size = new System.Drawing.Size(351, 113);
            this.m_PnlSetting.TabIndex = 0;
            // 
            // m_numRightSizeY
            // 
            this.m_numRightSizeY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numRightSizeY.Location = new System.Drawing.Point(255, 90);
            this.m_numRightSizeY.Margin = new System.Windows.Forms.Padding(0);
            this.m_numRightSizeY.Maximum = new decimal(new int[] {
            768,
            0,
            0,
            0});
            this.m_numRightSizeY.Name = "m_numRightSizeY";
            this.m_numRightSizeY.Size = new System.Drawing.Size(94, 21);
            this.m_numRightSizeY.TabIndex = 15;
            this.m_numRightSizeY.ValueChanged += new System.EventHandler(this.m_numRightSizeY_ValueChanged);
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(168, 90);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 21);
            this.label8.TabIndex = 14;
            this.label8.Text = "右屏高度:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numLeftSizeY
            // 
            this.m_numLeftSizeY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numLeftSizeY.Location = new System.Drawing.Point(85, 90);
            this.m_numLeftSizeY.Margin = new System.Windows.Forms.Padding(0);
            this.m_numLeftSizeY.Maximum = new decimal(new int[] {
            779,
            0,
            0,
            0});
            this.m_numLeftSizeY.Name = "m_numLeftSizeY";
            this.m_numLeftSizeY.Size = new System.Drawing.Size(81, 21);
            this.m_numLeftSizeY.TabIndex = 13;
            this.m_numLeftSizeY.ValueChanged += new System.EventHandler(this.m_numLeftSizeY_ValueChanged);
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(2, 90);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 21);
            this.label7.TabIndex = 12;
            this.label7.Text = "左屏高度:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numRightSizeX
            // 
            this.m_numRightSizeX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numRightSizeX.Location = new System.Drawing.Point(255, 68);
            this.m_numRightSizeX.Margin = new System.Windows.Forms.Padding(0);
            this.m_numRightSizeX.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.m_numRightSizeX.Name = "m_numRightSizeX";
            this.m_numRightSizeX.Size = new System.Drawing.Size(94, 21);
            this.m_numRightSizeX.TabIndex = 11;
            this.m_numRightSizeX.ValueChanged += new System.EventHandler(this.m_numRightSizeX_ValueChanged);
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(168, 68);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "右屏宽度:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numLeftSizeX
            // 
            this.m_numLeftSizeX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numLeftSizeX.Location = new System.Drawing.Point(85, 68);
            this.m_numLeftSizeX.Margin = new System.Windows.Forms.Padding(0);
            this.m_numLeftSizeX.Maximum = new decimal(new int[] {
            1032,
            0,
            0,
            0});
            this.m_numLeftSizeX.Name = "m_numLeftSizeX";
            this.m_numLeftSizeX.Size = new System.Drawing.Size(81, 21);
            this.m_numLeftSizeX.TabIndex = 9;
            this.m_numLeftSizeX.ValueChanged += new System.EventHandler(this.m_numLeftSizeX_ValueChanged);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(2, 68);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "左屏宽度:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numRightPosY
            // 
            this.m_numRightPosY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numRightPosY.Location = new System.Drawing.Point(255, 46);
            this.m_numRightPosY.Margin = new System.Windows.Forms.Padding(0);
            this.m_numRightPosY.Maximum = new decimal(new int[] {
            768,
            0,
            0,
            0});
            this.m_numRightPosY.Minimum = new decimal(new int[] {
            768,
            0,
            0,
            -2147483648});
            this.m_numRightPosY.Name = "m_numRightPosY";
            this.m_numRightPosY.Size = new System.Drawing.Size(94, 21);
            this.m_numRightPosY.TabIndex = 7;
            this.m_numRightPosY.ValueChanged += new System.EventHandler(this.m_numRightPosY_ValueChanged);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(168, 46);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "右屏Y坐标:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numLeftPosY
            // 
            this.m_numLeftPosY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numLeftPosY.Location = new System.Drawing.Point(85, 46);
            this.m_numLeftPosY.Margin = new System.Windows.Forms.Padding(0);
            this.m_numLeftPosY.Maximum = new decimal(new int[] {
            1923,
            0,
            0,
            0});
            this.m_numLeftPosY.Minimum = new decimal(new int[] {
            768,
            0,
            0,
            -2147483648});
            this.m_numLeftPosY.Name = "m_numLeftPosY";
            this.m_numLeftPosY.Size = new System.Drawing.Size(81, 21);
            this.m_numLeftPosY.TabIndex = 5;
            this.m_numLeftPosY.ValueChanged += new System.EventHandler(this.m_numLeftPosY_ValueChanged);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(2, 46);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "左屏Y坐标:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numRightPosX
            // 
            this.m_numRightPosX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numRightPosX.Location = new System.Drawing.Point(255, 24);
            this.m_numRightPosX.Margin = new System.Windows.Forms.Padding(0);
            this.m_numRightPosX.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.m_numRightPosX.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            -2147483648});
            this.m_numRightPosX.Name = "m_numRightPosX";
            this.m_numRightPosX.Size = new System.Drawing.Size(94, 21);
            this.m_numRightPosX.TabIndex = 3;
            this.m_numRightPosX.ValueChanged += new System.EventHandler(this.m_numRightPosX_ValueChanged);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(168, 24);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "右屏X坐标:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(2, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "左屏X坐标:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_numLeftPosX
            // 
            this.m_numLeftPosX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numLeftPosX.Location = new System.Drawing.Point(85, 24);
            this.m_numLeftPosX.Margin = new System.Windows.Forms.Padding(0);
            this.m_numLeftPosX.Maximum = new decimal(new int[] {
            1923,
            0,
            0,
            0});
            this.m_numLeftPosX.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            -2147483648});
            this.m_numLeftPosX.Name = "m_numLeftPosX";
            this.m_numLeftPosX.Size = new System.Drawing.Size(81, 21);
            this.m_numLeftPosX.TabIndex = 1;
            this.m_numLeftPosX.ValueChanged += new System.EventHandler(this.m_numLeftPosX_ValueChanged);
            // 
            // m_lblSave
            // 
            this.m_lblSave.BackColor = System.Drawing.SystemColors.Desktop;
            this.m_lblSave.ForeColor = System.Drawing.SystemColors.Info;
            this.m_lblSave.Location = new System.Drawing.Point(2, 2);
            this.m_lblSave.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblSave.Name = "m_lblSave";
            this.m_lblSave.Size = new System.Drawing.Size(81, 20);
            this.m_lblSave.TabIndex = 16;
            this.m_lblSave.Text = "保存(&S)";
            this.m_lblSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lblSave.Click += new System.EventHandler(this.m_lblSave_Click);
            // 
            // m_lblClose
            // 
            this.m_lblClose.BackColor = System.Drawing.SystemColors.Desktop;
            this.m_lblClose.ForeColor = System.Drawing.SystemColors.Info;
            this.m_lblClose.Location = new System.Drawing.Point(255, 2);
            this.m_lblClose.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblClose.Name = "m_lblClose";
            this.m_lblClose.Size = new System.Drawing.Size(84, 20);
            this.m_lblClose.TabIndex = 17;
            this.m_lblClose.Text = "关闭(&C)";
            this.m_lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lblClose.Click += new System.EventHandler(this.m_lblClose_Click);
            // 
            // txtHjalriria
            // 
            this.txtHjalriria.Location = new System.Drawing.Point(168, 2);
            this.txtHjalriria.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.txtHjalriria.MaxLength = 7;
            this.txtHjalriria.Name = "txtHjalriria";
            this.txtHjalriria.Size = new System.Drawing.Size(82, 21);
            this.txtHjalriria.TabIndex = 18;
            this.txtHjalriria.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHjalriria_KeyPress);
            // 
            // m_lblHjalriria
            // 
            this.m_lblHjalriria.BackColor = System.Drawing.SystemColors.Desktop;
            this.m_lblHjalriria.ForeColor = System.Drawing.SystemColors.Info;
            this.m_lblHjalriria.Location = new System.Drawing.Point(85, 2);
            this.m_lblHjalriria.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblHjalriria.Name = "m_lblHjalriria";
            this.m_lblHjalriria.Size = new System.Drawing.Size(81, 20);
            this.m_lblHjalriria.TabIndex = 16;
            this.m_lblHjalriria.Text = "保存医院：";
            this.m_lblHjalriria.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lblHjalriria.Click += new System.EventHandler(this.m_lblHjalriria_Click);
            // 
            // frmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 113);
            this.Controls.Add(this.m_PnlSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "药房电子屏设置界面";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmSetting_Load);
            this.m_PnlSetting.ResumeLayout(false);
            this.m_PnlSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRightSizeY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftSizeY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRightSizeX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftSizeX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRightPosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftPosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numRightPosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numLeftPosX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.NumericUpDown m_numRightPosY;
        internal System.Windows.Forms.NumericUpDown m_numRightPosX;
        internal System.Windows.Forms.TableLayoutPanel m_PnlSetting;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.NumericUpDown m_numLeftPosX;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.NumericUpDown m_numLeftPosY;
        internal System.Windows.Forms.NumericUpDown m_numRightSizeY;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.NumericUpDown m_numLeftSizeY;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.NumericUpDown m_numRightSizeX;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.NumericUpDown m_numLeftSizeX;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label m_lblClose;
        private System.Windows.Forms.Label m_lblSave;
        private System.Windows.Forms.Label m_lblHjalriria;
        private System.Windows.Forms.TextBox txtHjalriria;
    }
}
