namespace jalmeDor.Ipd.Charge.Assist
{
    partial class frmScaleSetting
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox1 = new jalmeDor.Base.Control.UCCheckBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.textYH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbScale = new jalmeDor.Base.Control.UCComboBoxEx();
            this.panel3 = new jalmeDor.Base.Control.UCPanelEx();
            this.btnCancle = new jalmeDor.Base.Control.UCButtonEx();
            this.btnOK = new jalmeDor.Base.Control.UCButtonEx();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new jalmeDor.Base.Control.UCPanelEx();
            this.textTop_zf = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.textLow_zf = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.textTop = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.textLow = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.textYH);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbScale);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.panel1.Location = new System.Drawing.Point(1, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 261);
            this.panel1.TabIndex = 0;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.checkBox1.Location = new System.Drawing.Point(11, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.checkBox1.Size = new System.Drawing.Size(66, 27);
            this.checkBox1.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "设置";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(17, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(248, 23);
            this.label7.TabIndex = 10;
            this.label7.Text = "总费用金额不在可优惠的范围内";
            this.label7.Visible = false;
            // 
            // textYH
            // 
            this.textYH.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.textYH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textYH.BorderWidth = 1;
            this.textYH.EmptyTextTip = null;
            this.textYH.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.textYH.Location = new System.Drawing.Point(301, 140);
            this.textYH.Name = "textYH";
            this.textYH.ReadOnly = true;
            this.textYH.Size = new System.Drawing.Size(88, 29);
            this.textYH.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(219, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 23);
            this.label6.TabIndex = 8;
            this.label6.Text = "优惠金额：";
            // 
            // cmbScale
            // 
            this.cmbScale.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cmbScale.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cmbScale.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cmbScale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbScale.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbScale.FormattingEnabled = true;
            this.cmbScale.Location = new System.Drawing.Point(88, 139);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new System.Drawing.Size(107, 30);
            this.cmbScale.TabIndex = 6;
            this.cmbScale.SelectedIndexChanged += new System.EventHandler(this.cmbScale_SelectedIndexChanged);
            this.cmbScale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbScale_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel3.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel3.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.panel3.Controls.Add(this.btnCancle);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 206);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(401, 55);
            this.panel3.TabIndex = 5;
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCancle.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Normal;
            this.btnCancle.ConerRadius = 5;
            this.btnCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancle.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnCancle.ImageNameDefalut = "";
            this.btnCancle.ImageNameMouseMove = "";
            this.btnCancle.IsRadius = true;
            this.btnCancle.IsShowRect = true;
            this.btnCancle.Location = new System.Drawing.Point(206, 13);
            this.btnCancle.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancle.RectWidth = 1;
            this.btnCancle.Size = new System.Drawing.Size(89, 35);
            this.btnCancle.TabIndex = 1;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnOK.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.btnOK.ConerRadius = 5;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.ImageNameDefalut = "";
            this.btnOK.ImageNameMouseMove = "";
            this.btnOK.IsRadius = true;
            this.btnOK.IsShowRect = true;
            this.btnOK.Location = new System.Drawing.Point(111, 13);
            this.btnOK.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnOK.Name = "btnOK";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(89, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 23);
            this.label5.TabIndex = 3;
            this.label5.Text = "折扣(%)：";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel2.Controls.Add(this.textTop_zf);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.textLow_zf);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.textTop);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.textLow);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(3, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(395, 100);
            this.panel2.TabIndex = 1;
            // 
            // textTop_zf
            // 
            this.textTop_zf.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.textTop_zf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textTop_zf.BorderWidth = 1;
            this.textTop_zf.EmptyTextTip = null;
            this.textTop_zf.Enabled = false;
            this.textTop_zf.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.textTop_zf.Location = new System.Drawing.Point(280, 59);
            this.textTop_zf.Name = "textTop_zf";
            this.textTop_zf.Size = new System.Drawing.Size(91, 29);
            this.textTop_zf.TabIndex = 7;
            this.textTop_zf.Leave += new System.EventHandler(this.textTop_zf_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(263, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "-";
            // 
            // textLow_zf
            // 
            this.textLow_zf.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.textLow_zf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textLow_zf.BorderWidth = 1;
            this.textLow_zf.EmptyTextTip = null;
            this.textLow_zf.Enabled = false;
            this.textLow_zf.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.textLow_zf.Location = new System.Drawing.Point(171, 59);
            this.textLow_zf.Name = "textLow_zf";
            this.textLow_zf.Size = new System.Drawing.Size(88, 29);
            this.textLow_zf.TabIndex = 5;
            this.textLow_zf.Leave += new System.EventHandler(this.textLow_zf_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(4, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(180, 23);
            this.label4.TabIndex = 4;
            this.label4.Text = "参与优惠的自付金额：";
            // 
            // textTop
            // 
            this.textTop.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.textTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textTop.BorderWidth = 1;
            this.textTop.EmptyTextTip = null;
            this.textTop.Enabled = false;
            this.textTop.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.textTop.Location = new System.Drawing.Point(280, 14);
            this.textTop.Name = "textTop";
            this.textTop.Size = new System.Drawing.Size(91, 29);
            this.textTop.TabIndex = 3;
            this.textTop.Leave += new System.EventHandler(this.textTop_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(263, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "-";
            // 
            // textLow
            // 
            this.textLow.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.textLow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textLow.BorderWidth = 1;
            this.textLow.EmptyTextTip = null;
            this.textLow.Enabled = false;
            this.textLow.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.textLow.Location = new System.Drawing.Point(171, 14);
            this.textLow.Name = "textLow";
            this.textLow.Size = new System.Drawing.Size(88, 29);
            this.textLow.TabIndex = 1;
            this.textLow.Leave += new System.EventHandler(this.textLow_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(9, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(163, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "参与优惠的总费用：";
            // 
            // frmScaleSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 295);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1920, 1030);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmScaleSetting";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "优惠折扣";
            this.Load += new System.EventHandler(this.frmScaleSetting_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private jalmeDor.Base.Control.UCPanelEx panel2;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.UCTextBoxEx textLow;
        private jalmeDor.Base.Control.UCTextBoxEx textTop;
        private System.Windows.Forms.Label label2;
        private jalmeDor.Base.Control.UCTextBoxEx textTop_zf;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCTextBoxEx textLow_zf;
        private System.Windows.Forms.Label label4;
        private jalmeDor.Base.Control.UCPanelEx panel3;
        private System.Windows.Forms.Label label5;
        private jalmeDor.Base.Control.UCButtonEx btnOK;
        private jalmeDor.Base.Control.UCButtonEx btnCancle;
        private jalmeDor.Base.Control.UCComboBoxEx cmbScale;
        private jalmeDor.Base.Control.UCTextBoxEx textYH;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private jalmeDor.Base.Control.UCCheckBoxEx checkBox1;
    }
}
