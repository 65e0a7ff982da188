/*
 * Hosts a clinical-care workspace where each menu choice opens a module in a tab, and each module
 * is loaded at run time from a DLL by reflection. Menu clicks and events raised by the hosted
 * modules all lead to m_mthAddTabItem. It builds a title and a tag, switches to an existing tab
 * with the same tag, or else calls m_mthRunModoule to create and start the module and then wires
 * the module's events back to this form. The patient selected in SetPatientInfo1 supplies the
 * name, register ID and department for most tabs. dicLoadMenus tracks the tags of open tabs
 * through the tab add and close handlers, and the closing handler offers to save edited cases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EmrControl;
using jalmeDor.Emr.EditorTool.PatientDetailView;
using Emr.PatientExplorer;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using jalmeDor.Emr.ValueObject;

namespace Emr.Editor
{
    /// <summary>
    /// FrmClinicalCareWpf.xaml 的交互逻辑
    /// </summary>
    public partial class FrmClinicalCareWpf : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Tags of the open tabs. The portal's tag is its menu ID alone; every other tag is
        /// "menu-register-dept-case". m_mthAddTabItem checks this list to switch to an existing tab
        /// instead of opening a duplicate.
        /// </summary>
        public List<string> dicLoadMenus = new List<string>();
        /// <summary>
        /// Cross-patient flag. It is copied into case-center and case-editor tabs when they are
        /// created and is written into the editor's operation string, so it must be set before
        /// m_mthAddTabItem runs.
        /// </summary>
        public bool m_bnlIsCrossPatient = false;
        #region 事件

        public FrmClinicalCareWpf()
        {
            InitializeComponent();
            // The patient portal opens at start-up with no patient and gets the tab tag "BRMH";
            // the menu is preselected to match.
            RMenuList.SelectedMenuID = "BRMH";
            cRMenuItem item = new cRMenuItem();
            item.m_strMenuID = "BRMH";
            item.m_strMenuName = "病人门户";
            m_mthAddTabItem(item, null, null, null, null, null, null, null);
        }
        private void RMenu_DataChanged(object sender, cRMenuItem menuItem)
        {
            // Only the portal may be opened before a patient is chosen. Clearing SelectedMenuID
            // undoes the menu selection the user just made.
            if (menuItem.m_strMenuID != "BRMH" && SetPatientInfo1.m_SelectedPatient == null)
            {
                clsMessageBox.Show("请点击“切换病人”按钮，先选择病人！");
                RMenuList.SelectedMenuID = null;
            }
            else 
            {
                if (SetPatientInfo1.m_SelectedPatient == null)
                {
                    // BASY gets no tab here; it is shown as a separate form further down.
                    if (menuItem.m_strMenuID != "BASY")
                        m_mthAddTabItem(menuItem, null, null, null, null, null, null, null);
                }
                else
                {
                    // No case ID is passed, so the tag ends in a dash, e.g. "ZDLR-R1-D2-" for
                    // register R1 in department D2. The same patient and menu therefore always map
                    // to one tab.
                    if (menuItem.m_strMenuID != "BASY")
                        m_mthAddTabItem(menuItem, SetPatientInfo1.m_SelectedPatient.m_strName_CHR, SetPatientInfo1.m_SelectedPatient.m_strRegisterID,
                        SetPatientInfo1.m_SelectedPatient.m_strDeptID_CHR, null, null, null, null);
                }
                if (menuItem.m_strMenuID == "BASY")
                {
                    // The form is late-bound through dynamic, so its members are resolved only at
                    // run time. It is shown as an MDI child of the global parent form rather than
                    // as a tab.
                    Assembly assembly = Assembly.LoadFrom(m_strGetValidPath("Emr.Doctor.FirstPage.Gui.dll"));
                    dynamic frmAsy = assembly.CreateInstance("jalmeDor.Emr.Doctor.FirstPage.Gui.frmInHjalririaMainRecord_2012New");
                    frmAsy.MdiParent = clsGlobalValueTool.s_frmMDIParent;
                    frmAsy.Show();
                }
            }
        }
        private void SetPatientInfo1_DataChanged(object sender, Patient objPatient)
        {

            SelPatientBed(objPatient);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 选择病人编号
        /// </summary>
        /// <param name="p_CurrentPatient"></param>
        private void SelPatientBed(Patient p_CurrentPatient)
        {
            try
            {
                if (p_CurrentPatient == null)
                    return;
                // m_mthSetCurPatient is looked up by name on the parent form, and nothing happens
                // if it is absent. Any exception, such as Trim on a null bed number, is caught and
                // ignored.
                Type t = clsGlobalValueTool.s_frmMDIParent.GetType();
                MethodInfo method = t.GetMethod("m_mthSetCurPatient");
                // The label is "当前病人:" followed by the trimmed name and bed number, separated by
                // spaces.
                if (method != null)
                    method.Invoke(clsGlobalValueTool.s_frmMDIParent, new object[] { "当前病人:  " + p_CurrentPatient.m_strName_CHR.Trim() + "   " + p_CurrentPatient.m_strBedno_CHR.Trim() });
            }
            catch (Exception oe)
            {

            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Opens or focuses the tab for a menu item. The title and tag are computed first. If the
        /// tag is already in dicLoadMenus, the matching tab is selected; otherwise the module is
        /// created through m_mthRunModoule, its events are hooked to this form, and the tab is
        /// added. Patient and case arguments may be null or empty, and null parts of the tag print
        /// as empty text.
        /// </summary>
        public void m_mthAddTabItem(cRMenuItem menItem, string p_strPatientName, string p_strRegsiterId,
            string p_strDeptID, string p_strCaseID, string p_strCaseMode, string strCasename, string strEditMode)
        {
            EmrControl.TabControl.TabItem tbItem = new EmrControl.TabControl.TabItem();
            String StrTitle = "";
            // Editor tabs are titled by case name, cut to 4 characters plus "..". Case name
            // "AdmissionNote" with patient "ABCDEF" gives "Admi..(ABCD..)".
            if (menItem.m_strMenuID == "BLBJ" && !string.IsNullOrEmpty(strCasename))
            {
                // For a case name shorter than 4 characters, the full name is shown with the
                // patient in parentheses. With no patient name, the menu name is shown instead.
                if (strCasename.Length < 4)
                {
                    if (string.IsNullOrEmpty(p_strPatientName))
                        StrTitle = string.Format("{0} ", menItem.m_strMenuName);
                    else
                    {
                        // Names longer than 4 characters are cut to 4 plus "..", so "ABCDEF" shows
                        // as "ABCD..".
                        String strPatientName = p_strPatientName.Length > 4 ? p_strPatientName.Substring(0, 4) + ".." : p_strPatientName;
                        StrTitle = string.Format("{0} ({1})", strCasename, strPatientName);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(p_strPatientName))
                        StrTitle = string.Format("{0}", strCasename.Substring(0, 4));
                    else
                    {
                        String strPatientName = p_strPatientName.Length > 4 ? p_strPatientName.Substring(0, 4) + ".." : p_strPatientName;
                        StrTitle = string.Format("{0}({1})", strCasename.Substring(0, 4) + "..", strPatientName);
                    }
                }
                
            }
            else
            {
                if (string.IsNullOrEmpty(p_strPatientName))
                    StrTitle = string.Format("{0} ", menItem.m_strMenuName);
                else
                {
                    String strPatientName = p_strPatientName.Length > 4 ? p_strPatientName.Substring(0, 4) + ".." : p_strPatientName;
                    StrTitle = string.Format("{0} ({1})", menItem.m_strMenuName, strPatientName);
                }
            }
            tbItem.Header = StrTitle;

            String strTag = "";
            // The portal always gets a fixed header and the bare tag "BRMH", so only one portal
            // tab can exist, whatever patient is passed.
            if (menItem.m_strMenuID == "BRMH")
            {
                tbItem.Header = "病人门户";
                strTag = string.Format("{0}", menItem.m_strMenuID);
            }
            else
            {
                // For example, menu BLBJ, register R1, department D2 and case C3 give
                // "BLBJ-R1-D2-C3".
                strTag = string.Format("{0}-{1}-{2}-{3}", menItem.m_strMenuID, p_strRegsiterId,
                    p_strDeptID, p_strCaseID);
            }
            tbItem.Tag = strTag;
            // This relies on dicLoadMenus staying in step with the tabs; the loop then finds the
            // tab whose Tag string equals the tag.
            if (dicLoadMenus.Contains(strTag))//避免重复打开
            {
                foreach (TabItem tab in this.docTab.Items)
                {
                    if (tab.Tag.ToString() == strTag)
                    {
                        this.docTab.SelectedItem = tab;
                        break;
                    }
                }
            }
            else
            {
                // m_mthRunModoule returns either the module instance or an error string. An error
                // string fails the UserControl cast below, so a tab with a header but no content
                // is still added.
                Object objTab = m_mthRunModoule(menItem.m_strMenuID, p_strRegsiterId, p_strDeptID,
                    p_strCaseID, p_strCaseMode, strCasename, strEditMode, p_strPatientName);
                UserControl UserC = objTab as UserControl;
                if (UserC != null)
                {
                    if (objTab is PastCase)
                    {
                        // A past-case view whose m_blnIsShow is false is dropped: no tab is added
                        // and its tag is never recorded.
                        if (!(objTab as PastCase).m_blnIsShow) return;
                    }
                    tbItem.Content = UserC;
                    frmMyCaseCenterWpf my = UserC as frmMyCaseCenterWpf;
                    if (my != null)
                    {
                        // The bool is copied at creation only, so later changes to
                        // m_bnlIsCrossPatient do not reach tabs that are already open.
                        my.m_bnlIsCrossPatient = m_bnlIsCrossPatient;
                        //病历浏览双击事件
                        my.dgDobleClike += new frmMyCaseCenterWpf.DgDoubleClikHandle(frmMyCase_dgDobleClike);
                        //病历浏览诊断事件
                        my.dgDiagnosisClike += new frmMyCaseCenterWpf.DgDiagnosisClickHandle(frmMyCase_dgDiagnosisClike);
                    }
                    AppWindow ap = UserC as AppWindow;
                    if (ap != null)
                    {
                        //切换病人单击事件
                        ap.selectPatient += new AppWindow.selectPatientHandle(frmBrmh_selectPatient);
                        // This is called only after selectPatient is hooked, so any selection
                        // raised during the call already reaches frmBrmh_selectPatient.
                        ap.InitDgSelectFrist();
                        //病历浏览双击事件
                        ap.caseDobleClike += new AppWindow.CaseDoubleClikHandle(frmBrmh_caseDobleClike);
                        //病历浏览单击事件
                        ap.WriteCaseClike += new AppWindow.WriteCaseClikHandle(frmBrmh_WriteCaseClike);
                    }

                    frmEditCase editCase = UserC as frmEditCase;
                    if (editCase != null)
                    {
                        editCase.m_bnlIsCrossPatient = m_bnlIsCrossPatient;
                       // Through these events the editor asks this form to refresh case lists in
                       // other tabs and to check whether a register ID belongs to the selected
                       // patient.
                       editCase.RefreshCaseList +=new frmEditCase.RefreshCaseListHandle(frmCase_RefreshCaseList);
                       editCase.CheckIsCruentPatient+=new frmEditCase.CheckIsCruentPatientHandle(frmCase_CheckIsCruentPatient);
                    }
                }
                docTab.AddTabItem(tbItem);
            }
        }
        /// <summary>
        /// 刷新病历列表
        /// </summary>
        /// <param name="strParas"></param>
        private void frmCase_RefreshCaseList(object sender,string strParas)
        {
            // Refreshes every open tab: case centers reload their case list, portals reload case
            // types, and other content is left alone.
            foreach (TabItem tab in this.docTab.Items)
            {
                frmMyCaseCenterWpf myCase = tab.Content as frmMyCaseCenterWpf;
                if (myCase != null)
                    myCase.RefreshCaseList();
                AppWindow appWindow = tab.Content as AppWindow;
                if (appWindow != null)
                {
                    appWindow.RefreshCaseType();
                }
            }
        }
        private bool frmCase_CheckIsCruentPatient(object sender, string p_strThisRegisterID)
        {
            // Compares against the currently selected patient, so one must be selected when the
            // editor raises this.
            if (SetPatientInfo1.m_SelectedPatient.m_strRegisterID == p_strThisRegisterID)//当前操作病人
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// 写病历事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="strPara"></param>
        private void frmBrmh_WriteCaseClike(object sender,string strPara)
        {
            cRMenuItem item = new cRMenuItem();
            item.m_strMenuID = "BLLR";
            item.m_strMenuName = "病历录入";
            // Case entry uses the register ID from the event but the name and department of the
            // selected patient, and passes an empty case ID.
            if (SetPatientInfo1.m_SelectedPatient == null)
            {
                clsMessageBox.Show("请点击“切换病人”按钮，选择病人！");
            }
            else
                m_mthAddTabItem(item, SetPatientInfo1.m_SelectedPatient.m_strName_CHR, strPara, SetPatientInfo1.m_SelectedPatient.m_strDeptID_CHR, "", "", "", "");
        }
        private void frmBrmh_caseDobleClike(object sender, WpfControlLib.ucCaseList.clsCaseList dgItem)
        {
            cRMenuItem item = new cRMenuItem();
            item.m_strMenuID = "BLBJ";
            item.m_strMenuName = "病历编辑";
            string strEditMode = "";
            // Edit mode "1" is passed to the editor when the case status is "1" or the archive
            // status is "1" or "2"; otherwise the mode stays empty.
            if ((dgItem.m_strStatus == "1" || dgItem.m_strArchivedStatus == "1") || dgItem.m_strArchivedStatus == "2")
            {
                strEditMode = "1";
            }
            // Set before opening because m_mthRunModoule writes this flag into the editor's
            // parameter string and m_mthAddTabItem copies it onto the editor.
            m_bnlIsCrossPatient = dgItem.m_bnlIsCrossPatient;
            m_mthAddTabItem(item, dgItem.m_strPatientName, dgItem.m_strRegisterid,
                dgItem.m_strDeptID, dgItem.m_strCaseSeqId, dgItem.m_strCaseType, dgItem.m_strCaseName, strEditMode);
        }
        private void frmBrmh_selectPatient(object sender, clsEmrBedModule dgItem)
        {
            // Later menu clicks read m_SelectedPatient for the name, register ID and department,
            // so this assignment decides which patient new tabs open for.
            SetPatientInfo1.m_SelectedPatient = ReturnPatient( dgItem );
            m_bnlIsCrossPatient = dgItem.m_bnlIsCross;
        }
        /// <summary>
        /// Builds a Patient from the bed record. State, days in hospital and stay status are
        /// translated by the helpers below; the other fields are copied as they are.
        /// </summary>
        private Patient ReturnPatient(clsEmrBedModule info)
        {
            Patient patient = new Patient();
            patient.m_strAge_CHR = info.m_objInbedPatient.m_intAge.ToString();
            patient.m_strBedno_CHR = info.m_strCODE_CHR;
            patient.m_strCaseDoctorName = info.m_strCaseDoctorName;
            patient.m_strDeptID_CHR = info.m_objInbedPatient.m_strDEPTID_CHR;
            patient.m_strDeptName_CHR = info.m_strDEPTNAME_CHR;
            patient.m_strDiagnosis = info.m_objInbedPatient.m_strDiagnos;
            patient.m_strHISInDate = info.m_strHISInDate;
            patient.m_strIllness = m_strGetState(info.m_objInbedPatient.m_intSTATE_INT);
            patient.m_strInDays = m_strInDays(info.m_objInbedPatient.m_dtmHISInDate);
            patient.m_strInPatientNo = info.m_strHISInPatientID;
            patient.m_strInStatus = m_strGetPSTATUS(info.m_objInbedPatient.m_intPSTATUS_INT);
            patient.m_strName_CHR = info.m_strLASTNAME_VCHR;
            patient.m_strPayType = info.m_objInbedPatient.m_strPayTypeName;
            patient.m_strRegisterID = info.m_objInbedPatient.m_strREGISTERID_CHR;
            patient.m_strSEX_CHR = info.m_strSEX_CHR;
            return patient;
        }

        private string m_strInDays(DateTime dtInDate)
        {
            clsGetCurrentTime currDT = new clsGetCurrentTime();
            // Uses database time rather than the local clock. TimeSpan.Days drops the partial day,
            // so an admission 3 days and 20 hours ago yields "3".
            DateTime dtNow = currDT.m_dtmDateTimeNowFromDB();
            return (dtNow - dtInDate).Days.ToString();
        }
        private string m_strGetState(int p_intState)
        {
            // 1 maps to 危 and 2 to 急; any other value, including 0 or a negative number, maps to
            // 一般.
            if (p_intState == 1)
            {
                return "危";
            }
            else if (p_intState == 2)
            {
                return "急";
            }
            else
                return "一般";
        }

        private string m_strGetPSTATUS(int p_intPSTATUS)
        {
            string strPSTATUS = "";
            // Codes 0 to 4 map to the five stay states; any other code returns an empty string.
            switch (p_intPSTATUS)
            {
                case(0 ):
                    strPSTATUS = "下床" ;
                    break;
                case(1 ):
                    strPSTATUS = "在床" ;
                    break;
                case(2 ):
                    strPSTATUS = "预出院" ;
                    break;
                case(3 ):
                    strPSTATUS = "实际出院" ;
                    break;
                case(4 ):
                    strPSTATUS = "请假" ;
                    break;
            }
            return strPSTATUS;
        }
        private void frmMyCase_XjClik(object sender,string str)
        {
          
            // Opens a new-case editor tab for the selected patient, with an empty case ID and the
            // given case type. The selected patient must be set, since its fields are read
            // directly.
            cRMenuItem item = new cRMenuItem();
            item.m_strMenuID = "BLBJ";
            item.m_strMenuName = "病历编辑";
            m_mthAddTabItem(item, SetPatientInfo1.m_SelectedPatient.m_strName_CHR,
                    SetPatientInfo1.m_SelectedPatient.m_strRegisterID, SetPatientInfo1.m_SelectedPatient.m_strDeptID_CHR,"", str,null,null);
        }
        //病人浏览双击病历事件
        private void frmMyCase_dgDobleClike(object sender, frmMyCaseCenterWpf.MyCaseList dgItem)
        {
            cRMenuItem item = new cRMenuItem();
            item.m_strMenuID = "BLBJ";
            item.m_strMenuName = "病历编辑";
            string strEditMode = "";
            //已归档或者作废的病历或者二审通过不可以编辑
            if ((dgItem.m_strStatus == "1" || dgItem.m_strArchivedStatus == "1") || dgItem.m_strArchivedStatus == "2")
            {
                strEditMode = "1";
            }
            // The tag includes the case ID, so each case opens in its own tab, and reopening a
            // case returns to its tab.
            m_mthAddTabItem(item, dgItem.m_strPatientName, dgItem.m_strRegisterid,
                dgItem.m_strDeptID, dgItem.m_strCaseSeqId, dgItem.m_strCaseType, dgItem.m_strCasename, strEditMode);
        }

        //病人浏览诊断事件
        private void frmMyCase_dgDiagnosisClike(object sender, MouseButtonEventArgs e)
        {
            // Opens diagnosis entry for the selected patient. No case ID is given, so there is one
            // tab per register ID and department.
            cRMenuItem menu = new cRMenuItem();
            menu.m_strMenuID = "ZDLR";
            menu.m_strMenuName = "诊断录入";
            m_mthAddTabItem(menu, SetPatientInfo1.m_SelectedPatient.m_strName_CHR, SetPatientInfo1.m_SelectedPatient.m_strRegisterID, SetPatientInfo1.m_SelectedPatient.m_strDeptID_CHR, null, null, null, null);
        }
        #endregion 
        /// <summary>
        /// Maps a menu ID to a DLL, a class and an operation string. It then loads the DLL, creates
        /// the class (the name is matched ignoring case) and invokes the operation. It returns the
        /// instance, or one of the error strings "Invalid Dll Name", "Load Assembly Error" or
        /// "Create Instance Error".
        /// </summary>
        public Object m_mthRunModoule(string StrMenuID, string strRegisterID, string strDeptID, string strCaseSeqID,
            string strCaseType, string strCasename, string strEditMode, string strPatientName)
        {
            clsModule objModule = new clsModule();
            switch (StrMenuID)
            {
                case ("BRMH"):
                    objModule.m_strModuleName = "病人门户";
                    objModule.m_strDllName = @"Emr.PatientExplorer.dll";
                    objModule.m_strClassName = "Emr.PatientExplorer.AppWindow";
                    objModule.m_strOprName = "TShow";
                    break;
                case ("BLLR"):
                    objModule.m_strModuleName = "病历录入";
                    objModule.m_strDllName = @"Emr.EditorTool.dll";
                    objModule.m_strClassName = "Emr.Editor.frmMyCaseCenterWpf";
                    string s = strRegisterID+","+strDeptID; 
                    objModule.m_strOprName = "TShow("+s+")";
                    break;
                case ("BLBJ"):
                    objModule.m_strModuleName = "病历编辑";
                    objModule.m_strDllName = @"Emr.EditorTool.dll";
                    objModule.m_strClassName = "Emr.Editor.frmEditCase";
                    // For example, register R1, case C3, type T, mode "1", patient P and no cross
                    // flag give "TShow(R1^_^C3^_^T^_^1^_^P^_^false)". Null parts become empty text
                    // between separators.
                    objModule.m_strOprName = "TShow(" + strRegisterID + "^_^" + strCaseSeqID + "^_^" +
                        strCaseType + "^_^" + strEditMode + "^_^" + strPatientName + "^_^" + (m_bnlIsCrossPatient ? "true" : "false")   + ")";
                    break;
               
                // ZYZL, BASY, ZSK and unknown IDs set no DLL name. The path lookup below then
                // matches no file, and "Invalid Dll Name" is returned.
                case ("ZYZL"):
                    break;
                case ("BASY"):
                    break;
                case ("KKXZ"):
                    objModule.m_strModuleName = "跨科协作";
                    objModule.m_strDllName = @"Emr.EditorTool.dll";
                    objModule.m_strClassName = "Emr.Editor.frmCrossDeptCooperation";
                    objModule.m_strOprName = "m_thShow(" + strRegisterID + "," + strDeptID + ")";
                    break;
                case ("SJZ"):
                    objModule.m_strModuleName = "时间轴";
                    objModule.m_strDllName = @"jalmeDor.Emr.EditorTool.PatientDetailView.dll";
                    objModule.m_strClassName = "jalmeDor.Emr.EditorTool.PatientDetailView.MainWindow";
                    objModule.m_strOprName = "m_thShow(" + strRegisterID + ")";
                    break;
                case ("ZSK"):
                    break;
                case ("JWBL"):
                    objModule.m_strModuleName = "既往病历";
                    objModule.m_strDllName = @"jalmeDor.Emr.EditorTool.PatientDetailView.dll";
                    objModule.m_strClassName = "jalmeDor.Emr.EditorTool.PatientDetailView.PastCase";
                    objModule.m_strOprName = "m_thShow(" + strRegisterID + ")";
                    break;
                case ("BAJY"):
                    objModule.m_strModuleName = "病案借阅";
                    objModule.m_strDllName = @"jalmeDor.Emr.EditorTool.PatientDetailView.dll";
                    objModule.m_strClassName = "jalmeDor.Emr.EditorTool.PatientDetailView.frmCaseHistoryCheckOutApply";
                    objModule.m_strOprName = "m_thShow(" + strRegisterID + ")";
                    break;
                case ("ZDLR"):
                    objModule.m_strModuleName = "诊断录入";
                    objModule.m_strDllName = @"Emr.EditorTool.dll";
                    objModule.m_strClassName = "Emr.Editor.frmDiagnosisMain";
                    objModule.m_strOprName = "m_thShow(" + strRegisterID + "," + strDeptID + ")";
                    break;
                case ("TYBD"):
                    objModule.m_strModuleName = "通用表单";
                    objModule.m_strDllName = @"Emr.EditorTool.dll";
                    objModule.m_strClassName = "Emr.Editor.frmEditorModuleList";
                    objModule.m_strOprName = "m_thShow(" + strRegisterID + "," + strDeptID + ")";
                    break;
            }

            string StrIndex = m_strGetValidPath(objModule.m_strDllName);
            if (StrIndex == "" || StrIndex == null)
                return "Invalid Dll Name";
            Assembly _assembly = Assembly.LoadFrom(StrIndex);
            if (_assembly == null)
                return "Load Assembly Error";
            object obj = _assembly.CreateInstance(objModule.m_strClassName, true);
            if (obj == null)
                return "Create Instance Error";

            Type _Type = obj.GetType();
            MethodInfo _method;
            //动态方法反射
            string _OprName = objModule.m_strOprName;
            // An operation of the form "Name(arg)" calls a method taking one string, with the text
            // between the first "(" and the last character as the argument. "TShow(R1,D2)" has
            // intPos 5 and length 12, so 5 characters are read from index 6, giving "R1,D2", and
            // TShow(string) is looked up.
            int intPos = _OprName.IndexOf("(");

            //有参方法
            if (intPos != -1)
            {
                string sParamenter = _OprName.Substring(intPos + 1, _OprName.Length - intPos - 2);
                _OprName = _OprName.Substring(0, intPos);
                _method = _Type.GetMethod(_OprName, new Type[] { typeof(string) });
                _method.Invoke(obj, new object[] { sParamenter });
            }
            else//无参方法或采用模式父类的无参方法
            {
                // Without a parenthesis, a parameterless method with exactly this name is called,
                // e.g. "TShow" for the portal.
                _method = _Type.GetMethod(objModule.m_strOprName, new Type[] { });
                _method.Invoke(obj, null);
            }
            if (_method == null)
                return "Get Method Error";
            return obj;
        }

        /// <summary>
        /// Tries the name as given, then relative to the current directory, then under the
        /// application's startup folder. Returns the first path that exists as a file, or null.
        /// </summary>
        private string m_strGetValidPath(string strPath)
        {
            string strBuf = strPath;
            if (File.Exists(strBuf))
                return strBuf;
            strBuf = @".\" + strPath;
            if (File.Exists(strBuf))
                return strBuf;
            strBuf = System.Windows.Forms.Application.StartupPath + @"\" + strPath;
            if (File.Exists(strBuf))
                return strBuf;
            return null;
        }

        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton toggle = sender as ToggleButton;
            if (toggle != null)
            {
                DoubleAnimation da = new DoubleAnimation();
                DoubleAnimation Data = new DoubleAnimation();
                Boolean bl = toggle.IsChecked.HasValue && toggle.IsChecked.Value;
                // When checked, the side menu's width animates from 140 to 0 over half a second;
                // when unchecked, it grows back from 0 to 140.
                if (bl)
                {
                    da.From = 140;
                   da.To = 0;
                    Data.From = SetPatientInfo1.ActualWidth;
                    Data.To = SetPatientInfo1.ActualWidth + 140;
                }
                else
                {
                    da.From = 0;
                    da.To = 140;
                    Data.From = SetPatientInfo1.ActualWidth;
                    Data.To = SetPatientInfo1.ActualWidth-140 ;
                }
                // A fresh name scope on each click lets the storyboard find RMenuList by name.
                // Registering the same names twice in one scope would throw.
                NameScope.SetNameScope(this, new NameScope());

                this.RegisterName(SetPatientInfo1.Name, SetPatientInfo1);
                this.RegisterName(RMenuList.Name, RMenuList);
                da.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                Data.Duration = new Duration(TimeSpan.FromSeconds(0.5));
                Storyboard.SetTargetName(da, RMenuList.Name);
                Storyboard.SetTargetProperty(da, new PropertyPath(FrameworkElement.WidthProperty));
                Storyboard stb = new Storyboard();
                stb.Children.Add(da);
                stb.Begin(this);
            }
        }
        #region 关闭病人浏览页签
        private void docTab_TabItemClosed(object sender, EmrControl.TabControl.TabItemEventArgs e)
        {
            if (e.TabItem.Tag == null)
                return;
            // Forgetting the tag lets the same menu, patient and case be opened again as a new
            // tab. Tabs without a tag are ignored.
            dicLoadMenus.Remove(e.TabItem.Tag.ToString());
        }
        #endregion
        
        #region 添加浏览页签
        private void docTab_TabItemAdded1(object sender, EmrControl.TabControl.TabItemEventArgs e)
        {
            if (e.TabItem.Tag == null)
                return;
            string strTag = e.TabItem.Tag.ToString();
            // The Contains guard keeps each tag in the list only once.
            if (!dicLoadMenus.Contains(strTag))
            {
                dicLoadMenus.Add(strTag);
            }
        }
        #endregion
        #region 病历浏览页面关闭提示保存方法
        private void docTab_TabItemClosing(object sender, EmrControl.TabControl.TabItemCancelEventArgs e)
        {
            try
            {
                // Only applies when the sender is a tab holding a case editor; every other tab
                // closes with no checks.
                if (!(sender is TabItem) || !((sender as TabItem).Content is frmEditCase))
                {
                    return;
                }

                // With no unsaved changes, only the auto-save timer is stopped and no prompt is
                // shown.
                if (!((sender as TabItem).Content as frmEditCase).editor.m_blnCruTalTextChanged())
                    if ((sender as TabItem).Content is frmEditCase)
                        ((sender as TabItem).Content as frmEditCase).timer1.Stop();//停止自动保存的时间

                // The save prompt appears only for a changed case that already has a case ID and
                // whose editor mode label is not "只读".
                if (((sender as TabItem).Content as frmEditCase).editor.m_blnCruTalTextChanged())
                    if (((sender as TabItem).Content as frmEditCase).m_strCaseSeqID != null)
                    {
                        if (((sender as TabItem).Content as frmEditCase).lblEditorMode.Content.ToString() != "只读")
                        {
                            clsEditorDomain m_clsEditorDomain = new clsEditorDomain();

                            DataTable dtLockInfo;
                            // Lock information is read for the editor's register and case, and
                            // only its first row is checked.
                            m_clsEditorDomain.m_lngGetLockToEditTool(((sender as TabItem).Content as frmEditCase).editor.m_strCrRegister, ((sender as TabItem).Content as frmEditCase).m_strCaseSeqID, out dtLockInfo);
                            // A case locked by a different employee closes without a prompt, so
                            // this user cannot save over a case another user holds.
                            if (dtLockInfo.Rows[0]["CASEISLOCK_BOOL"].ToString() != "0" && clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID != dtLockInfo.Rows[0]["LOCKDOCTOR_VCHR"].ToString())
                            {
                                return;
                            }
                            MessageBoxResult mr = MessageBox.Show("是否保存病历信息", "保存弹出框", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);

                            if (mr == MessageBoxResult.Yes)
                            {
                                frmEditCase frm = (sender as TabItem).Content as frmEditCase;

                                // Yes runs the editor's auto-save in its current mode, then a full
                                // save, then drops the tag. The tag is removed again when the tab
                                // is closed, which does no harm because List.Remove ignores a
                                // missing item.
                                frm.IAutoSave2(frm.m_strEditorMode);
                                frm.editor.m_mthSaveCaseInfo();
                                if (e.TabItem.Tag == null)
                                    return;
                                dicLoadMenus.Remove(e.TabItem.Tag.ToString());
                            }
                            else if (mr == MessageBoxResult.No)
                            {
                                if (e.TabItem.Tag == null)
                                    return;
                                dicLoadMenus.Remove(e.TabItem.Tag.ToString());
                            }
                            // The timer is stopped whichever button was pressed.
                            if ((sender as TabItem).Content is frmEditCase)
                                ((sender as TabItem).Content as frmEditCase).timer1.Stop();//停止自动保存的时间
                        }
                    }
            }
            catch (Exception ex)
            {
                // Exceptions, such as an empty lock table, are logged instead of being passed to
                // the tab control.
                clsLogText logErrorBuff = new clsLogText();
                bool BlnLog = logErrorBuff.LogError(ex);
            }
        }
        #endregion
    }
}
