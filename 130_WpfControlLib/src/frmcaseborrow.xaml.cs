/*
 * Drives a review window for case borrow applications: it loads pending applications into a list
 * view, tracks which ones the user ticks, and approves or rejects them in bulk. Ticking a checkbox
 * records two parallel keys: the checkbox Tag and the case sequence ID parsed from its Content.
 * Both buttons first ask an editor domain, loaded by reflection from Emr.EditorTool.dll, whether
 * any selected case is locked, then whether any is temp-locked. The pass or no-pass calls are sent
 * per Tag, and the list is reloaded, only if neither check reports a case. Closing the window
 * flags the owning to-do control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using Emr.EditorToolValueObject;
using WpfControlLib.DataDomain;
using jalmeDor;
namespace WpfControlLib
{
    public partial class frmCaseBorrow : EmrControl.WpfWinBase
    { 
        /// <summary>
        /// Owning to-do control, set only by the second constructor; it is null when the window is
        /// opened with the parameterless one, which makes the Closed handler do nothing.
        /// </summary>
        private ucToBeDone tbd;
        /// <summary>
        /// Rows bound to the list view; the same instance is cleared and refilled on every reload
        /// rather than replaced.
        /// </summary>
        private ObservableCollection<CaseApply> lstCaseAppList = new ObservableCollection<CaseApply>();
        /// <summary>
        /// Tag values of ticked checkboxes; these are the keys passed to the pass and no-pass
        /// service calls.
        /// </summary>
        private List<string> lstCrdList = new List<string>();
        /// <summary>
        /// Created through reflection and typed dynamic, so its method names and signatures are
        /// checked only at run time; this works because the static objAsm below is initialized
        /// before any instance field initializer runs.
        /// </summary>
        dynamic objEditorDomain = objAsm.CreateInstance("Emr.Editor.clsEditorDomain", true);
        /// <summary>
        /// Case sequence IDs parsed from ticked checkbox content and kept in step with lstCrdList;
        /// used for the lock checks and for matching rows by m_strCaseSeqID.
        /// </summary>
        List<string> LstCaseApp = new List<string>();
        public frmCaseBorrow()
        {
            InitializeComponent();
            SelectByArossDept(); 
        }
        public frmCaseBorrow(ucToBeDone uc)
        {
            InitializeComponent();
            SelectByArossDept();
            tbd = uc;
        }
        /// <summary>
        /// Loaded once per type from the application base directory; if the file is missing, the
        /// type initializer throws and the window cannot be constructed.
        /// </summary>
        static System.Reflection.Assembly objAsm = System.Reflection.Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "\\Emr.EditorTool.dll");
        public clsEmrAcrossBorrowDeptDomain objCaseApplyListDomain = null;
        /// <summary>
        /// Reloads the pending applications and clears every selection list, so after a pass or
        /// no-pass the user starts with nothing ticked. When the service returns no rows,
        /// ItemsSource is not reassigned, but lstCaseAppList is left empty with Count 0, which the
        /// buttons use to close the window.
        /// </summary>
        public void SelectByArossDept()
        {
            List<clsCaseApplyVO> VO = null;
            objCaseApplyListDomain = new clsEmrAcrossBorrowDeptDomain();
            Int64 lonRes = objCaseApplyListDomain.m_lngCheckoutApp(out VO);
            lstCaseAppList.Clear();
            lstCrdList.Clear();
            LstCaseApp.Clear();
            if (VO != null && VO.Count > 0)
            {
                CaseApply caseApp;
                foreach (var emrOutPatientBorrow in VO)
                {
                    caseApp = new CaseApply();
                    caseApp.m_strRID = emrOutPatientBorrow.m_strRID;
                    caseApp.m_strCaseName = emrOutPatientBorrow.m_strCaseName;
                    caseApp.m_strLastName = emrOutPatientBorrow.m_strLastName;
                    caseApp.m_DatApplyTime = emrOutPatientBorrow.m_DatApplyTime;
                    caseApp.m_strReviewGroupID = emrOutPatientBorrow.m_strReviewGroupID;
                    caseApp.m_strCaseSeqID = emrOutPatientBorrow.m_strCaseSeqID;
                    caseApp.m_strApplyReasons = emrOutPatientBorrow.m_strApplyReasons;
                    // The review status is converted by parsing its string form, so a value whose
                    // text is not an integer throws here; m_strHjalririaid, m_strApplIcantID and
                    // m_strTsreMasrks are never copied and stay null.
                    caseApp.m_intReviewStatus =Int32.Parse(emrOutPatientBorrow.m_intReviewStatus.ToString());
                    caseApp.m_strCaseId = emrOutPatientBorrow.m_strCaseId;
                    caseApp.m_strRegisterId = emrOutPatientBorrow.m_strRegisterId;
                    lstCaseAppList.Add(caseApp);
                }
                this.lsvCaseApply.ItemsSource = lstCaseAppList;
            }
        }
        /// <summary>
        /// Rejects every ticked application with the entered reason and does nothing when nothing
        /// is ticked.
        /// </summary>
        private void btnNoPass_Click(object sender, RoutedEventArgs e)
        {
            if (lstCrdList.Count > 0)
            {
                string reason =txtReason.Text.Trim().ToString();
                // The reason is trimmed first, so whitespace-only input also counts as empty and
                // stops the rejection.
                if (reason == "" || reason == string.Empty||reason==null)
                {
                    MessageBox.Show("请输入不通过理由！");
                    return;
                }
                List<string> list = new List<string>();
                // check IsLoked
                objEditorDomain.m_lngGetLockByID(LstCaseApp, out list);
                if (list != null && list.Count > 0)
                {
                    string listRecord = "";
                    foreach (var temp in list)
                    {
                        string tempStr = temp;
                        listRecord = listRecord + "," + tempStr;
                    }
                    // Each ID was appended with a leading comma, so dropping the first character
                    // leaves a plain list: IDs a and b build ",a,b", which becomes "a,b".
                    listRecord = listRecord.Remove(0, 1);
                    MessageBox.Show("病历：" + listRecord + "已被锁定！");
                }
                else
                {
                    List<clsCaseApplyVO> lstCaseApplyVOS = new List<clsCaseApplyVO>();
                    clsCaseApplyVO emrCaseApply = null;
                    // Builds VOs holding only the sequence ID and register ID for each ticked
                    // sequence ID; a ticked ID with no matching row adds nothing, and rows sharing
                    // one sequence ID each add a VO.
                    foreach (var item in LstCaseApp)
                    {
                        foreach (CaseApply emrOutPatientBorrow in lstCaseAppList)
                        {
                            if (item == emrOutPatientBorrow.m_strCaseSeqID)
                            {
                                emrCaseApply = new clsCaseApplyVO();
                                emrCaseApply.m_strCaseSeqID = emrOutPatientBorrow.m_strCaseSeqID;
                                emrCaseApply.m_strRegisterId = emrOutPatientBorrow.m_strRegisterId;
                                lstCaseApplyVOS.Add(emrCaseApply);
                            }
                        }
                    }
                    if (lstCaseApplyVOS != null && lstCaseApplyVOS.Count > 0)
                    {
                        // Second gate over the same cases, this time passing the register IDs as
                        // well; any reported case again blocks the whole batch.
                        objEditorDomain.m_lngGetLockTempAndLockByID(lstCaseApplyVOS, out list);
                        if (list != null && list.Count > 0)
                        {
                            string listRecord = "";
                            foreach (var temp in list)
                            {
                                string tempStr = temp;
                                listRecord = listRecord + "," + tempStr;
                            }
                            listRecord = listRecord.Remove(0, 1);
                            MessageBox.Show("病历：" + listRecord + "已被锁定！");
                        }
                        else
                        {
                            // Rejection is sent once per Tag value, not per sequence ID; the
                            // return codes are ignored, so the reload follows whatever each call
                            // returned.
                            foreach (var emrCaseId in lstCrdList)
                            {
                                var temp = emrCaseId;
                                objCaseApplyListDomain.m_lngCaseIsNoPass(temp, reason);
                            }
                            SelectByArossDept();
                            // The window closes only once no pending applications remain after the
                            // reload.
                            if (lstCaseAppList.Count == 0)
                            {
                                this.Close();
                            }
                        }
                    }  
                }
            }
        }

        /// <summary>
        /// Approves every ticked application after the same two lock gates as the no-pass handler.
        /// </summary>
        private void btnPass_Click(object sender, RoutedEventArgs e)
        {
            if (lstCrdList.Count > 0)
            {
                List<string> list = new List<string>();

                // check IsLoked
                objEditorDomain.m_lngGetLockByID(LstCaseApp, out list);
                if (list != null && list.Count > 0)
                {
                    string listRecord = "";
                    foreach (var temp in list)
                    {
                        string tempStr = temp;
                        listRecord = listRecord + "," + tempStr;
                    }
                    listRecord = listRecord.Remove(0, 1);
                    MessageBox.Show("病历：" + listRecord + "已被锁定！");
                }
                else
                {
                    List<clsCaseApplyVO> lstCaseApplyVOS = new List<clsCaseApplyVO>();
                    clsCaseApplyVO emrCaseApply = null;
                    foreach (var item in LstCaseApp)
                    {
                        foreach (CaseApply emrOutPatientBorrow in lstCaseAppList)
                        {
                            if (item == emrOutPatientBorrow.m_strCaseSeqID)
                            {
                                emrCaseApply = new clsCaseApplyVO();
                                emrCaseApply.m_strCaseSeqID = emrOutPatientBorrow.m_strCaseSeqID;
                                emrCaseApply.m_strRegisterId = emrOutPatientBorrow.m_strRegisterId;
                                lstCaseApplyVOS.Add(emrCaseApply);
                            }
                        }
                    }
                    if (lstCaseApplyVOS != null && lstCaseApplyVOS.Count > 0)
                    {
                        objEditorDomain.m_lngGetLockTempAndLockByID(lstCaseApplyVOS, out list);
                        if (list != null && list.Count > 0)
                        {
                            string listRecord = "";
                            foreach (var temp in list)
                            {
                                string tempStr = temp;
                                listRecord = listRecord + "," + tempStr;
                            }
                            listRecord = listRecord.Remove(0, 1);
                            MessageBox.Show("病历：" + listRecord + "已被锁定！");
                        }
                        else
                        {
                            foreach (var emrCaseId in lstCrdList)
                            {
                                var temp = emrCaseId;
                                // Each Tag is marked passed, and then the whole sequence-ID list
                                // is updated in one call; both steps run before the reload clears
                                // the selection lists.
                                objCaseApplyListDomain.m_lngCaseIsPass(temp, true);
                            }
                            objCaseApplyListDomain.m_lngUpdateCaseStatus(LstCaseApp, true);
                            SelectByArossDept();
                        }
                    }
                }
            }
            // Unlike in the no-pass handler, this check sits outside the selection branch, so a
            // click with nothing ticked still closes the window when the list is already empty.
            if (lstCaseAppList.Count == 0)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Handles both states by reading IsChecked: the Tag is the service key, and the text
        /// between the first and second colons of Content, trimmed, is the sequence ID, so "No:
        /// 1001" yields "1001".
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Content without a colon makes arr[1] throw, as does a null Tag or Content; the empty
            // catch swallows these, so the box changes state without being recorded.
            try
            {
                CheckBox ckb = sender as CheckBox;
                string condition = ckb.Tag.ToString();
                string CrdName = ckb.Content.ToString();
                string[] arr = CrdName.Split(':');
                string txt = arr[1].Trim();
                if (ckb.IsChecked == true)
                {
                    // List.Add accepts duplicates and Remove drops only the first match, so the
                    // two lists stay paired only while each box toggles strictly between states.
                    LstCaseApp.Add(txt);
                    lstCrdList.Add(condition);
                }
                else 
                {
                    lstCrdList.Remove(condition);
                    LstCaseApp.Remove(txt);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Sets m_blnIsSelect on every bound row, and the change reaches the view through
        /// PropertyChanged; LstCaseApp and lstCrdList are not touched here.
        /// </summary>
        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                ObservableCollection<CaseApply> lst = this.lsvCaseApply.ItemsSource as ObservableCollection<CaseApply>;
                if (lst != null)
                {
                    foreach (CaseApply ma in lst)
                    {
                        ma.m_blnIsSelect = true;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Clears m_blnIsSelect on every bound row, again without changing the selection lists.
        /// </summary>
        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                ObservableCollection<CaseApply> lst = this.lsvCaseApply.ItemsSource as ObservableCollection<CaseApply>;
                if (lst != null)
                {
                    foreach (CaseApply ma in lst)
                    {
                        ma.m_blnIsSelect = false;
                    }
                }
            }
            catch
            { }
        }

        private void ckbrid_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Signals the owning to-do control by setting strBLWHcount to "1"; this is skipped when
        /// the window was opened without one.
        /// </summary>
        private void WpfWinBase_Closed(object sender, EventArgs e)
        {
            if (tbd != null)
            {
                tbd.strBLWHcount = "1";
            }
        }
        #region CaseApplyClass
        /// <summary>
        /// Bindable row for the list view; each setter stores the value and raises PropertyChanged
        /// with its own property name, even when the value is unchanged.
        /// </summary>
        public class CaseApply : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            //property
            private Boolean blnIsSelect;
            private string strRID;
            private string CaseSeqID;
            private string Hjalririaid;
            private string ApplIcantID;
            private string ApplyTime;
            private string ApplyReasons;
            private string ReviewGroupID;
            private int ReviewStatus;
            private string TsreMasrks;
            private string LastName;
            private string CaseName;
            private string CaseId;
            private string RegisterId;
            public CaseApply()
            {
            }
            public Boolean m_blnIsSelect
            {
                get { return blnIsSelect; }
                set { this.blnIsSelect = value; this.OnPropertyChanged("m_blnIsSelect"); }
            }
            public string m_strRID
            {
                get { return strRID; }
                set { this.strRID = value; this.OnPropertyChanged("m_strRID"); }

            }
            public string m_strCaseSeqID
            {
                get { return CaseSeqID; }
                set { this.CaseSeqID = value; this.OnPropertyChanged("m_strCaseSeqID"); }

            }
            public string m_strHjalririaid
            {
                get { return Hjalririaid; }
                set { this.Hjalririaid = value; this.OnPropertyChanged("m_strHjalririaid"); }

            }
            public string m_strApplIcantID
            {
                get { return ApplIcantID; }
                set { this.ApplIcantID = value; this.OnPropertyChanged("m_strApplIcantID"); }

            }
            public string m_DatApplyTime
            {
                get { return ApplyTime; }
                set { this.ApplyTime = value; this.OnPropertyChanged("m_DatApplyTime"); }

            }
            public string m_strApplyReasons
            {
                get { return ApplyReasons; }
                set { this.ApplyReasons = value; this.OnPropertyChanged("m_strApplyReasons"); }

            }
            public string m_strReviewGroupID
            {
                get { return ReviewGroupID; }
                set { this.ReviewGroupID = value; this.OnPropertyChanged("m_strReviewGroupID"); }
            }
            public int m_intReviewStatus
            {
                get { return ReviewStatus; }
                set { this.ReviewStatus = value; this.OnPropertyChanged("m_intReviewStatus"); }
            }
            public string m_strTsreMasrks
            {
                get { return TsreMasrks; }
                set { this.TsreMasrks = value; this.OnPropertyChanged("m_strTsreMasrks"); }
            }
            public string m_strLastName
            {
                get { return LastName; }
                set { this.LastName = value; this.OnPropertyChanged("m_strLastName"); }
            }
            public string m_strCaseName
            {
                get { return CaseName; }
                set { this.CaseName = value; this.OnPropertyChanged("m_strCaseName"); }
            }
            public string m_strCaseId
            {
                get { return CaseId; }
                set { this.CaseId = value; this.OnPropertyChanged("m_strCaseId"); }
            }
            public string m_strRegisterId
            {
                get { return RegisterId; }
                set { this.RegisterId = value; this.OnPropertyChanged("m_strRegisterId"); }
            }

        }
        #endregion
    }
}
