using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    partial class frmYBECredentialsInput
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtInput = new TextBox();
            this.chkYD = new CheckBox();
            this.SuspendLayout();
            // 
            // txtInput
            // 
            this.txtInput.BorderStyle = BorderStyle.None;
            this.txtInput.Font = new Font("微软雅黑", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtInput.Location = new Point(2, 2);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(260, 36);
            this.txtInput.TabIndex = 0;
            this.txtInput.KeyDown += new KeyEventHandler(this.txtInput_KeyDown);
            // 
            // chkYD
            // 
            this.chkYD.AutoSize = true;
            this.chkYD.Location = new Point(268, 11);
            this.chkYD.Name = "chkYD";
            this.chkYD.Size = new Size(51, 21);
            this.chkYD.TabIndex = 1;
            this.chkYD.Text = "异地";
            this.chkYD.UseVisualStyleBackColor = true;
            // 
            // frmYBECredentialsInput
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(315, 41);
            this.ControlBox = false;
            this.Controls.Add(this.chkYD);
            this.Controls.Add(this.txtInput);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(353, 80);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(293, 80);
            this.Name = "frmYBECredentialsInput";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "医保电子凭证扫码（按Esc退出 )";
            this.Load += new System.EventHandler(this.frmECredentialsInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox txtInput;
        private CheckBox chkYD;
    }
}
