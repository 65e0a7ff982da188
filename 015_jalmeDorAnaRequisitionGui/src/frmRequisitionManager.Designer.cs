namespace jalmeDor.Ana.Requisition.Gui
{
    partial class frmRequisitionManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequisitionManager));
            jalmeDor.Ana.Control.Docking.DockPanelSkin dockPanelSkin1 = new jalmeDor.Ana.Control.Docking.DockPanelSkin();
            jalmeDor.Ana.Control.Docking.AutoHideStripSkin autoHideStripSkin1 = new jalmeDor.Ana.Control.Docking.AutoHideStripSkin();
            jalmeDor.Ana.Control.Docking.DockPanelGradient dockPanelGradient1 = new jalmeDor.Ana.Control.Docking.DockPanelGradient();
            jalmeDor.Ana.Control.Docking.TabGradient tabGradient1 = new jalmeDor.Ana.Control.Docking.TabGradient();
            jalmeDor.Ana.Control.Docking.DockPaneStripSkin dockPaneStripSkin1 = new jalmeDor.Ana.Control.Docking.DockPaneStripSkin();
            jalmeDor.Ana.Control.Docking.DockPaneStripGradient dockPaneStripGradient1 = new jalmeDor.Ana.Control.Docking.DockPaneStripGradient();
            jalmeDor.Ana.Control.Docking.TabGradient tabGradient2 = new jalmeDor.Ana.Control.Docking.TabGradient();
            jalmeDor.Ana.Control.Docking.DockPanelGradient dockPanelGradient2 = new jalmeDor.Ana.Control.Docking.DockPanelGradient();
            jalmeDor.Ana.Control.Docking.TabGradient tabGradient3 = new jalmeDor.Ana.Control.Docking.TabGradient();
            jalmeDor.Ana.Control.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new jalmeDor.Ana.Control.Docking.DockPaneStripToolWindowGradient();
            jalmeDor.Ana.Control.Docking.TabGradient tabGradient4 = new jalmeDor.Ana.Control.Docking.TabGradient();
            jalmeDor.Ana.Control.Docking.TabGradient tabGradient5 = new jalmeDor.Ana.Control.Docking.TabGradient();
            jalmeDor.Ana.Control.Docking.DockPanelGradient dockPanelGradient3 = new jalmeDor.Ana.Control.Docking.DockPanelGradient();
            jalmeDor.Ana.Control.Docking.TabGradient tabGradient6 = new jalmeDor.Ana.Control.Docking.TabGradient();
            jalmeDor.Ana.Control.Docking.TabGradient tabGradient7 = new jalmeDor.Ana.Control.Docking.TabGradient();
            this.m_ctlMainStrip = new System.Windows.Forms.ToolStrip();
            this.m_cmdNew = new System.Windows.Forms.ToolStripButton();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.m_cmdApprove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdToday = new System.Windows.Forms.ToolStripButton();
            this.m_cmdTomorrow = new System.Windows.Forms.ToolStripButton();
            this.m_cmdSerch = new System.Windows.Forms.ToolStripButton();
            this.m_tbNotAppoval = new System.Windows.Forms.ToolStripButton();
            this.m_tbApproval = new System.Windows.Forms.ToolStripButton();
            this.m_tbAll = new System.Windows.Forms.ToolStripButton();
            this.m_ctlSign = new jalmeDor.Ana.Control.SearchableDataGrid();
            this.m_ctlDockPanel = new jalmeDor.Ana.Control.Docking.DockPanel();
            this.m_ctlMainStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctlMainStrip
            // 
            this.m_ctlMainStrip.AutoSize = false;
            this.m_ctlMainStrip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlMainStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.m_ctlMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdNew,
            this.m_cmdSave,
            this.m_cmdApprove,
            this.toolStripSeparator1,
            this.m_cmdToday,
            this.m_cmdTomorrow,
            this.m_cmdSerch,
            this.m_tbNotAppoval,
            this.m_tbApproval,
            this.m_tbAll});
            this.m_ctlMainStrip.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMainStrip.Name = "m_ctlMainStrip";
            this.m_ctlMainStrip.Size = new System.Drawing.Size(992, 26);
            this.m_ctlMainStrip.TabIndex = 0;
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdNew.Image")));
            this.m_cmdNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Size = new System.Drawing.Size(74, 23);
            this.m_cmdNew.Text = "新建(&N)";
            this.m_cmdNew.Click += new System.EventHandler(this.m_cmdNew_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSave.Image")));
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(71, 23);
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdApprove
            // 
            this.m_cmdApprove.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdApprove.Image")));
            this.m_cmdApprove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdApprove.Name = "m_cmdApprove";
            this.m_cmdApprove.Size = new System.Drawing.Size(72, 23);
            this.m_cmdApprove.Text = "审批(&A)";
            this.m_cmdApprove.Click += new System.EventHandler(this.m_cmdApprove_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // m_cmdToday
            // 
            this.m_cmdToday.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdToday.Image")));
            this.m_cmdToday.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdToday.Name = "m_cmdToday";
            this.m_cmdToday.Size = new System.Drawing.Size(71, 23);
            this.m_cmdToday.Text = "今日(&T)";
            this.m_cmdToday.Click += new System.EventHandler(this.m_cmdToday_Click);
            // 
            // m_cmdTomorrow
            // 
            this.m_cmdTomorrow.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdTomorrow.Image")));
            this.m_cmdTomorrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdTomorrow.Name = "m_cmdTomorrow";
            this.m_cmdTomorrow.Size = new System.Drawing.Size(76, 23);
            this.m_cmdTomorrow.Text = "明日(&M)";
            this.m_cmdTomorrow.Click += new System.EventHandler(this.m_cmdTomorrow_Click);
            // 
            // m_cmdSerch
            // 
            this.m_cmdSerch.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSerch.Image")));
            this.m_cmdSerch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSerch.Name = "m_cmdSerch";
            this.m_cmdSerch.Size = new System.Drawing.Size(72, 23);
            this.m_cmdSerch.Text = "查询(&R)";
            this.m_cmdSerch.Click += new System.EventHandler(this.m_cmdSerch_Click);
            // 
            // m_tbNotAppoval
            // 
            this.m_tbNotAppoval.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_tbNotAppoval.Image = ((System.Drawing.Image)(resources.GetObject("m_tbNotAppoval.Image")));
            this.m_tbNotAppoval.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tbNotAppoval.Name = "m_tbNotAppoval";
            this.m_tbNotAppoval.Size = new System.Drawing.Size(48, 23);
            this.m_tbNotAppoval.Text = "未审批";
            this.m_tbNotAppoval.Click += new System.EventHandler(this.m_tbNotAppoval_Click);
            // 
            // m_tbApproval
            // 
            this.m_tbApproval.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_tbApproval.Image = ((System.Drawing.Image)(resources.GetObject("m_tbApproval.Image")));
            this.m_tbApproval.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tbApproval.Name = "m_tbApproval";
            this.m_tbApproval.Size = new System.Drawing.Size(48, 23);
            this.m_tbApproval.Text = "已审批";
            this.m_tbApproval.Click += new System.EventHandler(this.m_tbApproval_Click);
            // 
            // m_tbAll
            // 
            this.m_tbAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_tbAll.Image = ((System.Drawing.Image)(resources.GetObject("m_tbAll.Image")));
            this.m_tbAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tbAll.Name = "m_tbAll";
            this.m_tbAll.Size = new System.Drawing.Size(36, 23);
            this.m_tbAll.Text = "全部";
            this.m_tbAll.Click += new System.EventHandler(this.m_tbAll_Click);
            // 
            // m_ctlSign
            // 
            this.m_ctlSign.AutoMatch = true;
            this.m_ctlSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ctlSign.ColumnAutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.m_ctlSign.DataSource = null;
            this.m_ctlSign.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlSign.HideColumnIndex = ((System.Collections.Generic.List<int>)(resources.GetObject("m_ctlSign.HideColumnIndex")));
            this.m_ctlSign.Location = new System.Drawing.Point(198, 121);
            this.m_ctlSign.Name = "m_ctlSign";
            this.m_ctlSign.Size = new System.Drawing.Size(240, 275);
            this.m_ctlSign.TabIndex = 10000012;
            this.m_ctlSign.Visible = false;
            // 
            // m_ctlDockPanel
            // 
            this.m_ctlDockPanel.ActiveAutoHideContent = null;
            this.m_ctlDockPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctlDockPanel.DockBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.m_ctlDockPanel.DockBottomPortion = 150D;
            this.m_ctlDockPanel.DockLeftPortion = 200D;
            this.m_ctlDockPanel.DockRightPortion = 200D;
            this.m_ctlDockPanel.DockTopPortion = 150D;
            this.m_ctlDockPanel.DocumentStyle = jalmeDor.Ana.Control.Docking.DocumentStyle.DockingSdi;
            this.m_ctlDockPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlDockPanel.Location = new System.Drawing.Point(0, 29);
            this.m_ctlDockPanel.Name = "m_ctlDockPanel";
            this.m_ctlDockPanel.RightToLeftLayout = true;
            this.m_ctlDockPanel.Size = new System.Drawing.Size(992, 546);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.m_ctlDockPanel.Skin = dockPanelSkin1;
            this.m_ctlDockPanel.TabIndex = 10000011;
            // 
            // frmRequisitionManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(992, 574);
            this.Controls.Add(this.m_ctlSign);
            this.Controls.Add(this.m_ctlDockPanel);
            this.Controls.Add(this.m_ctlMainStrip);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRequisitionManager";
            this.Text = "手术申请";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRequisitionManager_FormClosing);
            this.Load += new System.EventHandler(this.frmRequisitionManager_Load);
            this.m_ctlMainStrip.ResumeLayout(false);
            this.m_ctlMainStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
