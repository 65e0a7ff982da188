namespace jalmeDor.Ana.Base.MainForm
{
    partial class frmNaviBar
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNaviBar));
            this.m_ctlNavigateBar = new jalmeDor.Ana.Control.NavigationPane.NavigateBar();
            this.m_imgListIcon = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_ctlNavigateBar
            // 
            this.m_ctlNavigateBar.AlwaysUseSystemColors = false;
            this.m_ctlNavigateBar.BackColor = System.Drawing.Color.FromArgb(65, 61, 68);
            this.m_ctlNavigateBar.CollapsedScreenWidth = 150;
            this.m_ctlNavigateBar.CollapsibleWidth = 122;
            this.m_ctlNavigateBar.DisplayedButtonCount = 0;
            this.m_ctlNavigateBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlNavigateBar.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlNavigateBar.IsAutoResize = false;
            this.m_ctlNavigateBar.IsCollapseScreenShowOnButtonSelect = true;
            this.m_ctlNavigateBar.IsCollapsible = false;
            this.m_ctlNavigateBar.Location = new System.Drawing.Point(0, 0);
            this.m_ctlNavigateBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ctlNavigateBar.MinimumSize = new System.Drawing.Size(37, 142);
            this.m_ctlNavigateBar.Name = "m_ctlNavigateBar";
            this.m_ctlNavigateBar.NavigateBarColorTable = ((jalmeDor.Ana.Control.NavigationPane.NavigateBarColorTable)(resources.GetObject("m_ctlNavigateBar.NavigateBarColorTable")));
            this.m_ctlNavigateBar.NavigateBarDisplayedButtonCount = 0;
            this.m_ctlNavigateBar.SelectedButton = null;
            this.m_ctlNavigateBar.Size = new System.Drawing.Size(171, 501);
            this.m_ctlNavigateBar.TabIndex = 0;
            // 
            // m_imgListIcon
            // 
            this.m_imgListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgListIcon.ImageStream")));
            this.m_imgListIcon.TransparentColor = System.Drawing.Color.FromArgb(66, 60, 68);
            this.m_imgListIcon.Images.SetKeyName(0, "");
            this.m_imgListIcon.Images.SetKeyName(1, "");
            this.m_imgListIcon.Images.SetKeyName(2, "");
            this.m_imgListIcon.Images.SetKeyName(3, "");
            this.m_imgListIcon.Images.SetKeyName(4, "");
            this.m_imgListIcon.Images.SetKeyName(5, "");
            this.m_imgListIcon.Images.SetKeyName(6, "");
            this.m_imgListIcon.Images.SetKeyName(7, "");
            this.m_imgListIcon.Images.SetKeyName(8, "");
            this.m_imgListIcon.Images.SetKeyName(9, "");
            this.m_imgListIcon.Images.SetKeyName(10, "");
            this.m_imgListIcon.Images.SetKeyName(11, "");
            this.m_imgListIcon.Images.SetKeyName(12, "");
            this.m_imgListIcon.Images.SetKeyName(13, "");
            this.m_imgListIcon.Images.SetKeyName(14, "");
            this.m_imgListIcon.Images.SetKeyName(15, "");
            this.m_imgListIcon.Images.SetKeyName(16, "");
            this.m_imgListIcon.Images.SetKeyName(17, "");
            this.m_imgListIcon.Images.SetKeyName(18, "");
            this.m_imgListIcon.Images.SetKeyName(19, "");
            this.m_imgListIcon.Images.SetKeyName(20, "");
            this.m_imgListIcon.Images.SetKeyName(21, "");
            this.m_imgListIcon.Images.SetKeyName(22, "");
            this.m_imgListIcon.Images.SetKeyName(23, "");
            this.m_imgListIcon.Images.SetKeyName(24, "");
            this.m_imgListIcon.Images.SetKeyName(25, "");
            this.m_imgListIcon.Images.SetKeyName(26, "");
            this.m_imgListIcon.Images.SetKeyName(27, "");
            this.m_imgListIcon.Images.SetKeyName(28, "");
            this.m_imgListIcon.Images.SetKeyName(29, "");
            this.m_imgListIcon.Images.SetKeyName(30, "");
            this.m_imgListIcon.Images.SetKeyName(31, "");
            this.m_imgListIcon.Images.SetKeyName(32, "");
            // 
            // frmNaviBar
            // 
            this.AutoHidePortion = 0.1D;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(66, 60, 68);
            this.ClientSize = new System.Drawing.Size(171, 501);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.m_ctlNavigateBar);
            this.DockAreas = jalmeDor.Ana.Control.Docking.DockAreas.DockLeft | jalmeDor.Ana.Control.Docking.DockAreas.DockRight;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmNaviBar";
            this.ShowHint = jalmeDor.Ana.Control.Docking.DockState.DockLeft;
            this.Text = "系统导航";
            this.Load += new System.EventHandler(this.frmNaviBar_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private jalmeDor.Ana.Control.NavigationPane.NavigateBar m_ctlNavigateBar;
        private System.Windows.Forms.ImageList m_imgListIcon;
    }
}
