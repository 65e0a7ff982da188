namespace Emr.Editor
{
    partial class frmCaseGrade
    {
        private System.Windows.Forms.Integration.ElementHost ctlEleHost;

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
            this.ctlEleHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // ctlEleHost
            // 
            this.ctlEleHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlEleHost.Location = new System.Drawing.Point(0, 0);
            this.ctlEleHost.Name = "ctlEleHost";
            this.ctlEleHost.Size = new System.Drawing.Size(662, 460);
            this.ctlEleHost.TabIndex = 2;
            this.ctlEleHost.Child = null;
            // 
            // frmCaseGrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 460);
            this.Controls.Add(this.ctlEleHost);
            this.Name = "frmCaseGrade";
            this.Text = "病历评分";
            this.ResumeLayout(false);
        }
    }
}
