using jalmeDor.Ana.Control.Docking;
using System;
using System.Collections.Generic;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class frmAutoRecord
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DockPanelSkin dockPanelSkin1 = new DockPanelSkin();
            AutoHideStripSkin autoHideStripSkin1 = new AutoHideStripSkin();
            DockPanelGradient dockPanelGradient1 = new DockPanelGradient();
            TabGradient tabGradient1 = new TabGradient();
            DockPaneStripSkin dockPaneStripSkin1 = new DockPaneStripSkin();
            DockPaneStripGradient dockPaneStripGradient1 = new DockPaneStripGradient();
            TabGradient tabGradient2 = new TabGradient();
            DockPanelGradient dockPanelGradient2 = new DockPanelGradient();
            TabGradient tabGradient3 = new TabGradient();
            DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new DockPaneStripToolWindowGradient();
            TabGradient tabGradient4 = new TabGradient();
            TabGradient tabGradient5 = new TabGradient();
            DockPanelGradient dockPanelGradient3 = new DockPanelGradient();
            TabGradient tabGradient6 = new TabGradient();
            TabGradient tabGradient7 = new TabGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoRecord));
            this.m_ctlDockPanel = new jalmeDor.Ana.Control.Docking.DockPanel();
            this.m_ctlMain = new System.Windows.Forms.ToolStrip();
            this.m_cmdNew = new System.Windows.Forms.ToolStripButton();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_lblDeviceTitle = new System.Windows.Forms.ToolStripLabel();
            this.m_cmdDeviceStatus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdPrintPriview = new System.Windows.Forms.ToolStripButton();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.m_cmdDevice = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_pnlNewBase.SuspendLayout();
            this.m_ctlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctlAreaPatientSelection
            // 
            this.m_ctlAreaPatientSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_ctlAreaPatientSelection.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_ctlAreaPatientSelection.Size = new System.Drawing.Size(585, 26);
            // 
            // m_ctlPatientInfo
            // 
            this.m_ctlPatientInfo.Location = new System.Drawing.Point(585, 0);
            this.m_ctlPatientInfo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_ctlPatientInfo.Size = new System.Drawing.Size(339, 26);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_pnlNewBase.Location = new System.Drawing.Point(0, 26);
            this.m_pnlNewBase.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_pnlNewBase.Size = new System.Drawing.Size(924, 26);
            // 
            // m_ctlDockPanel
            // 
            this.m_ctlDockPanel.ActiveAutoHideContent = null;
            this.m_ctlDockPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctlDockPanel.DockBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(70)))), ((int)(((byte)(102)))));
            this.m_ctlDockPanel.DockBottomPortion = 150D;
            this.m_ctlDockPanel.DockLeftPortion = 200D;
            this.m_ctlDockPanel.DockRightPortion = 200D;
            this.m_ctlDockPanel.DockTopPortion = 150D;
            this.m_ctlDockPanel.DocumentStyle = jalmeDor.Ana.Control.Docking.DocumentStyle.DockingWindow;
            this.m_ctlDockPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlDockPanel.Location = new System.Drawing.Point(0, 52);
            this.m_ctlDockPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ctlDockPanel.Name = "m_ctlDockPanel";
            this.m_ctlDockPanel.RightToLeftLayout = true;
            this.m_ctlDockPanel.ShowDocumentIcon = true;
            this.m_ctlDockPanel.Size = new System.Drawing.Size(924, 499);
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
            this.toolStripSeparator1,
            this.m_cmdDevice,
            this.m_cmdStart,
            this.toolStripSeparator2,
            this.m_lblDeviceTitle,
            this.m_cmdDeviceStatus,
            this.toolStripSeparator3,
            this.m_cmdPrintPriview,
            this.m_cmdPrint,
            this.toolStripButton1});
            this.m_ctlMain.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMain.Name = "m_ctlMain";
            this.m_ctlMain.Size = new System.Drawing.Size(924, 26);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // m_cmdStart
            // 
            this.m_cmdStart.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdStart.Image")));
            this.m_cmdStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdStart.Name = "m_cmdStart";
            this.m_cmdStart.Size = new System.Drawing.Size(80, 23);
            this.m_cmdStart.Text = "开始采集";
            this.m_cmdStart.Click += new System.EventHandler(this.m_cmdStart_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // m_lblDeviceTitle
            // 
            this.m_lblDeviceTitle.Name = "m_lblDeviceTitle";
            this.m_lblDeviceTitle.Size = new System.Drawing.Size(68, 23);
            this.m_lblDeviceTitle.Text = "设备状态：";
            // 
            // m_cmdDeviceStatus
            // 
            this.m_cmdDeviceStatus.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDeviceStatus.Image")));
            this.m_cmdDeviceStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDeviceStatus.Name = "m_cmdDeviceStatus";
            this.m_cmdDeviceStatus.Size = new System.Drawing.Size(68, 23);
            this.m_cmdDeviceStatus.Text = "未连接";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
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
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 23);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // m_cmdDevice
            // 
            this.m_cmdDevice.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDevice.Image")));
            this.m_cmdDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDevice.Name = "m_cmdDevice";
            this.m_cmdDevice.Size = new System.Drawing.Size(137, 23);
            this.m_cmdDevice.Text = "仪器选择：未设置";
            // 
            // frmAutoRecord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(924, 550);
            this.Controls.Add(this.m_ctlMain);
            this.Controls.Add(this.m_ctlDockPanel);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmAutoRecord";
            this.ShowHint = jalmeDor.Ana.Control.Docking.DockState.Document;
            this.Text = "自动采集窗体";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPalinesthesia_FormClosing);
            this.Load += new System.EventHandler(this.frmAutoRecord_Load);
            this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
            this.Controls.SetChildIndex(this.m_ctlDockPanel, 0);
            this.Controls.SetChildIndex(this.m_ctlMain, 0);
            this.m_pnlNewBase.ResumeLayout(false);
            this.m_ctlMain.ResumeLayout(false);
            this.m_ctlMain.PerformLayout();
            this.ResumeLayout(false);

        }
        protected jalmeDor.Ana.Control.Docking.DockPanel m_ctlDockPanel;



        #endregion
        protected System.Windows.Forms.ToolStrip m_ctlMain;
        protected System.Windows.Forms.ToolStripButton m_cmdNew;
        protected System.Windows.Forms.ToolStripButton m_cmdSave;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        protected System.Windows.Forms.ToolStripButton m_cmdDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected System.Windows.Forms.ToolStripButton m_cmdStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        protected System.Windows.Forms.ToolStripLabel m_lblDeviceTitle;
        protected System.Windows.Forms.ToolStripButton m_cmdDeviceStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        protected System.Windows.Forms.ToolStripButton m_cmdPrintPriview;
        protected System.Windows.Forms.ToolStripButton m_cmdPrint;
        protected System.Windows.Forms.ToolStripDropDownButton m_cmdDevice;
    }
}
