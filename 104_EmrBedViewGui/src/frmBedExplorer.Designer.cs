namespace Emr.BedView.Gui
{
    partial class frmBedExplorer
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
        /// 设计器支持所需的方法
        /// </summary>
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
            this.ctlEleHost.Size = new System.Drawing.Size(763, 453);
            this.ctlEleHost.TabIndex = 0;
            this.ctlEleHost.Text = "ctlEleHost";
            this.ctlEleHost.Child = null;
            // 
            // frmBedExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 453);
            this.Controls.Add(this.ctlEleHost);
            this.Name = "frmBedExplorer";
            this.Text = "病区床位浏览";
            this.Load += new System.EventHandler(this.frmBedExplorer_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost ctlEleHost;
    }
}
