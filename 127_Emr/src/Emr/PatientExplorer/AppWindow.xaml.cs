/*
 * Hosts a patient explorer panel that shows the selected patient's summary, vital signs,
 * allergies, lab list, orders and cases, and flips to detail views such as waveforms, image
 * reports and lab reports. Selecting a row in the patient list or roster records the register,
 * patient and inpatient IDs in fields and publishes a global patient record. It then tells the
 * host window which patient is current and reloads every panel with the new register ID. Detail
 * buttons and panel clicks read those stored IDs, so a patient must be selected before detail
 * views show data. A search box runs a local Windows index search and a web search in parallel,
 * and their completion events fill one shared results resource.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using IdentityMine.Avalon.Controls;
using jalmeDor.Emr.ValueObject;
using System.Collections.ObjectModel;
using System.Windows.Markup;
using System.Xml;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Reflection;
using jalmeDor;
using PatientHelper;
using EmrControl;
using EmrControl.Domain;
using WpfControlLib;
using jalmeDor.Pub.Utility;

namespace Emr.PatientExplorer
{
    /// <summary>
    /// Interaction logic for AppWindow.xaml
    /// </summary>
    public partial class AppWindow : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Raised by ucCaseList1_dgDobleClike when a row in the case list is double-clicked; the
        /// row item is passed through unchanged.
        /// </summary>
        public delegate void CaseDoubleClikHandle(object sender, ucCaseList.clsCaseList dgItem);
        public event CaseDoubleClikHandle caseDobleClike;

        /// <summary>
        /// Raised when the case list asks to write a case, and also when the patient list does; the
        /// string is the register ID in the patient-list path.
        /// </summary>
        public delegate void WriteCaseClikHandle(object sender, string strPara);
        public event WriteCaseClikHandle WriteCaseClike;

        /// <summary>
        /// Raised from ctlPatientList_DataChanged after the stored IDs are updated but before the
        /// detail panels reload.
        /// </summary>
        public delegate void selectPatientHandle(object sender, clsEmrBedModule dgItem);
        public event selectPatientHandle selectPatient;

        /// <summary>
        /// 是否显示演示版和心图版，演示版或心图版为１
        /// </summary>
        private bool m_blnYanShiBoXing
        {
            // Reads system parameter "9996" for the current value of m_OblGlobalHjalriria on every
            // access, with no caching. Only the exact string "1" gives true; any other value or
            // any exception gives false. For example, "1 " with a trailing space gives false.
            get
            {
                bool booResult = false;
                try
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9996", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        booResult = true;
                    }
                    else
                    {
                        booResult = false;
                    }
                }
                catch (Exception)
                {
                    booResult = false;
                }
                return booResult;
            }
        }
        /// <summary>
        /// Created in OnWindowInitialized and used by ShowSearchDialog; results come back through
        /// windowsSearcher_WindowsSearchCompleteEvent.
        /// </summary>
        private PatientHelper.WindowsSearchHelper windowsSearcher;
        /// <summary>
        /// Created in OnWindowInitialized with its app ID read from configuration; results come
        /// back through msnSearcher_MSNSearchCompleteEvent.
        /// </summary>
        private PatientHelper.MSNSearchHelper msnSearcher;

        private string m_strFileConfigName = "";
        private string commandLinePatientId = string.Empty;

        /// <summary>
        /// The two viewers are kept in step by SyncronizeScrollViewers, which copies the vertical
        /// offset of whichever one scrolled to the other.
        /// </summary>
        private ScrollViewer hiddenScrollViewer;
        private ScrollViewer visibleScrollViewer;

        /// <summary>
        /// 容器大病人标识
        /// </summary>
        private string m_strRegisterID = "";      
        /// <summary>
        /// 容器病人编号
        /// </summary>
        private string m_strPatientId = "";
        /// <summary>
        /// 容器入院病人标识
        /// </summary>
        private string m_strInPatientId = "";

        /// <summary>
        /// Created once in the constructor and used by m_mthLoadBedAndPatient to fetch beds and
        /// patients for a department.
        /// </summary>
        private clsHjalririaManagerDomain m_objDomain;

        //第一次调用SelectionChanged
        private bool boolIsFirst = false;

        private System.Xml.XmlDocument xmlDoc;
        private bool m_blnIsOnDuty;
        private bool m_cboDeptVisible;
        private bool m_cboAreaVisible;

        /// <summary>
        /// Created lazily on the first roster selection and then kept for later selections.
        /// </summary>
        private clsEmrModuleSetting objEmrMode;

        private RosterListManager rosterListManager;
        private PatientDetail3DManager patientDetail3DManager;

        private IdentityMine.Avalon.Controls.PowerChecker powerChecker;

        /// <summary>
        /// InitializeComponent must run first so that the named XAML elements exist before any
        /// handler refers to them.
        /// </summary>
        public AppWindow()
        {
            this.InitializeComponent();

            m_objDomain = new clsHjalririaManagerDomain();
        }

        /// <summary>
        /// Runs on the Initialized event, so the managers and search helpers exist before
        /// OnWindowLoaded calls rosterListManager.Load. The search helpers are wired to their
        /// completion handlers here, before any search can start.
        /// </summary>
        private void OnWindowInitialized(object sender, EventArgs e)
        {

            this.rosterListManager = new RosterListManager(this);
            this.patientDetail3DManager = new PatientDetail3DManager(this);

            this.powerChecker = new IdentityMine.Avalon.Controls.PowerChecker();

            this.windowsSearcher = new PatientHelper.WindowsSearchHelper();
            // OLE DB connection to the Windows Search index; the query selects each hit's parsing
            // name and display path, and the '#' term is left for the helper to fill.
            this.windowsSearcher.ConnectionString = "Provider=Search.CollatorDSO;Extended Properties='Application=Windows'";
            this.windowsSearcher.QueryText = "SELECT \"System.ParsingName\",\"System.ItemPathDisplay\" FROM SYSTEMINDEX..SCOPE() WHERE CONTAINS('#')";
            this.windowsSearcher.WindowsSearchCompleteEvent += new PatientHelper.WindowsSearchHelper.WindowsSearchCompleteEventHandler(windowsSearcher_WindowsSearchCompleteEvent);

            this.msnSearcher = new PatientHelper.MSNSearchHelper();
            // The app ID comes from the MSNAppID appSettings key; a missing key gives null.
            this.msnSearcher.MsnAppID = System.Configuration.ConfigurationSettings.AppSettings["MSNAppID"];
            this.msnSearcher.MSNSearchCompleteEvent += new PatientHelper.MSNSearchHelper.MSNSearchCompleteEventHandler(msnSearcher_MSNSearchCompleteEvent);

            // The to-do list and patient list are filled here, before the Loaded event, and the
            // case list events are hooked before any case row can be clicked.
            ucToBeDoneList.m_mthShowData();
            ucCaseList1.dgDobleClike += new ucCaseList.DgDoubleClikHandle(ucCaseList1_dgDobleClike);
            ucCaseList1.dgCaseClike += new ucCaseList.DgCaseClikHandle(ucCaseList1_dgCaseClike);
            ctlPatientList.TShow();
        }

        /// <summary>
        /// Selects the first row of the patient list; this raises ctlPatientList_DataChanged, which
        /// loads the panels for that patient.
        /// </summary>
        public void InitDgSelectFrist() 
        {
            ctlPatientList.SelectTopOne();
        }

        /// <summary>
        /// Reloads the case list for the patient selected last; before any selection
        /// m_strRegisterID is "", which is passed as is.
        /// </summary>
        public void RefreshCaseType()
        {
            ucCaseList1.m_mthShowData(m_strRegisterID);
        }

        /// <summary>
        /// Clears the Select flag on every child node of the menu configuration root and then sets
        /// it only on the clicked item's Tag node. The clicked item is then the only marked entry
        /// among those nodes. The file is saved after the skin is applied, even when m_mthSetSkin
        /// shows an error. For example, a menu item named Blue loads Resources\Blue.xaml.
        /// </summary>
        private void RoutedEventSetSkin_Click(object sender, RoutedEventArgs e)
        {
            XmlElement root = xmlDoc.DocumentElement;
            foreach (XmlNode node in root.ChildNodes)
            {
                node.Attributes["Select"].Value = "0";
            }
            MenuItem menu = sender as MenuItem;
            m_mthSetSkin(menu.Name + ".xaml");

            // The menu item's Tag must hold its XmlNode from the config; a Tag of another type
            // gives null and the next line throws.
            XmlNode selectedNode = menu.Tag as XmlNode;
            selectedNode.Attributes["Select"].Value = "1";
            string strFileName = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\MenuConfig.xml";
            xmlDoc.Save(strFileName);
        }
        /// <summary>
        /// Reads the named file from the Resources folder under the application base directory as
        /// UTF-8 text and parses it with XamlReader. It then casts the result to a
        /// ResourceDictionary. Any failure, such as a missing file, bad XAML or a root that is not
        /// a dictionary, is shown in a message box and no skin changes.
        /// </summary>
        private void m_mthSetSkin(string p_strFileName)
        {
            System.IO.Stream stream = null;
            System.IO.StreamReader streamReader = null;
            try
            {
                stream = new System.IO.FileStream(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\" + p_strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                streamReader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8);
                // The whole file is read into a string and then wrapped in a MemoryStream, so
                // XamlReader parses the decoded text rather than the file stream.
                object strNew = XamlReader.Load(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(streamReader.ReadToEnd())));

                ResourceDictionary resource = (ResourceDictionary)strNew;
                // The skin is applied only to the PACS report list panel, not to this whole
                // control.
                m_mthSetControlSkin(ctlPacsReportListBack, resource);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                // Both the reader and the stream are closed in the finally block whether or not
                // parsing succeeded; each is checked for null because the open may fail first.
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
        /// <summary>
        /// Clears the merged dictionaries before adding the new one, so only one skin dictionary is
        /// merged at a time and repeated skin changes do not pile up.
        /// </summary>
        public void m_mthSetControlSkin(UserControl p_ctlUserControl, ResourceDictionary p_resource)
        {
            p_ctlUserControl.Resources.MergedDictionaries.Clear();
            p_ctlUserControl.Resources.MergedDictionaries.Add(p_resource);
        }
        
        /// <summary>
        /// Appends local search hits to SearchXPSData in the SearchDataResults resource. It exits
        /// quietly when the sender, resource or data object is missing.
        /// </summary>
        private void windowsSearcher_WindowsSearchCompleteEvent(object sender)
        {
            if (sender == null)
            {
                return;
            }

            System.Windows.Data.ObjectDataProvider ods = (System.Windows.Data.ObjectDataProvider)FindResource("SearchDataResults");
            if (ods == null)
            {
                return;
            }

            SearchData dataResult = ods.Data as SearchData;
            if (dataResult == null)
            {
                return;
            }
            SearchXPSItemCollection collection = null;
            try
            {
                // Results are copied only when running on Windows NT with major version 6; on any
                // other version the hits are dropped and the list stays as ShowSearchDialog
                // cleared it.
                if ((Environment.OSVersion.Platform == PlatformID.Win32NT) &&
                   (Environment.OSVersion.Version.Major == 6))
                {
                    SearchXPSItemCollection data = sender as SearchXPSItemCollection;
                    collection = dataResult.SearchXPSData;
                    if (data != null)
                    {
                        foreach (SearchXPSItem m in data)
                        {
                            collection.Add(m);
                        }
                    }
                }
            }
            catch
            {
                if (collection != null)
                {
                    collection.Clear();
                }
            }
        }

        /// <summary>
        /// Relays the case list double-click to caseDobleClike; nothing happens when no one is
        /// subscribed.
        /// </summary>
        private void ucCaseList1_dgDobleClike(object sender, ucCaseList.clsCaseList dgItem)
        {
            if (caseDobleClike != null)
            {
                caseDobleClike(sender, dgItem);
            }
        }
        /// <summary>
        /// Relays the case list write request to WriteCaseClike; ctlPatientList_WritingCase also
        /// calls this with the patient's register ID.
        /// </summary>
        private void ucCaseList1_dgCaseClike(object sender, string strPara)
        {
            if (WriteCaseClike != null)
            {
                WriteCaseClike(sender, strPara);
            }
        }

        /// <summary>
        /// Same pattern as the Windows search handler: appends web hits to SearchMSNData and clears
        /// the list if copying throws, but with no operating system version check.
        /// </summary>
        private void msnSearcher_MSNSearchCompleteEvent(object sender)
        {
            if (sender == null)
            {
                return;
            }

            System.Windows.Data.ObjectDataProvider ods = (System.Windows.Data.ObjectDataProvider)FindResource("SearchDataResults");
            if (ods == null)
            {
                return;
            }

            SearchData dataResult = ods.Data as SearchData;
            if (dataResult == null)
            {
                return;
            }
            SearchMSNItemCollection collection = null;
            try
            {
                SearchMSNItemCollection data = sender as SearchMSNItemCollection;
                collection = dataResult.SearchMSNData;

                if (data != null)
                {
                    foreach (SearchMSNItem m in data)
                    {
                        collection.Add(m);
                    }
                }
            }
            catch
            {
                if (collection != null)
                {
                    collection.Clear();
                }
            }
        }

        /// <summary>
        /// 病人数据加载完成后执行完成后执行
        /// </summary>
        private void OnWindowLoaded(object sender, EventArgs e)
        {
            // The flag is set before the roster loads, so code run during the load sees it as
            // true.
            boolIsFirst = true;
            this.rosterListManager.Load();
        }

        /// <summary>
        /// The sender decides the direction: a scroll of the hidden viewer moves the visible one,
        /// and any other sender moves the hidden one to the visible viewer's offset.
        /// </summary>
        private void SyncronizeScrollViewers(object sender, ScrollChangedEventArgs e)
        {
            if (sender == this.hiddenScrollViewer)
            {
                this.visibleScrollViewer.ScrollToVerticalOffset(this.hiddenScrollViewer.VerticalOffset);
            }
            else
            {
                this.hiddenScrollViewer.ScrollToVerticalOffset(this.visibleScrollViewer.VerticalOffset);
            }
        }

        private void OnSearchButton(Object sender, RoutedEventArgs e)
        {
          
            // Resets the X translation of the back detail wrapper to zero.
            this.DetailBack2DWrapperTranslate.X = 0;
        }

        /// <summary>
        /// Hides the PACS panel and shows either the video player or the wave detail view, chosen
        /// by m_blnYanShiBoXing. In the first case ICU7.avi is played from the application base
        /// directory. In the other, the wave view loads data for the stored register ID. The 3D
        /// manager then shows the back side.
        /// </summary>
        private void OnWaveMonitorButton(Object sender, RoutedEventArgs e)
        {
            ctlPacsReportListBack.Visibility = System.Windows.Visibility.Collapsed;
            if (m_blnYanShiBoXing)
            {
                ctlWpfPlayer.Visibility = System.Windows.Visibility.Visible;
                ctlWpfWaveDetailBack.Visibility = System.Windows.Visibility.Collapsed;
                ctlWpfPlayer.m_mthPlay(AppDomain.CurrentDomain.BaseDirectory + "ICU7.avi");
            }
            else
            {
                ctlWpfWaveDetailBack.Visibility = System.Windows.Visibility.Visible;
                ctlWpfPlayer.Visibility = System.Windows.Visibility.Collapsed ;
                ctlWpfWaveDetailBack.m_mthShowData(m_strRegisterID);
            }
            this.patientDetail3DManager.ShowDetailBack();
        }

        /// <summary>
        /// Loads the PACS report list for the stored register and patient IDs with an empty third
        /// argument. Any exception from the load is discarded, and the back side is still shown.
        /// </summary>
        private void OnDicomImageButton(Object sender, RoutedEventArgs e)
        {
            ctlPacsReportListBack.Visibility = System.Windows.Visibility.Visible;
            try
            {
                ctlPacsReportListBack.m_mthShowData(m_strRegisterID, m_strPatientId, string.Empty);
            }
            catch (Exception)
            { }
            this.patientDetail3DManager.ShowDetailBack();
        }

        /// <summary>
        /// Returns to the front overview by asking the 3D manager to show the front side.
        /// </summary>
        private void OnBackToPatientOverview(Object sender, RoutedEventArgs e)
        {
            this.patientDetail3DManager.ShowDetailFront();
        }

        /// <summary>
        /// Handles a roster pick: only the first added item is used, and it must be a PatientBed.
        /// It sets the global patient, stores the three IDs from the bed's in-bed patient and
        /// reloads the case summary and orders. Unlike ctlPatientList_DataChanged, it does not
        /// raise selectPatient or reload the other panels.
        /// </summary>
        private void OnPatientRosterSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0)
            {
                return;
            }
            PatientBed curPatientBedForPatientsArea = e.AddedItems[0] as PatientBed;
            if (curPatientBedForPatientsArea == null)
            {
                return;
            }
            SelPatientBed(curPatientBedForPatientsArea.m_EmrBed_VO.m_objInbedPatient);
            // The in-bed patient is cast to clsEmrPatientBaseInfo_VO to read the IDs; a bed with
            // no patient throws here.
            string strRegisterID = ((jalmeDor.Emr.ValueObject.clsEmrPatientBaseInfo_VO)curPatientBedForPatientsArea.m_EmrBed_VO.m_objInbedPatient).m_strREGISTERID_CHR;
            this.m_strRegisterID = strRegisterID;
            this.m_strPatientId = ((jalmeDor.Emr.ValueObject.clsEmrPatientBaseInfo_VO)curPatientBedForPatientsArea.m_EmrBed_VO.m_objInbedPatient).m_strPATIENTID_CHR;
            this.m_strInPatientId = ((jalmeDor.Emr.ValueObject.clsEmrPatientBaseInfo_VO)curPatientBedForPatientsArea.m_EmrBed_VO.m_objInbedPatient).m_strINPATIENTID_CHR;

            ctlPatientCaseSummary1.m_mthShowData(strRegisterID);
            ucOrder1.m_mthShowData(strRegisterID);
            // The flip animation runs only when the power plan is not GFX. It uses a bitmap brush
            // made from the 2D overview as both faces, and it is skipped if no brush could be
            // made.
            if (this.powerChecker.ActivePowerPlan != IdentityMine.Avalon.Controls.PowerChecker.PowerPlan.GFX)
            {
                System.Windows.Media.Brush texture = PatientHelper.Transition3DHelper.CreateBrushFromUIElementWithBitmap(this.PatientOverview2D);
                if (texture != null)
                {
                    System.Windows.Media.Media3D.DiffuseMaterial material = new System.Windows.Media.Media3D.DiffuseMaterial(texture);
                    this.PatientOverview3D.Visibility = Visibility.Visible;
                    this.PatientOverview3D.Flip(material, material);
                }
            }
            if (objEmrMode == null)
            {
                objEmrMode = new clsEmrModuleSetting();
            }
            Expander expander = FindResource("PatientDetailsExpander") as Expander;
        }

        /// <summary>
        /// Publishes the patient as the global patient and then calls m_mthSetCurPatient on the MDI
        /// parent by reflection. The call passes one string made of the trimmed name, the trimmed
        /// bed code and a bed label. If the parent has no public method of that name, the call is
        /// skipped. Any exception, including a null name or bed code, is shown in a message box.
        /// </summary>
        private void SelPatientBed(clsEmrInBedPatient_VO p_CurrentPatient)
        {
            try
            {
                if (p_CurrentPatient == null)
                {
                    return;
                }

                // The global patient is set before the host call below, so it stays set even when
                // that call fails and its exception is shown.
                m_mthSetGlobalPatient(p_CurrentPatient);

                Type type = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_frmMDIParent.GetType();

                MethodInfo getParam = type.GetMethod("m_mthSetCurPatient");

                if (getParam != null)
                {
                    getParam.Invoke(jalmeDor.Base.Global.Info.clsGlobalValueTool.s_frmMDIParent, new string[] { "当前病人:  " + p_CurrentPatient.m_strLASTNAME_VCHR.Trim() + "   " + p_CurrentPatient.m_strCODE_CHR.Trim() + "床" });
                }

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }



        /// <summary>
        /// Builds a clsGlobalPatientBaseInfo_VO from the in-bed patient and stores it in
        /// clsGlobalValueTool.s_objGlobalPatient; null input clears the global patient instead.
        /// </summary>
        internal static void m_mthSetGlobalPatient(clsEmrInBedPatient_VO p_objEmrInBedPatient_VO)
        {
            if (p_objEmrInBedPatient_VO == null)
            {
                clsGlobalValueTool.s_objGlobalPatient = null;
                return;
            }
            // m_arlSessionInfo is read before the empty check, so a null session list throws here
            // rather than being reloaded.
            clsEmrPatientSessionInfo_VO[] curSession = p_objEmrInBedPatient_VO.m_arlSessionInfo.ToArray();
            jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO baseInfo = new jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO();
            baseInfo.m_datInPatientDate = p_objEmrInBedPatient_VO.m_dtmHISInDate;
            // With no sessions, the patient is fetched again by register ID through a new
            // clsHjalririaManagerDomain. The fetched session list is written back onto the input
            // object, so later calls on the same object skip this lookup.
            if (curSession == null || curSession.Length == 0)
            {
                clsEmrInBedPatient_VO objGlobalPatientInfo = null;
                clsHjalririaManagerDomain m_objDomain = new clsHjalririaManagerDomain();
                m_objDomain.m_lngGetPatinetByRegisterID(p_objEmrInBedPatient_VO.m_strREGISTERID_CHR, out  objGlobalPatientInfo);
                m_objDomain = null;
                p_objEmrInBedPatient_VO.m_arlSessionInfo = objGlobalPatientInfo.m_arlSessionInfo;

                curSession = p_objEmrInBedPatient_VO.m_arlSessionInfo.ToArray();
                objGlobalPatientInfo = null;
            }

            if (curSession != null && curSession.Length > 0)
            {
                // Leave date, department and area come from the session at
                // m_intSelectedSessionIndex; a negative index leaves them unset on the global
                // record.
                if (p_objEmrInBedPatient_VO.m_intSelectedSessionIndex >= 0)
                {
                    baseInfo.m_datLeaveHjalririaDate = curSession[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_dtmOutDate;
                    baseInfo.m_strDaptName = curSession[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strDeptName;
                    baseInfo.m_strDeptID = curSession[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strDeptId;
                    baseInfo.m_strAreaName = curSession[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strAreaName;
                    baseInfo.m_strAreaID = curSession[p_objEmrInBedPatient_VO.m_intSelectedSessionIndex].m_strAreaId;
                }
            }
            baseInfo.m_intInPatientCount = p_objEmrInBedPatient_VO.m_intINPATIENTCOUNT_INT;

            // Age is worked out only when the age string is null, from the birth date and the HIS
            // admission date. The result is stored back on the input object, so it is computed
            // once per patient object. The day count from the out parameter is not used.
            if (p_objEmrInBedPatient_VO.m_strAGELONG_CHR == null)
            {
                int age_dayInt = 0;
                p_objEmrInBedPatient_VO.m_strAGELONG_CHR = jalmeDor.Pub.Utility.clsCalculateAge.s_strCalAge(p_objEmrInBedPatient_VO.m_strBIRTH_DAT,
                                                                             p_objEmrInBedPatient_VO.m_dtmHISInDate,
                                                                             jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                                                                             out age_dayInt);
            }

            baseInfo.m_strAge = p_objEmrInBedPatient_VO.m_strAGELONG_CHR;
            baseInfo.m_strBedID = p_objEmrInBedPatient_VO.m_strBEDID_CHR;
            baseInfo.m_strBedName = p_objEmrInBedPatient_VO.m_strCODE_CHR;
            baseInfo.m_strChargeType = p_objEmrInBedPatient_VO.m_strPayTypeID;
            baseInfo.m_strInPatientID = p_objEmrInBedPatient_VO.m_strHISInPatientID;
            baseInfo.m_strName = p_objEmrInBedPatient_VO.m_strLASTNAME_VCHR;
            baseInfo.m_strPatientCardNO = p_objEmrInBedPatient_VO.m_strPatientCardID_VCHR;
            baseInfo.m_strPatientID = p_objEmrInBedPatient_VO.m_strPATIENTID_CHR;
            baseInfo.m_strRegisterID = p_objEmrInBedPatient_VO.m_strREGISTERID_CHR;
            baseInfo.m_strSex = p_objEmrInBedPatient_VO.m_strSEX_CHR;

            // The global patient is replaced only at the end, so an exception while building
            // leaves the earlier global patient in place.
            jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient = baseInfo;
        }
        /// <summary>
        /// Only casts the sender to a ListBox and does nothing more.
        /// </summary>
        private void OnPatientRoster3DOverlaySelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            ListBox listBox = sender as ListBox;
        }

        /// <summary>
        /// Reads the rotater's target and start angles and then hides the 3D overlay once the flip
        /// has finished, leaving the 2D overview visible.
        /// </summary>
        private void PatientOverview3D_FlipCompleted(object sender, EventArgs e)
        {
            double angleRotateTo = (double)this.PatientMasterRotater3DTransition.GetValue(Rotater3DTransition.AngleRotateToProperty);
            double angleRotateFrom = (double)this.PatientMasterRotater3DTransition.GetValue(Rotater3DTransition.AngleRotateFromProperty);

            this.PatientOverview3D.Visibility = Visibility.Collapsed;
        }



        private void SearchTextBoxButtonClick(Object sender, RoutedEventArgs args)
        {
        }

        /// <summary>
        /// Starts a search with the text box's current text on each key-up; ShowSearchDialog
        /// ignores empty text.
        /// </summary>
        private void ReturnKeyUpHandler(Object sender, System.Windows.Input.KeyEventArgs e)
        {
            TextBox searchTextBox = sender as TextBox;
            if (searchTextBox == null)
            {
                return;
            }

            ShowSearchDialog(searchTextBox.Text);
        }

        private void PatientSearchCloseButton_Click(Object sender, RoutedEventArgs e)
        {
        }

        private void ShowSettingsDialog_Click(Object sender, RoutedEventArgs e)
        {
        }

        private void SettingsDialog_Click(Object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the path of the first picked local search hit with the shell's default handler
        /// through Process.Start; non-XPS items and null paths are ignored.
        /// </summary>
        private void PatientLocalSearchList_SelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            if (e == null || e.AddedItems.Count == 0)
            {
                return;
            }
            SearchXPSItem searchData = e.AddedItems[0] as SearchXPSItem;
            if (searchData == null)
            {
                return;
            }
            if (searchData.Path == null)
            {
                return;
            }
            Process.Start(searchData.Path);
        }

        /// <summary>
        /// Same as the local list: opens the first picked web hit's path through Process.Start and
        /// ignores null paths.
        /// </summary>
        private void PatientMSNSearchList_SelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            if (e == null || e.AddedItems.Count == 0)
            {
                return;
            }
            SearchMSNItem searchData = e.AddedItems[0] as SearchMSNItem;
            if (searchData == null)
            {
                return;
            }
            if (searchData.Path == null)
            {
                return;
            }
            Process.Start(searchData.Path);
        }

        /// <summary>
        /// Clears both result lists and then starts both searches. The lists are cleared first
        /// because the completion handlers only append, so hits from an earlier search would
        /// otherwise stay. Null or empty text returns before anything is cleared.
        /// </summary>
        private void ShowSearchDialog(String searchText)
        {
          

            if (searchText == null || searchText.Length == 0)
            {
                return;
            }

            System.Windows.Data.ObjectDataProvider ods = (System.Windows.Data.ObjectDataProvider)FindResource("SearchDataResults");
            if (ods == null)
            {
                return;
            }
            SearchData dataResult = ods.Data as SearchData;
            if (dataResult == null)
            {
                return;
            }

            dataResult.SearchMSNData.Clear();
            dataResult.SearchXPSData.Clear();

            this.windowsSearcher.ExecuteWindowsSearch(searchText);
            this.msnSearcher.ExecuteMSNSearch(searchText);
        }

        /// <summary>
        /// Each added item must be a ComboBoxItem whose Tag is a clsEmrDept_VO; only the first
        /// added item is loaded.
        /// </summary>
        private void m_cboDept_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                ComboBoxItem cbo = e.AddedItems[0] as ComboBoxItem;
                clsEmrDept_VO objItem = cbo.Tag as clsEmrDept_VO;
                m_mthLoadBedAndPatient(objItem);
            }
        }
        #region 病床设备与病人绑定处理
        /// <summary>
        /// Picks a load level from the employee's technical level and the combo visibility flags
        /// and loads beds and patients for the department. It then wraps each occupied bed in a
        /// PatientBed, and beds with no in-bed patient are skipped. Example: a level of "5…" with
        /// the area combo visible gives 4, with only the department combo visible gives 7, and with
        /// neither gives 0. Any other technical level always gives 4.
        /// </summary>
        private void m_mthLoadBedAndPatient(clsEmrDept_VO objItem)
        {
            int intLevel = 0;
            // A null employee or technical level string throws here.
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_strTECHNICALLEVEL_CHR.StartsWith("5") == true)
            {//护士情况：选择哪级按钮显示到哪级病人
                if (m_cboAreaVisible == true)
                {
                    intLevel = 4;
                }
                else if (m_cboDeptVisible == true)
                {
                    intLevel = 7;
                }
            }
            else
            {//医师情况：默认选择所在科室或所在病区的病人
                intLevel = 4;
            }
            clsEmrBed_VO[] objBedAndPatient;
            m_objDomain.m_objLoadBedAndPatient(objItem, out objBedAndPatient, intLevel);
            clsEmrBed_VO objBed = null;

            ObservableCollection<PatientBed> list = new ObservableCollection<PatientBed>();

            if (objBedAndPatient != null)
            {
                for (int i = 0; i < objBedAndPatient.Length; i++)
                {
                    objBed = objBedAndPatient[i];
                    if (objBed.m_objInbedPatient != null)
                    {
                        PatientBed aa = new PatientBed();

                        aa.m_intSTATE_INT = Convert.ToString(objBed.m_objInbedPatient.m_intSTATE_INT);
                        aa.m_strLastName = objBed.m_objInbedPatient.m_strLASTNAME_VCHR;
                        aa.m_strBedCode = objBed.m_strCODE_CHR;
                        aa.m_Sex = objBed.m_objInbedPatient.m_strSEX_CHR;
                        // The doctor name is wrapped in brackets, so a null name shows as "()".
                        aa.m_strDoctorName = "(" + objBed.m_objInbedPatient.m_strCaseDoctorName + ")";
                        aa.m_EmrBed_VO = objBed;

                        list.Add(aa);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// A double-click on the wave monitor flips to the back side without changing which back
        /// panel is visible.
        /// </summary>
        private void ctlWpfWaveMonitor1_m_doubleClick(object sender, MouseButtonEventArgs e)
        {
            this.patientDetail3DManager.ShowDetailBack();
        }
        /// <summary>
        /// Calls only the base render, so drawing is the same as the base class.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
        }
        private void ctlPatientList_Initialized(object sender, EventArgs e)
        {
        }
        public void TShow()
        {
        }

        /// <summary>
        /// Main path when the patient list changes row. It sets the global patient and stores the
        /// three IDs before raising selectPatient, so subscribers see the new IDs. It then reloads
        /// the summary, vital signs, allergies, lab list, orders and case list, and passes the
        /// row's cross flag to the case list. A null row is ignored.
        /// </summary>
        private void ctlPatientList_DataChanged(object sender, clsEmrBedModule selectRowVo)
        {
            if (selectRowVo == null)
            {
                return;
            }
            
            SelPatientBed(selectRowVo.m_objInbedPatient);
            string strRegisterID = ((jalmeDor.Emr.ValueObject.clsEmrPatientBaseInfo_VO)selectRowVo.m_objInbedPatient).m_strREGISTERID_CHR;
            m_strRegisterID = strRegisterID;
            this.m_strPatientId = ((jalmeDor.Emr.ValueObject.clsEmrPatientBaseInfo_VO)selectRowVo.m_objInbedPatient).m_strPATIENTID_CHR;
            this.m_strInPatientId = ((jalmeDor.Emr.ValueObject.clsEmrPatientBaseInfo_VO)selectRowVo.m_objInbedPatient).m_strINPATIENTID_CHR;
            if (this.selectPatient != null)
            {
                selectPatient(sender, selectRowVo);
            }
            ctlPatientCaseSummary1.m_mthShowData(strRegisterID);
            ctlPatientVitalSigns1.m_mthShowData(strRegisterID);
            ctlPatAllergiclist1.m_mthShowData(strRegisterID, this.m_strPatientId, selectRowVo.m_objInbedPatient.m_strINPATIENTID_CHR);
            ctlInHjalririaLISList1.m_mthShowData(strRegisterID, this.m_strPatientId);
            ucOrder1.m_mthShowData(strRegisterID);
            ucCaseList1.m_mthShowData(strRegisterID);
            ucCaseList1.m_bnlIsCrossPatient = selectRowVo.m_bnlIsCross;
            // Flips the overview only when the bed list is in flip mode and the power plan is not
            // GFX, the same way the roster handler does.
            if (PatientBedList.IsFlip)
            {
                if (this.powerChecker.ActivePowerPlan != IdentityMine.Avalon.Controls.PowerChecker.PowerPlan.GFX)
                {
                    System.Windows.Media.Brush texture = PatientHelper.Transition3DHelper.CreateBrushFromUIElementWithBitmap(this.PatientOverview2D);
                    if (texture != null)
                    {
                        System.Windows.Media.Media3D.DiffuseMaterial material = new System.Windows.Media.Media3D.DiffuseMaterial(texture);
                        this.PatientOverview3D.Visibility = Visibility.Visible;
                        this.PatientOverview3D.Flip(material, material);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards a write-case request from the patient list through the case list relay, with
        /// the row's register ID as the string argument.
        /// </summary>
        private void ctlPatientList_WritingCase(object sender, clsEmrBedModule selectRowVo)
        {
            this.ucCaseList1_dgCaseClike(sender, selectRowVo.m_objInbedPatient.m_strREGISTERID_CHR);
        }

        /// <summary>
        /// Despite coming from the allergy list, this opens the PACS report panel with the given
        /// register ID and the stored patient and inpatient IDs. It collapses the wave, lab and
        /// player panels first, and load errors are discarded before the back side is shown.
        /// </summary>
        private void ctlPatAllergiclist1_ClickDetail(object sender, string strRegisterID)
        {
            ctlPacsReportListBack.Visibility = System.Windows.Visibility.Visible;
            ctlWpfWaveDetailBack.Visibility = System.Windows.Visibility.Collapsed;
            ctlLisReportBack.Visibility = System.Windows.Visibility.Collapsed;
            ctlWpfPlayer.Visibility = System.Windows.Visibility.Collapsed;
            try
            {
                ctlPacsReportListBack.m_mthShowData(strRegisterID, this.m_strPatientId, this.m_strInPatientId);
            }
            catch (Exception)
            { }
            this.patientDetail3DManager.ShowDetailBack();
        }

        /// <summary>
        /// Shows the player or the wave detail view for the given register ID, depending on
        /// m_blnYanShiBoXing, after hiding the PACS and lab panels. It then flips to the back side.
        /// </summary>
        private void ctlPatientVitalSigns1_ClickDetail(object sender, string strRegisterID)
        {
            ctlPacsReportListBack.Visibility = System.Windows.Visibility.Collapsed;
            ctlLisReportBack.Visibility = System.Windows.Visibility.Collapsed;
            if (m_blnYanShiBoXing)
            {
                ctlWpfPlayer.Visibility = System.Windows.Visibility.Visible;
                ctlWpfWaveDetailBack.Visibility = System.Windows.Visibility.Collapsed;
                ctlWpfPlayer.m_mthPlay(AppDomain.CurrentDomain.BaseDirectory + "ICU7.avi");
            }
            else
            {
                ctlWpfWaveDetailBack.Visibility = System.Windows.Visibility.Visible;
                ctlWpfPlayer.Visibility = System.Windows.Visibility.Collapsed;
                ctlWpfWaveDetailBack.m_mthShowData(strRegisterID);
            }
            this.patientDetail3DManager.ShowDetailBack();
        }

        /// <summary>
        /// Shows the lab report panel and hides the others. T_Show receives the stored
        /// m_strRegisterID field rather than the strRegisterID argument. Errors are shown with
        /// their stack trace, and the back side is shown either way.
        /// </summary>
        private void ctlInHjalririaLISList1_ClickDetail(object sender, string strRegisterID)
        {
            ctlLisReportBack.Visibility = System.Windows.Visibility.Visible;
            ctlPacsReportListBack.Visibility = System.Windows.Visibility.Collapsed;
            ctlWpfWaveDetailBack.Visibility = System.Windows.Visibility.Collapsed;
            ctlWpfPlayer.Visibility = System.Windows.Visibility.Collapsed;
            try
            {
                ctlLisReportBack.T_Show(m_strRegisterID, this.m_strPatientId);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message + "\n" + exp.StackTrace);
            }
            this.patientDetail3DManager.ShowDetailBack();
        }

        /// <summary>
        /// Refreshes the cross list in the patient list when the to-do list reports that a
        /// cross-department item has closed.
        /// </summary>
        public void ucToBeDoneList_CrossDeptColseed()
        {
            ctlPatientList.m_mthCrossListRefresh();
        }
    }
}
