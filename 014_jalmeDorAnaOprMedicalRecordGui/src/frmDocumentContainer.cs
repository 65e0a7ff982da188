/*
 * Hosts the anesthesia medical-record screen: a docking panel holding an explorer tree and a
 * document editor, with toolbar buttons routed through the IPrintable, IFile and IDocking members.
 * Selecting a patient clears the editor and rebuilds the tree of admission dates, each holding the
 * record heads that share that admission date, then loads the first admission's contents into the
 * editor. Choosing a date node reloads the editor for that admission; choosing a record node
 * fetches the full record and opens its editor, rebuilding the tree when that returns OK. Dock
 * layout is read from a config file beside the executable on load and written back by
 * SaveDockingPosition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Control.Common;
using jalmeDor.Ana.Control.Docking;
using jalmeDor.Ana.Control.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using DataWindow;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    public partial class frmDocumentContainer : frmViewBase,IPrintable,IFile,IDocking
    {
        /// <summary>
        /// Passed to LoadFromXml so each persisted content string maps back to one of the two
        /// existing forms; it is built after InitializeComponent.
        /// </summary>
        private DeserializeDockContent m_deserializeDockContent;
        /// <summary>
        /// The explorer and editor are created once with the form and reused across patients;
        /// GetContentFromPersistString hands back these same instances.
        /// </summary>
        frmMedicalRecordExplorer m_frmExplorer = new frmMedicalRecordExplorer();
        frmDocumentEditor m_frmDocumentEditor = new frmDocumentEditor();

        clsRecordManager m_objRecordManager = new clsRecordManager();
        /// <summary>
        /// Contents of the admission currently shown, replaced on each call to m_mthGetRecord.
        /// </summary>
        ICollection<clsRecordContentBase> m_lstRecord;
        /// <summary>
        /// Passed as an int to m_mthCreateRecord when New is invoked.
        /// </summary>
        enmRecordTrackType m_enmDefaultType = enmRecordTrackType.Paper;
        /// <summary>
        /// When true, SaveDockingPosition writes the layout file; when false, it deletes any
        /// existing one.
        /// </summary>
        bool m_bSaveLayout = true;
        public frmDocumentContainer()
        {
            InitializeComponent();
            m_deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);
        }
        private void m_ctlAreaPatientSelection_PatientSelected(object sender, PatientSelectedEventArgs e)
        {
            m_mthPatientSeleced(e.m_objSeledctedPatient);
        }
        /// <summary>
        /// The editor is cleared before the refresh, so if the new patient has no admissions the
        /// previous patient's content does not stay on screen.
        /// </summary>
        protected void m_mthPatientSeleced(clsGlobalPatientBaseInfo_VO p_objPatient)
        {
            m_objCurrentPatient = p_objPatient;         
            m_frmDocumentEditor.m_mthClear();
            m_mthRefreshRecord();
        }
        private void m_mthRefreshRecord()
        {
            // With no patient the method returns before touching the explorer, leaving its old
            // tree in place.
            if (m_objCurrentPatient == null) return;
            List<DateTime> InPatientRecord = clsAnePatientManager.m_lstGetInPatientRecord(m_objCurrentPatient.m_strPatientID);
            ICollection<TreeNode> lstNodes = new List<TreeNode>();
            // The root node is always added, so the explorer receives at least one node even with
            // no admissions.
            TreeNode tRecordDate = new TreeNode("入院日期");
            lstNodes.Add(tRecordDate);
            if (InPatientRecord != null)
            {
                // Record heads are fetched once per refresh and attached to an admission only by
                // exact DateTime equality; a head matching no admission date is not shown.
                ICollection<clsRecordContentBase> lstRecord = m_objRecordManager.m_lstGetRecordHead(m_objCurrentPatient.m_strPatientID);
                if (lstRecord != null)
                {
                    TreeNode tDate = null;
                    TreeNode tRecord = null;
                    foreach (DateTime dtmInpatient in InPatientRecord)
                    {
                        tDate = new TreeNode(dtmInpatient.ToString("yyyy-MM-dd HH:mm:ss"));
                        // NodeSelected dispatches on the Tag type: a DateTime loads that
                        // admission, a clsRecordContentBase opens the record.
                        tDate.Tag = dtmInpatient;
                        tRecordDate.Nodes.Add(tDate);
                        tDate.ImageIndex = 2;
                        foreach (clsRecordContentBase objContent in lstRecord)
                        {
                            if (objContent.m_dtmInPatientDate == dtmInpatient)
                            {
                                tRecord = new TreeNode(objContent.m_strRecordName );
                                tRecord.Tag = objContent;
                                tRecord.ImageIndex = 1;
                                tDate.Nodes.Add(tRecord);
                            }
                        }

                    }
                }
                // For admissions [A, B] as returned, A is loaded into the editor automatically.
                if (InPatientRecord.Count > 0)
                { 
                    m_mthGetRecord(InPatientRecord[0]);

                }
                
            }
            
            m_frmExplorer.m_mthSetTreeNodes(lstNodes);
        }

        private void frmDocumentContainer_Load(object sender, EventArgs e)
        {
            // Without the file, the panes fall back to the placement given by the Show calls
            // below.
            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "AnaMRDockPanel.config");
            if (File.Exists(configFile))
                m_ctlDockPanel.LoadFromXml(configFile, m_deserializeDockContent);

            // The refresh button and the editor's AfterRecordEdited both go to ExplorerRefresh,
            // which rebuilds the tree and reloads the first admission.
            m_frmExplorer.NodeSelected += new EventHandler<TreeViewEventArgs>(NodeSelected);
            m_frmExplorer.RefreshButtonClick += new EventHandler(ExplorerRefresh);
            ((DockContent)m_frmExplorer).Show(m_ctlDockPanel, DockState.DockRight);

            m_frmDocumentEditor.Show(m_ctlDockPanel, DockState.Document);

            // The manager is set before the menu is built, so the editor and this form share one
            // clsRecordManager instance.
            m_frmDocumentEditor.m_ObjManager = m_objRecordManager;
            m_frmDocumentEditor.m_mthBuildMenu(m_objRecordManager.m_lstBuildCreateMenu());
            m_frmDocumentEditor.AfterRecordEdited += new EventHandler(ExplorerRefresh);
        }
        private IDockContent GetContentFromPersistString(string persistString)
        {
            // Matches on full type names; any other string yields null.
            if (persistString == typeof(jalmeDor.Ana.Base.Common.Gui.frmMedicalRecordExplorer).ToString())
                return m_frmExplorer;
            else if (persistString == typeof(frmDocumentEditor).ToString())
                return m_frmDocumentEditor;
            else
                return null;
        }
        private void ExplorerRefresh(object sender, EventArgs e)
        {
            m_mthRefreshRecord();
        }
        private void m_mthGetRecord(DateTime p_dtmInPatient)
        {
            // If the new fetch returns null the method stops, and the editor keeps whatever it
            // last received.
            if (m_lstRecord != null)
            {
                m_lstRecord.Clear();
            }
            m_lstRecord = m_objRecordManager.m_lstGetRecordContent(base .m_ObjCurrentPatient.m_strPatientID,p_dtmInPatient);
            if (m_lstRecord == null) return;
            // Each content is translated to track info in enumeration order, one entry per record.
            List<clsRecordTrackInfo> lstTrackInfo = new List<clsRecordTrackInfo>(m_lstRecord.Count);
            foreach (var item in m_lstRecord)
            {
                lstTrackInfo.Add(m_objRecordManager.m_objTranslateInfo(item));
            }
            m_frmDocumentEditor.m_mthSetContent(lstTrackInfo);
 
        }
        private void m_mthOpenRecordEditor(clsRecordContentBase p_objContent)
        { 
            // The tree is rebuilt only when the editor dialog returns OK.
            if(m_objRecordManager.m_mthOpenEditor(p_objContent)==DialogResult.OK)
            {
                m_mthRefreshRecord();
            }
        }
        private void NodeSelected(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is DateTime)
            {
                m_mthGetRecord((DateTime)e.Node.Tag);
            }
            else if (e.Node.Tag is clsRecordContentBase)
            {
                clsRecordContentBase objRecord = (clsRecordContentBase)e.Node.Tag;
                // A tree node holds only a record head, so the full record is fetched again by
                // patient id, open date and track type.
                clsRecordContentBase objFull=m_objRecordManager.m_objGetRecord(objRecord.m_strPatientID,objRecord.m_dtmOpenDate,objRecord.m_enmGetTrackType());
                m_mthOpenRecordEditor(objFull);
            }
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void frmDocumentContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }
        #region IPrintable 成员

        public void Print()
        {
            // true prints directly; PrintPrivew passes false for a preview.
            m_frmDocumentEditor.m_mthPrint(true);
        }

        public void PrintPrivew()
        {
            m_frmDocumentEditor.m_mthPrint(false);
        }

        #endregion

        #region IFile 成员

        /// <summary>
        /// Copy, Cut and Save return immediately, so the Save button has no effect in this form.
        /// </summary>
        public void Copy()
        {
            return;
        }

        public void Cut()
        {
            return;
        }

        public void Delete()
        {
            // New, Delete and Paste test clsGlobalValueTool.s_objGlobalPatient, not the patient
            // stored by the selection handler.
            if (clsGlobalValueTool.s_objGlobalPatient == null)
            {
                MessageBox.Show("对不起，尚未选择病人");
                return;
            }
            m_frmDocumentEditor.m_mthDeleteRecord();
        }

        /// <summary>
        /// Beyond the patient check, Paste does nothing.
        /// </summary>
        public void Paste()
        {
            if (clsGlobalValueTool.s_objGlobalPatient == null)
            {
                MessageBox.Show("对不起，尚未选择病人");
                return;
            }
        }

        public void Save()
        {
            return;
        }

        public void New()
        {
            if (clsGlobalValueTool.s_objGlobalPatient == null)
            {
                MessageBox.Show("对不起，尚未选择病人");
                return;
            }
            m_frmDocumentEditor.m_mthCreateRecord((int)m_enmDefaultType);
        }
        #endregion



        #region IDocking 成员

        public void SaveDockingPosition()
        {
            // Same path that frmDocumentContainer_Load reads from.
            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "AnaMRDockPanel.config");
            if (m_bSaveLayout)
                m_ctlDockPanel.SaveAsXml(configFile);
            else if (File.Exists(configFile))
                File.Delete(configFile);
        }

        #endregion

        /// <summary>
        /// Each toolbar handler only forwards to the matching interface member.
        /// </summary>
        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            New();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void m_cmdPrintPriview_Click(object sender, EventArgs e)
        {
            PrintPrivew();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            this.Print();
        }

    }
}
