namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    partial class frmLayout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLayout));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAplly = new System.Windows.Forms.Button();
            this.nudCols = new System.Windows.Forms.NumericUpDown();
            this.nudRows = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btn5x4 = new System.Windows.Forms.Button();
            this.btn4x3 = new System.Windows.Forms.Button();
            this.btn1x2 = new System.Windows.Forms.Button();
            this.btn2x1 = new System.Windows.Forms.Button();
            this.btn2x2 = new System.Windows.Forms.Button();
            this.btn2x4 = new System.Windows.Forms.Button();
            this.btn4x2 = new System.Windows.Forms.Button();
            this.btn1x1 = new System.Windows.Forms.Button();
            this.btnRow1x2 = new System.Windows.Forms.Button();
            this.btnRow2x3 = new System.Windows.Forms.Button();
            this.btnRow1x2x3 = new System.Windows.Forms.Button();
            this.btnRow1x2x2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAplly);
            this.groupBox1.Controls.Add(this.nudCols);
            this.groupBox1.Controls.Add(this.nudRows);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(7, 211);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(268, 96);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "自定义";
            // 
            // btnAplly
            // 
            this.btnAplly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAplly.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAplly.Location = new System.Drawing.Point(200, 21);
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
            this.nudCols.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.nudCols.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCols.Name = "nudCols";
            this.nudCols.Size = new System.Drawing.Size(62, 26);
            this.nudCols.TabIndex = 3;
            this.nudCols.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // nudRows
            // 
            this.nudRows.Location = new System.Drawing.Point(70, 22);
            this.nudRows.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRows.Name = "nudRows";
            this.nudRows.Size = new System.Drawing.Size(62, 26);
            this.nudRows.TabIndex = 2;
            this.nudRows.Value = new decimal(new int[] { 2, 0, 0, 0 });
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
            // btnExit
            // 
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExit.Location = new System.Drawing.Point(145, 313);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(62, 26);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Visible = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btn5x4
            // 
            this.btn5x4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn5x4.BackgroundImage")));
            this.btn5x4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn5x4.Location = new System.Drawing.Point(145, 73);
            this.btn5x4.Name = "btn5x4";
            this.btn5x4.Size = new System.Drawing.Size(62, 59);
            this.btn5x4.TabIndex = 8;
            this.btn5x4.UseVisualStyleBackColor = true;
            this.btn5x4.Click += new System.EventHandler(this.btn5x4_Click);
            // 
            // btn4x3
            // 
            this.btn4x3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn4x3.BackgroundImage")));
            this.btn4x3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn4x3.Location = new System.Drawing.Point(77, 73);
            this.btn4x3.Name = "btn4x3";
            this.btn4x3.Size = new System.Drawing.Size(62, 59);
            this.btn4x3.TabIndex = 7;
            this.btn4x3.UseVisualStyleBackColor = true;
            this.btn4x3.Click += new System.EventHandler(this.btn4x3_Click);
            // 
            // btn1x2
            // 
            this.btn1x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn1x2.BackgroundImage")));
            this.btn1x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn1x2.Location = new System.Drawing.Point(77, 8);
            this.btn1x2.Name = "btn1x2";
            this.btn1x2.Size = new System.Drawing.Size(62, 59);
            this.btn1x2.TabIndex = 5;
            this.btn1x2.UseVisualStyleBackColor = true;
            this.btn1x2.Click += new System.EventHandler(this.btn1x2_Click);
            // 
            // btn2x1
            // 
            this.btn2x1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x1.BackgroundImage")));
            this.btn2x1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn2x1.Location = new System.Drawing.Point(145, 8);
            this.btn2x1.Name = "btn2x1";
            this.btn2x1.Size = new System.Drawing.Size(62, 59);
            this.btn2x1.TabIndex = 4;
            this.btn2x1.UseVisualStyleBackColor = true;
            this.btn2x1.Click += new System.EventHandler(this.btn2x1_Click);
            // 
            // btn2x2
            // 
            this.btn2x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x2.BackgroundImage")));
            this.btn2x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn2x2.Location = new System.Drawing.Point(213, 8);
            this.btn2x2.Name = "btn2x2";
            this.btn2x2.Size = new System.Drawing.Size(62, 59);
            this.btn2x2.TabIndex = 3;
            this.btn2x2.UseVisualStyleBackColor = true;
            this.btn2x2.Click += new System.EventHandler(this.btn2x2_Click);
            // 
            // btn2x4
            // 
            this.btn2x4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2x4.BackgroundImage")));
            this.btn2x4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn2x4.Location = new System.Drawing.Point(213, 73);
            this.btn2x4.Name = "btn2x4";
            this.btn2x4.Size = new System.Drawing.Size(62, 59);
            this.btn2x4.TabIndex = 2;
            this.btn2x4.UseVisualStyleBackColor = true;
            this.btn2x4.Click += new System.EventHandler(this.btn2x4_Click);
            // 
            // btn4x2
            // 
            this.btn4x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn4x2.BackgroundImage")));
            this.btn4x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn4x2.Location = new System.Drawing.Point(9, 73);
            this.btn4x2.Name = "btn4x2";
            this.btn4x2.Size = new System.Drawing.Size(62, 59);
            this.btn4x2.TabIndex = 1;
            this.btn4x2.UseVisualStyleBackColor = true;
            this.btn4x2.Click += new System.EventHandler(this.btn4x2_Click);
            // 
            // btn1x1
            // 
            this.btn1x1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn1x1.BackgroundImage")));
            this.btn1x1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn1x1.Location = new System.Drawing.Point(9, 8);
            this.btn1x1.Name = "btn1x1";
            this.btn1x1.Size = new System.Drawing.Size(62, 59);
            this.btn1x1.TabIndex = 0;
            this.btn1x1.UseVisualStyleBackColor = true;
            this.btn1x1.Click += new System.EventHandler(this.btn1x1_Click);
            // 
            // btnRow1x2
            // 
            this.btnRow1x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRow1x2.BackgroundImage")));
            this.btnRow1x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRow1x2.Location = new System.Drawing.Point(9, 138);
            this.btnRow1x2.Name = "btnRow1x2";
            this.btnRow1x2.Size = new System.Drawing.Size(62, 59);
            this.btnRow1x2.TabIndex = 9;
            this.btnRow1x2.UseVisualStyleBackColor = true;
            this.btnRow1x2.Click += new System.EventHandler(this.btnRow1x2_Click);
            // 
            // btnRow2x3
            // 
            this.btnRow2x3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRow2x3.BackgroundImage")));
            this.btnRow2x3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRow2x3.Location = new System.Drawing.Point(77, 138);
            this.btnRow2x3.Name = "btnRow2x3";
            this.btnRow2x3.Size = new System.Drawing.Size(62, 59);
            this.btnRow2x3.TabIndex = 10;
            this.btnRow2x3.UseVisualStyleBackColor = true;
            this.btnRow2x3.Click += new System.EventHandler(this.btnRow2x3_Click);
            // 
            // btnRow1x2x3
            // 
            this.btnRow1x2x3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRow1x2x3.BackgroundImage")));
            this.btnRow1x2x3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRow1x2x3.Location = new System.Drawing.Point(145, 138);
            this.btnRow1x2x3.Name = "btnRow1x2x3";
            this.btnRow1x2x3.Size = new System.Drawing.Size(62, 59);
            this.btnRow1x2x3.TabIndex = 11;
            this.btnRow1x2x3.UseVisualStyleBackColor = true;
            this.btnRow1x2x3.Click += new System.EventHandler(this.btnRow1x2x3_Click);
            // 
            // btnRow1x2x2
            // 
            this.btnRow1x2x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRow1x2x2.BackgroundImage")));
            this.btnRow1x2x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRow1x2x2.Location = new System.Drawing.Point(213, 138);
            this.btnRow1x2x2.Name = "btnRow1x2x2";
            this.btnRow1x2x2.Size = new System.Drawing.Size(62, 59);
            this.btnRow1x2x2.TabIndex = 12;
            this.btnRow1x2x2.UseVisualStyleBackColor = true;
            this.btnRow1x2x2.Click += new System.EventHandler(this.btnRow1x2x2_Click);
            // 
            // frmLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 344);
            this.Controls.Add(this.btnRow1x2x2);
            this.Controls.Add(this.btnRow1x2x3);
            this.Controls.Add(this.btnRow2x3);
            this.Controls.Add(this.btnRow1x2);
            this.Controls.Add(this.btn5x4);
            this.Controls.Add(this.btn4x3);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn1x2);
            this.Controls.Add(this.btn2x1);
            this.Controls.Add(this.btn2x2);
            this.Controls.Add(this.btn2x4);
            this.Controls.Add(this.btn4x2);
            this.Controls.Add(this.btn1x1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmLayout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图像布局";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btn1x1;
        private System.Windows.Forms.Button btn4x2;
        private System.Windows.Forms.Button btn2x4;
        private System.Windows.Forms.Button btn2x2;
        private System.Windows.Forms.Button btn2x1;
        private System.Windows.Forms.Button btn1x2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudCols;
        private System.Windows.Forms.NumericUpDown nudRows;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnAplly;
        private System.Windows.Forms.Button btn4x3;
        private System.Windows.Forms.Button btn5x4;
        private System.Windows.Forms.Button btnRow1x2;
        private System.Windows.Forms.Button btnRow2x3;
        private System.Windows.Forms.Button btnRow1x2x3;
        private System.Windows.Forms.Button btnRow1x2x2;
    }
}
