/*
 * Hosts the post-anesthesia recovery record screen. It is a docking form whose toolbar picks a bed
 * and starts or stops collection, and which creates, saves and deletes recovery records through
 * service proxies made by clsServiceProxyFactory. m_mthCreateViews builds the info view before
 * Load shows it in the dock panel and fills the bed menu. m_mthRefreshRecord rebuilds the
 * explorer's record tree: selecting a dated node loads that record into m_objRecord, while
 * selecting the root starts a blank one. m_objRecord and m_blnStarted are the shared state: Save
 * and Delete need a current patient and record, and m_mthStart creates the record that later saves
 * update.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.Control.Docking;
using jalmeDor.Ana.Dict.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{

    /// <summary>
    /// Adds recovery-specific behaviour to frmAutoRecord by overriding its record, view, docking,
    /// save, delete and start/stop hooks.
    /// </summary>
    public class frmPalinesthesia : frmAutoRecord
    {
        /// <summary>
        /// Created in m_mthCreateViews, not in the constructor; Load and
        /// GetContentFromPersistString both use it, so it is null until that override has run.
        /// </summary>
        protected frmPalinesthesiaInfo m_frmInfo;

        public frmPalinesthesia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the info view as a dock document and activates it after the captions are set so it
        /// ends up with focus, then fills the bed drop-down. The bed caption reads as unset until a
        /// bed menu item is clicked.
        /// </summary>
        private void frmPalinesthesia_Load(object sender, EventArgs e)
        {
            this.m_frmInfo.Show(this.m_ctlDockPanel);
            this.m_frmMrExplorer.Text = "术后复苏记录管理器";
            this.m_cmdDevice.Text = "病床：未设置";
            this.m_frmInfo.Activate();
            this.m_frmInfo.Focus();

            m_mthInitBed();
        }

        /// <summary>
        /// Rebuilds the bed drop-down from scratch: old items are cleared first so repeated calls
        /// do not duplicate entries, and each item carries its clsPACUBed in Tag for
        /// BedMenuItem_Click to read back.
        /// </summary>
        private void m_mthInitBed()
        {
            this.m_cmdDevice.DropDownItems.Clear();
            clsPACUBed[] objBeds = null;
            Inf_clsPACUBedQuerySvc bedSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACUBedQuerySvc>();
            bedSvc.m_lngGetAllBedInfo(out objBeds, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            ToolStripMenuItem objMenu = null;
            foreach (clsPACUBed objbed in objBeds)
            {
                objMenu = new ToolStripMenuItem();
                objMenu.Text = objbed.m_strBedName;
                objMenu.Tag = objbed;
                objMenu.Click += BedMenuItem_Click;
                this.m_cmdDevice.DropDownItems.Add(objMenu);
            }
        }

        /// <summary>
        /// Shows the chosen bed in the button text, keeps it in Tag, and points the monitor view at
        /// the IP of any device whose type ID equals the literal below. When several devices match,
        /// the last one in the list wins; a bed with no device list leaves the monitor IP as it
        /// was.
        /// </summary>
        private void m_mthSetBed(clsPACUBed objBed)
        {
            this.m_cmdDevice.Text = "病床：" + objBed.m_strBedName;
            this.m_cmdDevice.Tag = objBed;
            if (objBed.m_lstDevice != null)
            {
                foreach (clsDevice objDevice in objBed.m_lstDevice)
                {
                    if (objDevice.m_strTypeID == "0001")
                    {
                        this.m_frmMonitor.m_strMonitorIP = objDevice.m_strIP;
                    }
                }
            }
        }

        /// <summary>
        /// Menu items whose Tag holds no clsPACUBed are ignored.
        /// </summary>
        private void BedMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem objMenu = sender as ToolStripMenuItem;
            clsPACUBed objBed = objMenu.Tag as clsPACUBed;
            if (objBed != null)
            {
                m_mthSetBed(objBed);
            }
        }

        /// <summary>
        /// Rebuilds the explorer tree as one root node with a child per record from the service,
        /// each labelled by its open date and carrying the record in Tag, then reselects the
        /// current record. With no patient, or a null list from the service, the root is sent with
        /// no children.
        /// </summary>
        protected override void m_mthRefreshRecord(object sender, EventArgs e)
        {
            ICollection<TreeNode> colNodes = new List<TreeNode>();
            TreeNode objNodeRoot = new TreeNode("记录日期");
            colNodes.Add(objNodeRoot);
            TreeNode objDateNode = null;
            if (this.m_objCurrentPatient != null)
            {
                List<clsRecordContentBase> lstRecords = null;
                Inf_clsPACURecordQuerySvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACURecordQuerySvc>();
                objSvc.m_lngGetRecordTimeListByPatientID(m_objCurrentPatient.m_strPatientID, out lstRecords, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lstRecords != null)
                {
                    foreach (clsRecordContentBase objRecord in lstRecords)
                    {
                        objDateNode = new TreeNode(objRecord.m_dtmOpenDate.ToString());
                        objDateNode.Tag = objRecord;
                        objDateNode.ImageIndex = 1;
                        objNodeRoot.Nodes.Add(objDateNode);
                    }
                }
            }
            this.m_frmMrExplorer.m_mthSetTreeNodes(colNodes);
            // Matching compares the text of the creation dates, so two records created within the
            // same second look equal, since default DateTime formatting drops fractions. The loop
            // does not stop at a match, so the last equal node stays selected.
            foreach (TreeNode item in this.m_frmMrExplorer.RootNode.Nodes)
            {
                clsRecordContentBase objRecordTemp = item.Tag as clsRecordContentBase;
                if (this.m_objRecord != null && objRecordTemp != null
                    && objRecordTemp.m_dtmCreateDate.ToString() == m_objRecord.m_dtmCreateDate.ToString())
                {
                    this.m_frmMrExplorer.SelectedNode = item;
                }
            }
            // Falls back to the first child when nothing matched, for example after New cleared
            // m_objRecord or after the current record was deleted.
            if (this.m_frmMrExplorer.SelectedNode == null && this.m_frmMrExplorer.RootNode.Nodes.Count > 0)
            {
                this.m_frmMrExplorer.SelectedNode = this.m_frmMrExplorer.RootNode.Nodes[0];
            }
        }

        /// <summary>
        /// Maps each type name stored in the saved layout XML back to the existing view instance; a
        /// name not listed here returns null, so that panel is not restored.
        /// </summary>
        protected override IDockContent GetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(jalmeDor.Ana.Opr.Doctor.Gui.frmMonitor).ToString()) return m_frmMonitor;
            else if (persistString == typeof(jalmeDor.Ana.Opr.Doctor.Gui.frmPalinesthesiaInfo).ToString()) return m_frmInfo;
            else if (persistString == typeof(jalmeDor.Ana.Opr.Doctor.Gui.frmTrendGraph).ToString()) return m_frmGraph;
            else if (persistString == typeof(jalmeDor.Ana.Opr.Doctor.Gui.frmProperty).ToString()) return m_frmProperty;
            else if (persistString == typeof(jalmeDor.Ana.Opr.Doctor.Gui.frmParamSelection).ToString()) return m_frmParamSelection;
            else if (persistString == typeof(jalmeDor.Ana.Opr.Doctor.Gui.frmEvent).ToString()) return m_frmEvent;
            else if (persistString == typeof(jalmeDor.Ana.Base.Common.Gui.frmMedicalRecordExplorer).ToString()) return m_frmMrExplorer;
            else if (persistString == typeof(jalmeDor.Ana.Opr.Doctor.Gui.frmParameterInput).ToString()) return m_frmParamInput;
            else if (persistString == typeof(jalmeDor.Ana.Opr.Doctor.Gui.frmContinuous).ToString()) return m_frmContinuous;
            else if (persistString == typeof(jalmeDor.Ana.Opr.Doctor.Gui.frmSingle).ToString()) return m_frmSingle;
            else if (persistString == typeof(jalmeDor.Ana.Opr.Doctor.Gui.frmLiquid).ToString()) return m_frmLiquid;
            else return null;
        }

        /// <summary>
        /// Base views are created first, then the recovery info view.
        /// </summary>
        protected override void m_mthCreateViews()
        {
            base.m_mthCreateViews();
            this.m_frmInfo = new frmPalinesthesiaInfo();
        }

        /// <summary>
        /// The root node, recognised by its caption text, starts a blank record via New. For a
        /// dated node, m_objRecord is cleared before the fetch. If the service then returns zero or
        /// less, or no record, the form is left without a current record and Save and Delete do
        /// nothing.
        /// </summary>
        protected override void m_mthRecordSelected(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Text == "记录日期")
            {
                New();
            }
            else
            {
                clsRecordContentBase objRecord = e.Node.Tag as clsRecordContentBase;
                if (objRecord != null)
                {
                    m_objRecord = null;
                    Inf_clsPACURecordQuerySvc svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACURecordQuerySvc>();
                    long lngRes = svc.m_lngGetRecordContentByPatientID(m_objCurrentPatient.m_strPatientID, objRecord.m_dtmCreateDate, out m_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (lngRes > 0 && m_objRecord != null)
                    {
                        m_mthSetContentToGUI();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the same file name that SaveDockingPosition writes beside the executable; if the
        /// file is absent, the designer layout stays.
        /// </summary>
        protected override void m_mthLoadDockingConfig()
        {
            string strPath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "PalinesthesiaDockPanel.config");

            if (File.Exists(strPath)) this.m_ctlDockPanel.LoadFromXml(strPath, m_deserializeDockContent);
        }

        /// <summary>
        /// After a successful delete the tree is rebuilt and the root node selected; a result of
        /// zero or less leaves the tree and record as they were.
        /// </summary>
        public override void Delete()
        {
            if (this.m_objCurrentPatient != null && this.m_objRecord != null)
            {
                Inf_clsPACURecordModifySvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACURecordModifySvc>();
                long lngRes = objSvc.m_lngDeleteRecord(m_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0)
                {
                    this.m_mthRefreshRecord(null, null);
                    if (this.m_frmMrExplorer.RootNode != null)
                    {
                        this.m_frmMrExplorer.SelectedNode = this.m_frmMrExplorer.RootNode;
                    }
                }
            }
        }

        /// <summary>
        /// Returns to the not-collecting state with no current record; the start image here is read
        /// from frmAutoRecord's resources, not from this form's.
        /// </summary>
        public override void New()
        {
            m_objRecord = null;
            this.m_mthClearAllInfo();
            this.m_blnStarted = false;
            this.m_cmdStart.Text = "开始采集";
            this.m_cmdStart.Image = (Image)new System.ComponentModel.ComponentResourceManager(typeof(frmAutoRecord)).GetObject("m_cmdStart.Image");
        }

        /// <summary>
        /// Each document view that implements IDocumentView copies its fields into m_objRecord by
        /// ref, in dock panel order. Later views can therefore overwrite what earlier ones wrote,
        /// or replace the object, before it is sent to the modify service.
        /// </summary>
        public override void Save()
        {
            if (this.m_objCurrentPatient == null || this.m_objRecord == null) return;
            foreach (IDockContent content in this.m_ctlDockPanel.Documents)
            {
                if (content is IDocumentView)
                {
                    IDocumentView doc = (IDocumentView)content;
                    doc.m_mthGetContent(ref m_objRecord);
                }
            }

            Inf_clsPACURecordModifySvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACURecordModifySvc>();
            objSvc.m_lngModifyRecord(m_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }

        /// <summary>
        /// Writes the current layout to the file that m_mthLoadDockingConfig reads.
        /// </summary>
        public override void SaveDockingPosition()
        {
            string strPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "PalinesthesiaDockPanel.config");
            this.m_ctlDockPanel.SaveAsXml(strPath);
        }

        /// <summary>
        /// Acts only when not already started and only with a patient selected. The button switches
        /// to its stop caption and image, each IOperatingView document starts its live display, and
        /// only then is a new record created.
        /// </summary>
        public override void m_mthStart()
        {
            //如果每没开始采集开始采集
            if (this.m_blnStarted) return;

            if (m_objCurrentPatient == null)
            {
                clsMessageBox.Show("请先选择病人再开始记录");
                return;
            }
            this.m_blnStarted = true;
            this.m_cmdStart.Text = "停止采集";
            this.m_cmdStart.Image = (Image)new System.ComponentModel.ComponentResourceManager(typeof(frmPalinesthesia)).GetObject("m_cmdStop.Image");
            m_cmdStart.Tag = 1;
            //启动患者参数实时值显示
            foreach (IDockContent content in this.m_ctlDockPanel.Documents)
            {
                if (content is IOperatingView)
                {
                    IOperatingView doc = (IOperatingView)content;
                    doc.m_mthStart();
                }
            }
            m_blnCreateRecord();
        }

        /// <summary>
        /// Builds a clsPACURecord from the current patient and the logged-in employee and adds it
        /// through the modify service. Create and open dates share one timestamp, so after the
        /// refresh the new node, labelled by open date, is matched by its create date and selected.
        /// Returns false without a patient or when the service returns zero or less.
        /// </summary>
        private bool m_blnCreateRecord()
        {
            if (m_objCurrentPatient == null)
            {
                return false;
            }
            m_objRecord = new clsPACURecord();
            DateTime dtmNow = clsSystemTime.m_dtmNow;
            //点击开始时，创建一条恢复记录
            m_objRecord.m_dtmCreateDate = dtmNow;
            m_objRecord.m_dtmOpenDate = dtmNow;
            m_objRecord.m_dtmInPatientDate = this.m_objCurrentPatient.m_datInPatientDate;
            m_objRecord.m_strInPatientID = this.m_objCurrentPatient.m_strInPatientID;
            m_objRecord.m_strPatientID = this.m_objCurrentPatient.m_strPatientID;
            m_objRecord.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            Inf_clsPACURecordModifySvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACURecordModifySvc>();
            long lngRes = objSvc.m_lngAddNewRecord(m_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes > 0)
            {
                this.m_mthRefreshRecord(null, null);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only resets the flag and sets the button to its resume caption and start image; calling
        /// it when not started does nothing.
        /// </summary>
        public override void m_mthStop()
        {

            if (this.m_blnStarted)
            {
                this.m_blnStarted = false;
                this.m_cmdStart.Text = "恢复";
                this.m_cmdStart.Image = (Image)new System.ComponentModel.ComponentResourceManager(typeof(frmPalinesthesia)).GetObject("m_cmdStart.Image");
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer components are added, hence the null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPalinesthesia));
            this.m_ctlDockPanel = new jalmeDor.Ana.Control.Docking.DockPanel();
            this.m_ctlMain = new System.Windows.Forms.ToolStrip();
            this.m_cmdNew = new System.Windows.Forms.ToolStripButton();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdBed = new System.Windows.Forms.ToolStripSplitButton();
            this.m_cmdStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_lblDeviceTitle = new System.Windows.Forms.ToolStripLabel();
            this.m_cmdDeviceStatus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdPrintPriview = new System.Windows.Forms.ToolStripButton();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.m_pnlNewBase.SuspendLayout();
            this.m_ctlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_pnlNewBase.Location = new System.Drawing.Point(0, 26);
            this.m_pnlNewBase.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_pnlNewBase.Size = new System.Drawing.Size(924, 26);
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
            this.m_ctlDockPanel.DocumentStyle = DocumentStyle.DockingSdi;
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
            this.m_cmdBed,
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
            // m_cmdBed
            // 
            this.m_cmdBed.ForeColor = System.Drawing.Color.Blue;
            this.m_cmdBed.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdBed.Image")));
            this.m_cmdBed.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdBed.Name = "m_cmdBed";
            this.m_cmdBed.Size = new System.Drawing.Size(116, 23);
            this.m_cmdBed.Text = "病床：未设置";
            // 
            // m_cmdStart
            // 
            this.m_cmdStart.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdStart.Image")));
            this.m_cmdStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdStart.Name = "m_cmdStart";
            this.m_cmdStart.Size = new System.Drawing.Size(56, 23);
            this.m_cmdStart.Text = "开始";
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
            // frmPalinesthesia
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(924, 550);
            this.Controls.Add(this.m_ctlMain);
            this.Controls.Add(this.m_ctlDockPanel);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmPalinesthesia";
            this.ShowHint = jalmeDor.Ana.Control.Docking.DockState.Document;
            this.Text = "术后复苏";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPalinesthesia_FormClosing);
            this.Load += new System.EventHandler(this.frmPalinesthesia_Load);
            this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
            this.Controls.SetChildIndex(this.m_ctlDockPanel, 0);
            this.Controls.SetChildIndex(this.m_ctlMain, 0);
            this.m_pnlNewBase.ResumeLayout(false);
            this.m_ctlMain.ResumeLayout(false);
            this.m_ctlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStrip m_ctlMain;
        private ToolStripButton m_cmdNew;
        private ToolStripButton m_cmdSave;
        private ToolStripButton m_cmdDelete;
        private ToolStripButton m_cmdPrintPriview;
        private ToolStripButton m_cmdPrint;
        private ToolStripSplitButton m_cmdBed;
        /// <summary>
        /// Its caption and image switch between start and stop states in New, m_mthStart and
        /// m_mthStop, and m_mthStart also sets its Tag to 1.
        /// </summary>
        private ToolStripButton m_cmdStart;
        private ToolStripLabel m_lblDeviceTitle;
        private ToolStripButton m_cmdDeviceStatus;
        private ToolStripButton toolStripButton1;
        /// <summary>
        /// Hosts every view; Save and m_mthStart walk its Documents, and its layout round-trips
        /// through the config XML file.
        /// </summary>
        private jalmeDor.Ana.Control.Docking.DockPanel m_ctlDockPanel;
        private System.ComponentModel.IContainer components = null;
    }
}
