using jalmeDor.Emr.Control;

namespace jalmeDor.Pub.CustomForm.Gui
{
    partial class frmAddSourceGridParagraphTemplateManage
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlComboBox2 = new ctlComboBox();
            this.ctlComboBox1 = new ctlComboBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 48);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(576, 107);
            this.textBox1.TabIndex = 0;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(12, 185);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(576, 209);
            this.textBox2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "模板描述/简介";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 167);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "模板内容";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(410, 406);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "添加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(513, 406);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "所属科室";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(234, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "所属段落";
            // 
            // ctlComboBox2
            // 
            this.ctlComboBox2.BackColor = System.Drawing.Color.White;
            this.ctlComboBox2.DataValue = "";
            this.ctlComboBox2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.ctlComboBox2.ForeColor = System.Drawing.Color.Black;
            this.ctlComboBox2.FormattingEnabled = true;
            this.ctlComboBox2.Location = new System.Drawing.Point(293, 4);
            this.ctlComboBox2.MaxLength = 500;
            this.ctlComboBox2.Name = "ctlComboBox2";
            this.ctlComboBox2.Size = new System.Drawing.Size(121, 22);
            this.ctlComboBox2.TabIndex = 15;
            this.ctlComboBox2.光标索引 = 15;
            this.ctlComboBox2.名称 = "";
            this.ctlComboBox2.字体名称 = "宋体";
            this.ctlComboBox2.字体大小 = 10.5F;
            this.ctlComboBox2.字体样式 = System.Drawing.FontStyle.Regular;
            this.ctlComboBox2.宽度 = 121;
            this.ctlComboBox2.控件名称 = "ctlComboBox2";
            this.ctlComboBox2.是否设置输入范围 = false;
            this.ctlComboBox2.最大字符数 = 500;
            this.ctlComboBox2.有效 = true;
            this.ctlComboBox2.范围上限 = float.NaN;
            this.ctlComboBox2.范围下限 = float.NaN;
            // 
            // ctlComboBox1
            // 
            this.ctlComboBox1.BackColor = System.Drawing.Color.White;
            this.ctlComboBox1.DataValue = "";
            this.ctlComboBox1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.ctlComboBox1.ForeColor = System.Drawing.Color.Black;
            this.ctlComboBox1.FormattingEnabled = true;
            this.ctlComboBox1.Location = new System.Drawing.Point(73, 4);
            this.ctlComboBox1.MaxLength = 500;
            this.ctlComboBox1.Name = "ctlComboBox1";
            this.ctlComboBox1.Size = new System.Drawing.Size(121, 22);
            this.ctlComboBox1.TabIndex = 14;
            this.ctlComboBox1.光标索引 = 14;
            this.ctlComboBox1.名称 = "";
            this.ctlComboBox1.字体名称 = "宋体";
            this.ctlComboBox1.字体大小 = 10.5F;
            this.ctlComboBox1.字体样式 = System.Drawing.FontStyle.Regular;
            this.ctlComboBox1.宽度 = 121;
            this.ctlComboBox1.控件名称 = "ctlComboBox1";
            this.ctlComboBox1.是否设置输入范围 = false;
            this.ctlComboBox1.最大字符数 = 500;
            this.ctlComboBox1.有效 = true;
            this.ctlComboBox1.范围上限 = float.NaN;
            this.ctlComboBox1.范围下限 = float.NaN;
            // 
            // frmAddSourceGridParagraphTemplateManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(600, 440);
            this.Controls.Add(this.ctlComboBox2);
            this.Controls.Add(this.ctlComboBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmAddSourceGridParagraphTemplateManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加段落模板";
            this.Load += new System.EventHandler(this.frmAddSourceGridParagraphTemplateManage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private ctlComboBox ctlComboBox1;
        private ctlComboBox ctlComboBox2;
    }
}
