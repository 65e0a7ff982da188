namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    partial class frmDocumentContainer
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocumentContainer));
            this.m_ctlDockPanel = new jalmeDor.Ana.Control.Docking.DockPanel();
            this.m_ctlMain = new System.Windows.Forms.ToolStrip();
            this.m_cmdNew = new System.Windows.Forms.ToolStripButton();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.m_cmdPrintPriview = new System.Windows.Forms.ToolStripButton();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.m_pnlNewBase.SuspendLayout();
            this.m_ctlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_pnlNewBase.Location = new System.Drawing.Point(0, 26);
            this.m_pnlNewBase.Margin = new System.Windows.Forms.Padding(3);
            this.m_pnlNewBase.Size = new System.Drawing.Size(904, 26);
            // 
            // m_ctlAreaPatientSelection
            // 
            this.m_ctlAreaPatientSelection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.m_ctlAreaPatientSelection.Margin = new System.Windows.Forms.Padding(3);
            this.m_ctlAreaPatientSelection.Size = new System.Drawing.Size(586, 26);
            this.m_ctlAreaPatientSelection.PatientSelected += new jalmeDor.Ana.Control.Gui.PatientSelectedHandler(this.m_ctlAreaPatientSelection_PatientSelected);
            // 
            // m_ctlPatientInfo
            // 
            this.m_ctlPatientInfo.Location = new System.Drawing.Point(586, 0);
            this.m_ctlPatientInfo.Margin = new System.Windows.Forms.Padding(3);
            this.m_ctlPatientInfo.Size = new System.Drawing.Size(317, 26);
            // 
            // m_ctlDockPanel
            // 
            this.m_ctlDockPanel.ActiveAutoHideContent = null;
            this.m_ctlDockPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_ctlDockPanel.DockBackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.m_ctlDockPanel.DockBottomPortion = 150D;
            this.m_ctlDockPanel.DockLeftPortion = 200D;
            this.m_ctlDockPanel.DockRightPortion = 200D;
            this.m_ctlDockPanel.DockTopPortion = 150D;
            this.m_ctlDockPanel.DocumentStyle = jalmeDor.Ana.Control.Docking.DocumentStyle.DockingSdi;
            this.m_ctlDockPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlDockPanel.Location = new System.Drawing.Point(0, 54);
            this.m_ctlDockPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ctlDockPanel.Name = "m_ctlDockPanel";
            this.m_ctlDockPanel.RightToLeftLayout = true;
            this.m_ctlDockPanel.Size = new System.Drawing.Size(903, 656);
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
            this.m_ctlDockPanel.TabIndex = 10000009;
            // 
            // m_ctlMain
            // 
            this.m_ctlMain.AutoSize = false;
            this.m_ctlMain.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.m_ctlMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdNew,
            this.m_cmdSave,
            this.m_cmdDelete,
            this.m_cmdPrintPriview,
            this.m_cmdPrint});
            this.m_ctlMain.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMain.Name = "m_ctlMain";
            this.m_ctlMain.Size = new System.Drawing.Size(903, 26);
            this.m_ctlMain.TabIndex = 10000010;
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
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(71, 23);
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDelete.Image")));
            this.m_cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(73, 23);
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdPrintPriview
            // 
            this.m_cmdPrintPriview.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdPrintPriview.Image")));
            this.m_cmdPrintPriview.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdPrintPriview.Name = "m_cmdPrintPriview";
            this.m_cmdPrintPriview.Size = new System.Drawing.Size(96, 23);
            this.m_cmdPrintPriview.Text = "打印预览(&V)";
            this.m_cmdPrintPriview.ToolTipText = "打印预览";
            this.m_cmdPrintPriview.Click += new System.EventHandler(this.m_cmdPrintPriview_Click);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdPrint.Image")));
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(71, 23);
            this.m_cmdPrint.Text = "打印(&P)";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // frmDocumentContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(903, 711);
            this.Controls.Add(this.m_ctlMain);
            this.Controls.Add(this.m_ctlDockPanel);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "frmDocumentContainer";
            this.Text = "麻醉医疗文书";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDocumentContainer_FormClosing);
            this.Load += new System.EventHandler(this.frmDocumentContainer_Load);
            this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
            this.Controls.SetChildIndex(this.m_ctlDockPanel, 0);
            this.Controls.SetChildIndex(this.m_ctlMain, 0);
            this.m_pnlNewBase.ResumeLayout(false);
            this.m_ctlMain.ResumeLayout(false);
            this.m_ctlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private jalmeDor.Ana.Control.Docking.DockPanel m_ctlDockPanel;
        private System.Windows.Forms.ToolStrip m_ctlMain;
        private System.Windows.Forms.ToolStripButton m_cmdNew;
        private System.Windows.Forms.ToolStripButton m_cmdSave;
        private System.Windows.Forms.ToolStripButton m_cmdDelete;
        private System.Windows.Forms.ToolStripButton m_cmdPrintPriview;
        private System.Windows.Forms.ToolStripButton m_cmdPrint;
    }
}
