namespace Emr.Editor
{
    partial class frmCaseArchiving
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
            this.ctlEleHost.Size = new System.Drawing.Size(546, 386);
            this.ctlEleHost.TabIndex = 2;
            this.ctlEleHost.Child = null;
            // 
            // frmCaseArchiving
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 386);
            this.Controls.Add(this.ctlEleHost);
            this.Name = "frmCaseArchiving";
            this.Text = "病历归档";
            this.ResumeLayout(false);
        }
    }
}
