/*
 * Hosts a set of docking child windows for one record and routes the toolbar to overridable file
 * operations. Load creates every window through m_mthCreateViews, wires their events, runs the
 * docking-config hook and then shows the graph, the explorer and the monitor in the dock panel.
 * The record in m_objRecord is shared by all document views: m_mthGetContent collects it from them
 * before Save, and m_mthSetContentToGUI pushes it back to them. Many base members are empty or
 * throw, so a derived form supplies the real behaviour.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Common.Gui;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmAutoRecord : frmViewBase, IPrintable, IFile, IDocking, IOperatingView
    {
        /// <summary>
        /// Held through the IMonitorView interface, but Load casts it to DockContent to show it, so
        /// any override of m_mthCreateViews must assign an object of a DockContent type or that
        /// cast throws.
        /// </summary>
        protected IMonitorView m_frmMonitor;
        protected frmTrendGraph m_frmGraph;
        protected frmProperty m_frmProperty;
        protected frmParamSelection m_frmParamSelection;
        protected frmEvent m_frmEvent;
        protected frmMedicalRecordExplorer m_frmMrExplorer;
        protected frmParameterInput m_frmParamInput;
        protected frmContinuous m_frmContinuous;
        protected frmSingle m_frmSingle;
        protected frmLiquid m_frmLiquid;

        /// <summary>
        /// In this class only New and m_mthStop write this flag, and both set it to false, each
        /// also changing the start button's label.
        /// </summary>
        protected bool m_blnStarted = false;
        /// <summary>
        /// Null means there is nothing to save, and Save returns early in that case; it is passed
        /// by ref to each view, so a view may replace the instance.
        /// </summary>
        protected clsRecordContentBase m_objRecord = null;
        /// <summary>
        /// Wraps GetContentFromPersistString and is built on load before any view exists, ready for
        /// restoring a saved layout.
        /// </summary>
        protected Control.Docking.DeserializeDockContent m_deserializeDockContent;
        public frmAutoRecord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the views must exist before the Show calls, so an override of
        /// m_mthCreateViews that leaves m_frmGraph or m_frmMrExplorer null makes Load fail. The
        /// explorer starts auto-hidden on the right, and the graph and the monitor use their
        /// default placement.
        /// </summary>
        private void frmAutoRecord_Load(object sender, EventArgs e)
        {
            m_deserializeDockContent = new Control.Docking.DeserializeDockContent(GetContentFromPersistString);
            m_mthCreateViews();
            m_mthLoadDockingConfig();
            m_frmGraph.Show(m_ctlDockPanel);
            m_frmMrExplorer.Show(m_ctlDockPanel, Control.Docking.DockState.DockRightAutoHide);
            ((Control.Docking.DockContent)m_frmMonitor).Show(m_ctlDockPanel);
        }

        /// <summary>
        /// The base maps no persist string to a window and returns null for every one, so a derived
        /// form must supply the mapping.
        /// </summary>
        protected virtual Control.Docking.IDockContent GetContentFromPersistString(string persistString)
        {
            return null;
        }


        protected virtual void m_mthLoadDockingConfig()
        {
        }

        /// <summary>
        /// Creates all ten windows up front. The four graph buttons open the matching docked forms,
        /// and the explorer's selection and refresh go to virtual hooks that are empty here.
        /// </summary>
        protected virtual void m_mthCreateViews()
        {
            m_frmMonitor = new frmMonitor();
            m_frmGraph = new frmTrendGraph();
            m_frmProperty = new frmProperty();
            m_frmParamSelection = new frmParamSelection();
            m_frmMrExplorer = new frmMedicalRecordExplorer();
            m_frmParamInput = new frmParameterInput();
            m_frmEvent = new frmEvent();
            m_frmSingle = new frmSingle();
            m_frmLiquid = new frmLiquid();
            m_frmContinuous = new frmContinuous();
            m_frmGraph.EventButtonClicked += new EventHandler(m_mthShowEventForm);
            m_frmGraph.SingleClicked += new EventHandler(m_mthShowSingleForm);
            m_frmGraph.LiquidClicked += new EventHandler(m_mthShowLiquidForm);
            m_frmGraph.ContinuousClicked += new EventHandler(m_mthShowContinuousForm);
            m_frmMrExplorer.NodeSelected += new EventHandler<TreeViewEventArgs>(m_mthRecordSelected);
            m_frmMrExplorer.RefreshButtonClick += new EventHandler(m_mthRefreshRecord);
        }

        protected virtual void m_mthRefreshRecord(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After the base stores the patient, the refresh hook runs with null sender and args, so
        /// overrides must accept null arguments.
        /// </summary>
        protected override void m_mthSetPatientFormInfo(jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO p_objSelectedPatient)
        {
            base.m_mthSetPatientFormInfo(p_objSelectedPatient);
            m_mthRefreshRecord(null, null);
        }

        protected virtual void m_mthRecordSelected(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Only entries in Documents that implement IDocumentView receive the record; any other
        /// dock content is skipped.
        /// </summary>
        protected virtual void m_mthSetContentToGUI()
        {
            foreach (var ctl in this.m_ctlDockPanel.Documents)
            {
                if (ctl is IDocumentView)
                {
                    IDocumentView view = (IDocumentView)ctl;
                    view.RecordDocument = m_objRecord;
                }
            }
        }

        #region Show Forms
        /// <summary>
        /// Recreates the form if its field is null. If it is already activated, focus moves to the
        /// patient info and it is not shown again; otherwise it opens at its own ShowHint. The
        /// three methods below follow the same pattern.
        /// </summary>
        private void m_mthShowEventForm(object sender, EventArgs e)
        {
            if (m_frmEvent == null)
            {
                m_frmEvent = new frmEvent();
            }
            if (m_frmEvent.IsActivated)
            {
                this.m_ctlPatientInfo.Focus();
                return;
            }

            m_frmEvent.Show(this.m_ctlDockPanel, m_frmEvent.ShowHint);
        }

        private void m_mthShowContinuousForm(object sender, EventArgs e)
        {
            if (m_frmContinuous == null)
            {
                m_frmContinuous = new frmContinuous();
            }
            if (m_frmContinuous.IsActivated)
            {
                this.m_ctlPatientInfo.Focus();
                return;
            }

            m_frmContinuous.Show(this.m_ctlDockPanel, m_frmContinuous.ShowHint);
        }
        private void m_mthShowSingleForm(object sender, EventArgs e)
        {
            if (m_frmSingle == null)
            {
                m_frmSingle = new frmSingle();
            }
            if (m_frmSingle.IsActivated)
            {
                this.m_ctlPatientInfo.Focus();
                return;
            }

            m_frmSingle.Show(this.m_ctlDockPanel, m_frmSingle.ShowHint);
        }
        private void m_mthShowLiquidForm(object sender, EventArgs e)
        {
            if (m_frmLiquid == null)
            {
                m_frmLiquid = new frmLiquid();
            }
            if (m_frmLiquid.IsActivated)
            {
                this.m_ctlPatientInfo.Focus();
                return;
            }

            m_frmLiquid.Show(this.m_ctlDockPanel, m_frmLiquid.ShowHint);
        }
        #endregion

        #region IFile 成员

        /// <summary>
        /// The print button calls this, so clicking it on the base form raises an exception unless
        /// a derived form overrides the method.
        /// </summary>
        public virtual void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void PrintPrivew()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void Copy()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void Cut()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Empty in the base, so the delete button has no effect until it is overridden.
        /// </summary>
        public virtual void Delete()
        {
        }

        /// <summary>
        /// Clears each document view; tool windows that are not in Documents keep their content.
        /// </summary>
        protected override void m_mthClearAllInfo()
        {
            foreach (var ctl in this.m_ctlDockPanel.Documents)
            {
                if (ctl is IDocumentView)
                {
                    IDocumentView view = (IDocumentView)ctl;
                    view.m_mthClear();
                }
            }
        }

        /// <summary>
        /// Drops the record before clearing the views, then resets the started flag and restores
        /// the start button's initial label.
        /// </summary>
        public virtual void New()
        {
            m_objRecord = null;
            m_mthClearAllInfo();
            m_blnStarted = false;
            m_cmdStart.Text = "开始采集";
        }

        public virtual void Paste()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns silently when no patient or no record is set. Otherwise it first pulls edits
        /// from the views, then sends the record through a service proxy together with a global
        /// identifier string.
        /// </summary>
        public virtual void Save()
        {
            if (m_objCurrentPatient == null || m_objRecord == null)
            {
                return;
            }
            m_mthGetContent();
            Inf_clsPACURecordModifySvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACURecordModifySvc>();
            objSvc.m_lngModifyRecord(m_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }

        /// <summary>
        /// Views are visited in Documents order and each one gets the same ref, so a later view
        /// sees, and can overwrite, what an earlier one wrote.
        /// </summary>
        protected virtual void m_mthGetContent()
        {
            foreach (var ctl in this.m_ctlDockPanel.Documents)
            {
                if (ctl is IDocumentView)
                {
                    IDocumentView view = (IDocumentView)ctl;
                    view.m_mthGetContent(ref m_objRecord);
                }
            }
        }



        #endregion

        #region FormOperation

        public virtual void SaveDockingPosition()
        {
        }

        /// <summary>
        /// Only saves the docking layout, which does nothing in the base; closing is never
        /// cancelled here.
        /// </summary>
        protected void frmPalinesthesia_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveDockingPosition();
        }
        #endregion

        #region Docking
        public event OperationEventHandler<OperationEventArgs> OperationChanged;

        /// <summary>
        /// Wraps the operation in event args and raises OperationChanged; nothing happens when
        /// there are no subscribers.
        /// </summary>
        public virtual void m_mthSetOperation(clsOperation objOperation)
        {
            if (OperationChanged != null)
            {
                OperationEventArgs e = new OperationEventArgs(objOperation);
                OperationChanged(this, e);
            }
        }
        #endregion

        #region 手术登记交互
        public virtual void m_mthStart()
        {
        }

        /// <summary>
        /// Acts only while started: it clears the flag and switches the button to the resume label,
        /// so a second call does nothing.
        /// </summary>
        public virtual void m_mthStop()
        {
            if (m_blnStarted == true)
            {
                m_blnStarted = false;
                m_cmdStart.Text = "恢复采集";
            }
        }

        /// <summary>
        /// Empty in the base, so the start button does nothing and m_mthStart is not called from
        /// here.
        /// </summary>
        protected void m_cmdStart_Click(object sender, EventArgs e)
        {

        }

        protected void m_cmdDelete_Click(object sender, EventArgs e)
        {
            this.Delete();
        }

        protected void m_cmdSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        protected void m_cmdNew_Click(object sender, EventArgs e)
        {
            New();
        }

        protected void m_cmdPrint_Click(object sender, EventArgs e)
        {
            this.Print();
        }

        protected void m_cmdPrintPriview_Click(object sender, EventArgs e)
        {
            this.PrintPrivew();
        }
        #endregion

   
       
    }
}
