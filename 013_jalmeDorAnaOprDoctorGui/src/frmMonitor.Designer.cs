namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class frmMonitor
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonitor));
            this.m_ctlMainStrip = new System.Windows.Forms.ToolStrip();
            this.m_cmdSetting = new System.Windows.Forms.ToolStripButton();
            this.m_ctlWaveDrawer = new AxP2PWaveDrawerOcxLib.AxP2PWaveDrawerOcx();
            this.m_ctlMainStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlWaveDrawer)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ctlMainStrip
            // 
            this.m_ctlMainStrip.AutoSize = false;
            this.m_ctlMainStrip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlMainStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.m_ctlMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdSetting});
            this.m_ctlMainStrip.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMainStrip.Name = "m_ctlMainStrip";
            this.m_ctlMainStrip.Size = new System.Drawing.Size(689, 26);
            this.m_ctlMainStrip.TabIndex = 4;
            // 
            // m_cmdSetting
            // 
            this.m_cmdSetting.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSetting.Image")));
            this.m_cmdSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSetting.Name = "m_cmdSetting";
            this.m_cmdSetting.Size = new System.Drawing.Size(128, 23);
            this.m_cmdSetting.Text = "波形以及参数设置";
            this.m_cmdSetting.Click += new System.EventHandler(this.m_cmdSetting_Click);
            // 
            // m_ctlWaveDrawer
            // 
            this.m_ctlWaveDrawer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlWaveDrawer.Enabled = true;
            this.m_ctlWaveDrawer.Location = new System.Drawing.Point(0, 26);
            this.m_ctlWaveDrawer.Name = "m_ctlWaveDrawer";
            this.m_ctlWaveDrawer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_ctlWaveDrawer.OcxState")));
            this.m_ctlWaveDrawer.Size = new System.Drawing.Size(689, 489);
            this.m_ctlWaveDrawer.TabIndex = 5;
            // 
            // frmMonitor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(689, 515);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.m_ctlWaveDrawer);
            this.Controls.Add(this.m_ctlMainStrip);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMonitor";
            this.ShowHint = jalmeDor.Ana.Control.Docking.DockState.Document;
            this.Text = "监护波形";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMonitor_FormClosing);
            this.Load += new System.EventHandler(this.frmMonitor_Load);
            this.m_ctlMainStrip.ResumeLayout(false);
            this.m_ctlMainStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlWaveDrawer)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStrip m_ctlMainStrip;
        private System.Windows.Forms.ToolStripButton m_cmdSetting;
        private AxP2PWaveDrawerOcxLib.AxP2PWaveDrawerOcx m_ctlWaveDrawer;
    }
}
