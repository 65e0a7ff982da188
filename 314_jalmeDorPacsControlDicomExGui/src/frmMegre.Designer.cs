namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    partial class frmMegre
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMegre));
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tkbMerge = new System.Windows.Forms.TrackBar();
            this.txtMerge = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn1x1 = new System.Windows.Forms.Button();
            this.btn4x2 = new System.Windows.Forms.Button();
            this.btn2x4 = new System.Windows.Forms.Button();
            this.btn2x2 = new System.Windows.Forms.Button();
            this.btn2x1 = new System.Windows.Forms.Button();
            this.btn5x4 = new System.Windows.Forms.Button();
            this.btn1x2 = new System.Windows.Forms.Button();
            this.btn4x3 = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAplly = new System.Windows.Forms.Button();
            this.nudCols = new System.Windows.Forms.NumericUpDown();
            this.nudRows = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tkbMergeFun = new System.Windows.Forms.TrackBar();
            this.txtMergeFun = new System.Windows.Forms.TextBox();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbMerge)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbMergeFun)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(324, 209);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(62, 59);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tkbMerge);
            this.groupBox4.Controls.Add(this.txtMerge);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(297, 101);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(213, 81);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "数量选择";
            // 
            // tkbMerge
            // 
            this.tkbMerge.Location = new System.Drawing.Point(10, 26);
            this.tkbMerge.Name = "tkbMerge";
            this.tkbMerge.Size = new System.Drawing.Size(142, 45);
            this.tkbMerge.TabIndex = 15;
            this.tkbMerge.Scroll += new System.EventHandler(this.tkbMerge_Scroll);
            // 
            // txtMerge
            // 
            this.txtMerge.Location = new System.Drawing.Point(155, 30);
            this.txtMerge.Name = "txtMerge";
            this.txtMerge.Size = new System.Drawing.Size(46, 26);
            this.txtMerge.TabIndex = 16;
            this.txtMerge.TextChanged += new System.EventHandler(this.txtMerge_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn1x1);
            this.groupBox2.Controls.Add(this.btn4x2);
            this.groupBox2.Controls.Add(this.btn2x4);
            this.groupBox2.Controls.Add(this.btn2x2);
            this.groupBox2.Controls.Add(this.btn2x1);
            this.groupBox2.Controls.Add(this.btn5x4);
            this.groupBox2.Controls.Add(this.btn1x2);
            this.groupBox2.Controls.Add(this.btn4x3);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(283, 176);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "规则布局";
            // 
            // btn1x1
            // 
            this.btn1x1.BackColor = System.Drawing.Color.Transparent;
            this.btn1x1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn1x1.BackgroundImage")));
            this.btn1x1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn1x1.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn1x1.FlatAppearance.BorderSize = 3;
            this.btn1x1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn1x1.Location = new System.Drawing.Point(10, 23);
            this.btn1x1.Name = "btn1x1";
            this.btn1x1.Size = new System.Drawing.Size(62, 59);
            this.btn1x1.TabIndex = 0;
            this.btn1x1.UseVisualStyleBackColor = false;
            this.btn1x1.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn4x2
            // 
            this.btn4x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn4x2.BackgroundImage")));
            this.btn4x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn4x2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn4x2.FlatAppearance.BorderSize = 3;
            this.btn4x2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn4x2.Location = new System.Drawing.Point(10, 102);
            this.btn4x2.Name = "btn4x2";
            this.btn4x2.Size = new System.Drawing.Size(62, 59);
            this.btn4x2.TabIndex = 1;
            this.btn4x2.UseVisualStyleBackColor = true;
            this.btn4x2.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn2x4
            // 
            this.btn2x4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x4.BackgroundImage")));
            this.btn2x4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn2x4.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn2x4.FlatAppearance.BorderSize = 3;
            this.btn2x4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn2x4.Location = new System.Drawing.Point(214, 102);
            this.btn2x4.Name = "btn2x4";
            this.btn2x4.Size = new System.Drawing.Size(62, 59);
            this.btn2x4.TabIndex = 2;
            this.btn2x4.UseVisualStyleBackColor = true;
            this.btn2x4.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn2x2
            // 
            this.btn2x2.BackColor = System.Drawing.Color.Transparent;
            this.btn2x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x2.BackgroundImage")));
            this.btn2x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn2x2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn2x2.FlatAppearance.BorderSize = 3;
            this.btn2x2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn2x2.Location = new System.Drawing.Point(214, 23);
            this.btn2x2.Name = "btn2x2";
            this.btn2x2.Size = new System.Drawing.Size(62, 59);
            this.btn2x2.TabIndex = 3;
            this.btn2x2.UseVisualStyleBackColor = false;
            this.btn2x2.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn2x1
            // 
            this.btn2x1.BackColor = System.Drawing.Color.Transparent;
            this.btn2x1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x1.BackgroundImage")));
            this.btn2x1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn2x1.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn2x1.FlatAppearance.BorderSize = 3;
            this.btn2x1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn2x1.Location = new System.Drawing.Point(146, 23);
            this.btn2x1.Name = "btn2x1";
            this.btn2x1.Size = new System.Drawing.Size(62, 59);
            this.btn2x1.TabIndex = 4;
            this.btn2x1.UseVisualStyleBackColor = false;
            this.btn2x1.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn5x4
            // 
            this.btn5x4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn5x4.BackgroundImage")));
            this.btn5x4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn5x4.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn5x4.FlatAppearance.BorderSize = 3;
            this.btn5x4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn5x4.Location = new System.Drawing.Point(146, 102);
            this.btn5x4.Name = "btn5x4";
            this.btn5x4.Size = new System.Drawing.Size(62, 59);
            this.btn5x4.TabIndex = 8;
            this.btn5x4.UseVisualStyleBackColor = true;
            this.btn5x4.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn1x2
            // 
            this.btn1x2.BackColor = System.Drawing.Color.Transparent;
            this.btn1x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn1x2.BackgroundImage")));
            this.btn1x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn1x2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn1x2.FlatAppearance.BorderSize = 3;
            this.btn1x2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn1x2.Location = new System.Drawing.Point(78, 23);
            this.btn1x2.Name = "btn1x2";
            this.btn1x2.Size = new System.Drawing.Size(62, 59);
            this.btn1x2.TabIndex = 5;
            this.btn1x2.UseVisualStyleBackColor = false;
            this.btn1x2.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btn4x3
            // 
            this.btn4x3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn4x3.BackgroundImage")));
            this.btn4x3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn4x3.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn4x3.FlatAppearance.BorderSize = 3;
            this.btn4x3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btn4x3.Location = new System.Drawing.Point(78, 102);
            this.btn4x3.Name = "btn4x3";
            this.btn4x3.Size = new System.Drawing.Size(62, 59);
            this.btn4x3.TabIndex = 7;
            this.btn4x3.UseVisualStyleBackColor = true;
            this.btn4x3.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnExit.Location = new System.Drawing.Point(421, 209);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(62, 59);
            this.btnExit.TabIndex = 19;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAplly);
            this.groupBox1.Controls.Add(this.nudCols);
            this.groupBox1.Controls.Add(this.nudRows);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(8, 188);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 89);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "自定义";
            // 
            // btnAplly
            // 
            this.btnAplly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAplly.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAplly.Location = new System.Drawing.Point(169, 21);
            this.btnAplly.Name = "btnAplly";
            this.btnAplly.Size = new System.Drawing.Size(62, 59);
            this.btnAplly.TabIndex = 4;
            this.btnAplly.Text = "确认";
            this.btnAplly.UseVisualStyleBackColor = true;
            this.btnAplly.Click += new System.EventHandler(this.btnAplly_Click);
            // 
            // nudCols
            // 
            this.nudCols.Location = new System.Drawing.Point(70, 54);
            this.nudCols.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCols.Name = "nudCols";
            this.nudCols.Size = new System.Drawing.Size(62, 26);
            this.nudCols.TabIndex = 3;
            this.nudCols.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nudRows
            // 
            this.nudRows.Location = new System.Drawing.Point(70, 22);
            this.nudRows.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRows.Name = "nudRows";
            this.nudRows.Size = new System.Drawing.Size(62, 26);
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
            this.label2.Location = new System.Drawing.Point(22, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "列数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "行数";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tkbMergeFun);
            this.groupBox3.Controls.Add(this.txtMergeFun);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox3.Location = new System.Drawing.Point(297, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(213, 81);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "融合算法";
            // 
            // tkbMergeFun
            // 
            this.tkbMergeFun.Location = new System.Drawing.Point(10, 26);
            this.tkbMergeFun.Name = "tkbMergeFun";
            this.tkbMergeFun.Size = new System.Drawing.Size(142, 45);
            this.tkbMergeFun.TabIndex = 15;
            this.tkbMergeFun.Scroll += new System.EventHandler(this.tkbMergeFun_Scroll);
            // 
            // txtMergeFun
            // 
            this.txtMergeFun.Location = new System.Drawing.Point(155, 30);
            this.txtMergeFun.Name = "txtMergeFun";
            this.txtMergeFun.Size = new System.Drawing.Size(46, 26);
            this.txtMergeFun.TabIndex = 16;
            this.txtMergeFun.TextChanged += new System.EventHandler(this.txtMergeFun_TextChanged);
            // 
            // frmMegre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 289);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "frmMegre";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图像合并融合";
            this.Load += new System.EventHandler(this.frmMegre_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbMerge)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tkbMergeFun)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TrackBar tkbMerge;
        private System.Windows.Forms.TextBox txtMerge;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn1x1;
        private System.Windows.Forms.Button btn4x2;
        private System.Windows.Forms.Button btn2x4;
        private System.Windows.Forms.Button btn2x2;
        private System.Windows.Forms.Button btn2x1;
        private System.Windows.Forms.Button btn5x4;
        private System.Windows.Forms.Button btn1x2;
        private System.Windows.Forms.Button btn4x3;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAplly;
        private System.Windows.Forms.NumericUpDown nudCols;
        private System.Windows.Forms.NumericUpDown nudRows;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TrackBar tkbMergeFun;
        private System.Windows.Forms.TextBox txtMergeFun;
    }
}
