namespace Emr.Editor
{
    partial class frmMyCaseCenter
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
            this.ctlEleHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // ctlEleHost
            // 
            this.ctlEleHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlEleHost.Location = new System.Drawing.Point(0, 0);
            this.ctlEleHost.Name = "ctlEleHost";
            this.ctlEleHost.Size = new System.Drawing.Size(498, 376);
            this.ctlEleHost.TabIndex = 2;
            this.ctlEleHost.Child = null;
            // 
            // frmMyCaseCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 376);
            this.Controls.Add(this.ctlEleHost);
            this.Name = "frmMyCaseCenter";
            this.Text = "已录入病历查询";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Integration.ElementHost ctlEleHost;
    }
}
