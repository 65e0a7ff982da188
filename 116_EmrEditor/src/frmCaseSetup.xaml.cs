/*
 * Manages, for one case ID, which paragraphs are marked for sync (setup type 0) and which are
 * required (type 1), chosen from the case's paragraph list (type 2). Each list is held in its own
 * observable collection bound to a ListView and refilled by BingList from
 * clsDesignModeEditorDomain. The add buttons copy selected case paragraphs into the sync or
 * required set, skipping ones already present, and the remove buttons send the selected entries
 * for deletion. After its store call, each handler reloads only the list it changed. The handlers
 * use the domain object that BingList creates, so the case-ID constructor must have run first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using Emr.EditorToolValueObject;
namespace Emr.Editor
{
    /// <summary>
    /// frmCaseSetup.xaml 的交互逻辑
    /// </summary>
    
    public partial class frmCaseSetup : EmrControl.WpfWinBase
    {
        /// <summary>
        /// Paragraphs of the case, loaded with setup type 2; this is the source list for both add
        /// buttons.
        /// </summary>
        private ObservableCollection<TBSrtupInfo> lstCaseList = new ObservableCollection<TBSrtupInfo>();
        /// <summary>
        /// Required paragraphs (setup type 1); btnSetRequired_Click also checks it to skip
        /// duplicates.
        /// </summary>
        private ObservableCollection<TBSrtupInfo> lstIsRequiredList = new ObservableCollection<TBSrtupInfo>();
        /// <summary>
        /// Sync paragraphs (setup type 0); btnSetSync_Click also checks it to skip duplicates.
        /// </summary>
        private ObservableCollection<TBSrtupInfo> lstIsSynList = new ObservableCollection<TBSrtupInfo>();
        /// <summary>
        /// Replaced by a new instance on each BingList call and then reused by the click handlers
        /// for their add and delete calls.
        /// </summary>
        private clsDesignModeEditorDomain objCaseSetupListDomain;
        private clsEditorDomain objEditorDomain;
        /// <summary>
        /// Case ID passed to every domain call; only the case-ID constructor sets it.
        /// </summary>
        private string m_strCaseID;
        public  frmCaseSetup()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the case ID, then loads the sync, required and case lists; the three loads are
        /// independent, but all of them must finish before any button is used.
        /// </summary>
        public frmCaseSetup(string caseId)
        {
            InitializeComponent();
            m_strCaseID = caseId;
            BingList(0);
            BingList(1);
            BingList(2);
        }
        /// <summary>
        /// Reloads one list from the store: 0 fills lstIsSynList for lsvSync, 1 fills
        /// lstIsRequiredList for lsvRequired, and 2 fills lstCaseList for lsvCase; any other value
        /// loads nothing. The fetch's result code is not checked, and a null or empty array leaves
        /// the list empty.
        /// </summary>
        private void BingList( int m_intSetupType )
        {
            clsTBSetupInfoVO[] m_Array = null;
            objCaseSetupListDomain = new clsDesignModeEditorDomain();

            long lngResault;

            if (m_intSetupType == 2)
            {
          
                lngResault = objCaseSetupListDomain.m_lngGetCaseTBSetupInfo(m_strCaseID, m_intSetupType, out m_Array);
                // The ItemsSource is detached before clearing and reassigned afterwards, so the
                // ListView rebinds to the refilled collection.
                lsvCase.ItemsSource = null;
                lstCaseList.Clear();
                if (m_Array != null && m_Array.Length > 0 )
                {
                    foreach (clsTBSetupInfoVO m_Item in m_Array )
                    {
                        // Case paragraphs carry only ID and name; RID and setup type stay unset
                        // because these rows only serve as sources for adding.
                        TBSrtupInfo tbs = new TBSrtupInfo();
                        tbs.m_strParagraphID = m_Item.m_strParagraphID;
                        tbs.m_strParagraphName = m_Item.m_strParagraphName;
                        lstCaseList.Add(tbs);
                    }
                }
                lsvCase.ItemsSource = lstCaseList;
            }
            if (m_intSetupType == 0)
            {
                m_Array = null;
                lngResault = objCaseSetupListDomain.m_lngGetCaseTBSetupInfo(m_strCaseID, m_intSetupType, out m_Array);
                lsvSync.ItemsSource = null;
                lstIsSynList.Clear();
                if (m_Array != null && m_Array.Length > 0  )
                {
                    foreach (clsTBSetupInfoVO  m_Item in m_Array )
                    {
                        // Sync rows keep their RID so that btnSyncRemove_Click can send it back
                        // for deletion.
                        TBSrtupInfo tbs = new TBSrtupInfo();
                        tbs.m_strRID = m_Item.m_strRID;
                        tbs.m_strParagraphID = m_Item.m_strParagraphID;
                        tbs.m_strParagraphName = m_Item.m_strParagraphName;
                        tbs.m_intSetupType = m_Item.m_intSetupType;
                        lstIsSynList.Add(tbs);
                    }
                }
                lsvSync.ItemsSource = lstIsSynList;
            }
            if (m_intSetupType == 1)
            {
                m_Array = null;
                lngResault = objCaseSetupListDomain.m_lngGetCaseTBSetupInfo(m_strCaseID, m_intSetupType, out m_Array);
                lsvRequired.ItemsSource = null;
                lstIsRequiredList.Clear();
                if (m_Array != null && m_Array.Length > 0 )
                {
                    foreach (clsTBSetupInfoVO  m_Item in m_Array )
                    {
                        TBSrtupInfo tbs = new TBSrtupInfo();
                        tbs.m_strRID = m_Item.m_strRID;
                        tbs.m_strParagraphID = m_Item.m_strParagraphID;
                        tbs.m_strParagraphName = m_Item.m_strParagraphName;
                        tbs.m_intSetupType = m_Item.m_intSetupType;
                        lstIsRequiredList.Add(tbs);
                    }
                }
                lsvRequired.ItemsSource = lstIsRequiredList;
            }
        }

        /// <summary>
        /// Adds each selected case paragraph to the sync set unless its paragraph ID is already in
        /// lstIsSynList. Example: selecting A and B while B is already synced sends only A. If
        /// every selected ID is already present, an empty array is still passed to the add call.
        /// </summary>
        private void btnSetSync_Click(object sender, RoutedEventArgs e)
        {
            if (lsvCase.SelectedItems.Count > 0)
            {
                long lngSave;
                List<clsTBSetupInfoVO> m_Array = new List<clsTBSetupInfoVO>();

                foreach (TBSrtupInfo m_Item in lsvCase.SelectedItems)
                {
                    clsTBSetupInfoVO m_Value = new clsTBSetupInfoVO();
                    bool bolIsSave = true;
                    // Linear scan by paragraph ID, so the cost grows with the selection size times
                    // the list size.
                    for (int i = 0; i < lstIsSynList.Count; i++)
                    {
                        if (m_Item.m_strParagraphID == lstIsSynList[i].m_strParagraphID)
                        {
                            bolIsSave = false;
                            break;
                        }
                    }
                    if (bolIsSave==true )
                    {
                        m_Value.m_strParagraphID = m_Item.m_strParagraphID;
                        m_Array.Add(m_Value);
                    }
                }
                // Each VO carries only its paragraph ID; the case ID and setup type are passed as
                // separate arguments.
                lngSave = objCaseSetupListDomain.m_lngAddCaseTBSetupInfo(m_strCaseID, 0 , m_Array.ToArray());
                // Reloads from the store so the new rows get their RIDs, which removal needs
                // later.
                BingList(0);
            }
        }

        /// <summary>
        /// Removes the selected sync entries, each identified by paragraph ID, case ID and RID.
        /// </summary>
        private void btnSyncRemove_Click(object sender, RoutedEventArgs e)
        {
            int m_intSetupType = 0;
            // The array is sized to the selection count, so the loop below maps selected item i to
            // slot i.
            clsTBSetupInfoVO[] m_Array = new clsTBSetupInfoVO[lsvSync.SelectedItems.Count];
            if (lsvSync.SelectedItems.Count > 0)
            {
                

                for (int i = 0; i < m_Array.Length; i++)
                {
                    m_Array[i] = new clsTBSetupInfoVO();
                    TBSrtupInfo m_Item = lsvSync.SelectedItems[i] as TBSrtupInfo ;
                    m_Array[i].m_strParagraphID = m_Item.m_strParagraphID;
                    m_Array[i].m_strCaseID = m_strCaseID;
                    m_Array[i].m_strRID = m_Item.m_strRID;
                }

                if (m_Array != null)
                {
                    // Only sync removal calls m_lngUpdateParagraphFirstInfoByCaseId. It runs
                    // before the delete and uses the same array.
                    objEditorDomain = new clsEditorDomain();
                   objEditorDomain.m_lngUpdateParagraphFirstInfoByCaseId(m_Array);
                    long lngRes = objCaseSetupListDomain.m_lngDelCaseTBSetupInfo(m_strCaseID, m_intSetupType, m_Array);
                    
                    BingList(0);
                }
            }
        }

        /// <summary>
        /// Works like btnSetSync_Click but for setup type 1, checking duplicates against
        /// lstIsRequiredList and reloading the required list.
        /// </summary>
        private void btnSetRequired_Click(object sender, RoutedEventArgs e)
        {
            if (lsvCase.SelectedItems.Count > 0)
            {
                long lngSave;
                List<clsTBSetupInfoVO> m_Array = new List<clsTBSetupInfoVO>();
                foreach (TBSrtupInfo m_Item in lsvCase.SelectedItems)
                {
                    clsTBSetupInfoVO m_Value = new clsTBSetupInfoVO();
                    bool bolIsSave = true;
                    for (int i = 0; i < lstIsRequiredList.Count; i++)
                    {
                        if (m_Item.m_strParagraphID == lstIsRequiredList[i].m_strParagraphID)
                        {
                            bolIsSave = false;
                            break;
                        }
                    }
                    if(bolIsSave==true )
                    {
                        m_Value.m_strParagraphID = m_Item.m_strParagraphID;
                        m_Array.Add(m_Value);
                    }
                }
                lngSave = objCaseSetupListDomain.m_lngAddCaseTBSetupInfo(m_strCaseID, 1, m_Array.ToArray());
                BingList(1);
            }
        }

        /// <summary>
        /// Works like btnSyncRemove_Click but for setup type 1, with no editor-domain update before
        /// the delete.
        /// </summary>
        private void btnRequiredRemove_Click(object sender, RoutedEventArgs e)
        {
            int m_intSetupType = 1;
            clsTBSetupInfoVO[] m_Array = new clsTBSetupInfoVO[lsvRequired.SelectedItems.Count];
            if (lsvRequired.SelectedItems.Count > 0)
            {
               

                for (int i = 0; i < m_Array.Length; i++)
                {
                    m_Array[i] = new clsTBSetupInfoVO();
                    TBSrtupInfo m_Item = lsvRequired.SelectedItems[i] as TBSrtupInfo ;
                    m_Array[i].m_strParagraphID = m_Item.m_strParagraphID;
                    m_Array[i].m_strCaseID = m_strCaseID;
                    m_Array[i].m_strRID = m_Item.m_strRID;
                }

                if (m_Array != null)
                {
                    long lngRes = objCaseSetupListDomain.m_lngDelCaseTBSetupInfo(m_strCaseID, m_intSetupType, m_Array);
                    BingList(1);
                }
            }
            
        }


        /// <summary>
        /// Row model for the three ListViews. Each setter raises PropertyChanged with the
        /// property's own name, so bindings that use these names update when a value changes.
        /// </summary>
        public class TBSrtupInfo : System.ComponentModel.INotifyPropertyChanged
        {
            private string rID;

            private string csseID;

            private string paragraphID;

            private string paragraphName;

            private int setupType;

            private string hjalririaID;

            private int status;

            #region 实现属性改变事件

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                // Copying the handler to a local first means a subscriber removed between the null
                // check and the call cannot cause a null invocation.
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler != null)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }

            #endregion 实现属性改变事件

            public string m_strRID
            {
                get
                {
                    return this.rID;
                }
                set
                {
                    this.rID = value;
                    this.OnPropertyChanged("m_strRID");
                }
            }

            public string m_strCaseID
            {
                get
                {
                    return this.csseID;
                }
                set
                {
                    this.csseID = value;
                    this.OnPropertyChanged("m_strCaseID");
                }
            }

            public string m_strParagraphID
            {
                get
                {
                    return this.paragraphID;
                }
                set
                {
                    this.paragraphID = value;
                    this.OnPropertyChanged("m_strParagraphID");
                }
            }

            public string m_strParagraphName
            {
                get
                {
                    return this.paragraphName;
                }
                set
                {
                    this.paragraphName = value;
                    this.OnPropertyChanged("m_strParagraphName");
                }
            }

            public int m_intSetupType
            {
                get
                {
                    return this.setupType;
                }
                set
                {
                    this.setupType = value;
                    this.OnPropertyChanged("m_intSetupType");
                }
            }

            public string m_strHjalririaID
            {
                get
                {
                    return this.hjalririaID;
                }
                set
                {
                    this.hjalririaID = value;
                    this.OnPropertyChanged("m_strHjalririaID");
                }
            }

            public int m_intStatus
            {
                get
                {
                    return this.status;
                }
                set
                {
                    this.status = value;
                    this.OnPropertyChanged("m_intStatus");
                }
            }
        }

    }
}
