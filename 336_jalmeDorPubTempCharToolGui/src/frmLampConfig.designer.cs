namespace jalmeDor.Pub.TempCharTool.Gui
{
    partial class frmLampConfig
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnClose = new jalmeDor.Pub.TempCharTool.Gui.ctlImageButton();
            this.ctlImageButton1 = new jalmeDor.Pub.TempCharTool.Gui.ctlImageButton();
            this.btnSave = new jalmeDor.Pub.TempCharTool.Gui.ctlImageButton();
            this.textContent = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.textDegreeValue = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDegree = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.listLamp = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.ctlImageButton1);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.textContent);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textDegreeValue);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbDegree);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.listLamp);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(703, 293);
            this.panel1.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(470, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 23);
            this.label5.TabIndex = 43;
            this.label5.Text = "显示样式：";
            // 
            // btnClose
            // 
            this.btnClose.BorderColor = System.Drawing.Color.Gray;
            this.btnClose.BorderWidth = 1;
            this.btnClose.ButtonBackColor = System.Drawing.Color.White;
            this.btnClose.ButtonCornerRadius = 3;
            this.btnClose.DrawImage = null;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnClose.IsMouseDown = false;
            this.btnClose.IsMouseIn = false;
            this.btnClose.Location = new System.Drawing.Point(498, 242);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.MouseClickColor = System.Drawing.Color.Orange;
            this.btnClose.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 30);
            this.btnClose.TabIndex = 42;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlImageButton1
            // 
            this.ctlImageButton1.BorderColor = System.Drawing.Color.Gray;
            this.ctlImageButton1.BorderWidth = 1;
            this.ctlImageButton1.ButtonBackColor = System.Drawing.Color.White;
            this.ctlImageButton1.ButtonCornerRadius = 3;
            this.ctlImageButton1.DrawImage = null;
            this.ctlImageButton1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ctlImageButton1.IsMouseDown = false;
            this.ctlImageButton1.IsMouseIn = false;
            this.ctlImageButton1.Location = new System.Drawing.Point(397, 242);
            this.ctlImageButton1.Margin = new System.Windows.Forms.Padding(4);
            this.ctlImageButton1.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlImageButton1.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlImageButton1.Name = "ctlImageButton1";
            this.ctlImageButton1.Size = new System.Drawing.Size(95, 30);
            this.ctlImageButton1.TabIndex = 41;
            this.ctlImageButton1.Text = "删除";
            this.ctlImageButton1.UseVisualStyleBackColor = true;
            this.ctlImageButton1.Click += new System.EventHandler(this.ctlImageButton1_Click);
            // 
            // btnSave
            // 
            this.btnSave.BorderColor = System.Drawing.Color.Gray;
            this.btnSave.BorderWidth = 1;
            this.btnSave.ButtonBackColor = System.Drawing.Color.White;
            this.btnSave.ButtonCornerRadius = 3;
            this.btnSave.DrawImage = null;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnSave.IsMouseDown = false;
            this.btnSave.IsMouseIn = false;
            this.btnSave.Location = new System.Drawing.Point(296, 242);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.MouseClickColor = System.Drawing.Color.Orange;
            this.btnSave.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // textContent
            // 
            this.textContent.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.textContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textContent.BorderWidth = 1;
            this.textContent.EmptyTextTip = null;
            this.textContent.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.textContent.Location = new System.Drawing.Point(322, 137);
            this.textContent.Name = "textContent";
            this.textContent.Size = new System.Drawing.Size(131, 29);
            this.textContent.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(237, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "显示内容：";
            // 
            // textDegreeValue
            // 
            this.textDegreeValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.textDegreeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textDegreeValue.BorderWidth = 1;
            this.textDegreeValue.EmptyTextTip = null;
            this.textDegreeValue.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.textDegreeValue.Location = new System.Drawing.Point(545, 78);
            this.textDegreeValue.Name = "textDegreeValue";
            this.textDegreeValue.Size = new System.Drawing.Size(131, 29);
            this.textDegreeValue.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(470, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "刻度值：";
            // 
            // cmbDegree
            // 
            this.cmbDegree.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.cmbDegree.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.cmbDegree.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.cmbDegree.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbDegree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDegree.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbDegree.FormattingEnabled = true;
            this.cmbDegree.Location = new System.Drawing.Point(322, 76);
            this.cmbDegree.Name = "cmbDegree";
            this.cmbDegree.Size = new System.Drawing.Size(131, 30);
            this.cmbDegree.TabIndex = 3;
            this.cmbDegree.SelectedIndexChanged += new System.EventHandler(this.cmbDegree_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(232, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "刻度名称：";
            // 
            // listLamp
            // 
            this.listLamp.FormattingEnabled = true;
            this.listLamp.ItemHeight = 23;
            this.listLamp.Location = new System.Drawing.Point(31, 61);
            this.listLamp.Name = "listLamp";
            this.listLamp.Size = new System.Drawing.Size(194, 211);
            this.listLamp.TabIndex = 1;
            this.listLamp.SelectedIndexChanged += new System.EventHandler(this.listLamp_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "已配置项：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(553, 132);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 39);
            this.pictureBox1.TabIndex = 44;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // frmLampConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 293);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLampConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmLampConfig";
            this.Load += new System.EventHandler(this.frmLampConfig_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listLamp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        internal Base.Control.UCComboBoxEx cmbDegree;
        private System.Windows.Forms.Label label4;
        internal Base.Control.UCTextBoxEx textContent;
        internal Base.Control.UCTextBoxEx textDegreeValue;
        private ctlImageButton btnSave;
        private ctlImageButton btnClose;
        private ctlImageButton ctlImageButton1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
