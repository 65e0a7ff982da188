/*
 * Shows one patient's medical records in two WPF grids and runs the record actions around them:
 * open, refresh, create, void, revoke submission, change the create date and apply for
 * maintenance. TShow takes "registerID,deptID", stores both parts in fields, builds the two
 * context menus and calls queryAsyn, which loads the records, sorts them by status into the
 * pending grid (0, 3, 9) or the submitted grid (1), and fills remaining-time text from time-limit
 * settings. Opening a record goes no further than raising dgDobleClike with the selected
 * MyCaseList after a read-permission check, which the double-click path skips when
 * m_bnlIsCrossPatient is set. The new, void and maintenance handlers re-check the patient's
 * archive state first and disable those buttons when the check is positive.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using Emr.EditorToolValueObject;
using Emr.EditorValueObject;
using Emr.Editor.Control;
using System.Windows.Controls.Primitives;

namespace Emr.Editor
{
    /// <summary>
    /// FRMMYCASECENTER.xaml 的交互逻辑
    /// </summary>
    public partial class frmMyCaseCenterWpf : UserControl
    {
        /// <summary>
        /// Serves the record-list query, the archive check in TShow, the create-date update and the
        /// single-record status lookup. queryAsyn and the action handlers use objEditorDomain or
        /// fresh clsEditorDomain instances for their other calls.
        /// </summary>
        private cls_DclCaseArchivingDomain objMyCaseListDomain;//数据层对象
        /// <summary>
        /// Shared by queryAsyn, queryAsynAferNew and the create and void handlers for time-limit
        /// configuration, archive checks, record creation and event logging. The open, revoke and
        /// permission paths create their own clsEditorDomain instead.
        /// </summary>
        private clsEditorDomain objEditorDomain;

        /// <summary>
        /// Backing field for m_strRegisterID. Handlers read the field and the property
        /// interchangeably, and both give the same value. It stays null until TShow runs, because
        /// neither constructor sets it.
        /// </summary>
        private String strRegisterID;

        public String m_strRegisterID
        {
            get { return strRegisterID; }
            set { strRegisterID = value; }
        }
        /// <summary>
        /// Department ID taken from the second part of the TShow argument. New records are created
        /// under it, and the void, new and maintenance handlers pass it as the department filter
        /// when they reload after an archive hit.
        /// </summary>
        private String strDeptID;

        public string m_strDeptID
        {
            get { return strDeptID; }
            set { strDeptID = value; }
        }

        /// <summary>
        /// Carries the MyCaseList of the row to open. The control only announces the choice; the
        /// subscriber does the actual opening.
        /// </summary>
        public delegate void DgDoubleClikHandle(object sender, MyCaseList dgItem);

        /// <summary>
        /// Raised by both "open" menu items and by the pending-grid double-click, always after the
        /// selection is known to be non-null. When nobody has subscribed, an open request ends
        /// silently.
        /// </summary>
        public event DgDoubleClikHandle dgDobleClike;
        /// <summary>
        /// 病历诊断收录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DgDiagnosisClickHandle(object sender, MouseButtonEventArgs e);

        /// <summary>
        /// 病历诊断收录
        /// </summary>
        public event DgDiagnosisClickHandle dgDiagnosisClike;

        /// <summary>
        /// 是否查看异地病人病例
        /// </summary>
        public bool m_bnlIsCrossPatient = false;

        /// <summary>
        /// Builds the domain objects but loads nothing. TShow must run before any list, menu or
        /// button state exists, because it sets the register and department IDs that every query
        /// uses.
        /// </summary>
        public frmMyCaseCenterWpf()
        {
            InitializeComponent();
            objMyCaseListDomain = new cls_DclCaseArchivingDomain();
            objEditorDomain = new clsEditorDomain();
        }
        /// <summary>
        /// 嵌入的窗体加载调用此函数显示窗体数据
        /// </summary>
        /// <param name="strParam">参数格式：病人登记ID,病人科室ID</param>
        public void TShow(string strParam)
        {
            // The argument must split into exactly two parts on commas. "A,B" gives register ID
            // "A" and department "B". "A" or "A,B,C" only shows the error message, and the fields,
            // menus and lists stay as they were.
            string[] param = strParam.Split(',');
            if (param.Count() != 2)
            {
                clsMessageBox.Show("传参错误！");
                return;
            }
            m_strRegisterID = param[0];
            m_strDeptID = param[1];
            //加载窗体数据
            m_dgvReportDetails.ContextMenu = CreateMenu();
            m_dgvFinishedDetails.ContextMenu = CreateMenu2();

            // A positive archive count disables new, void and maintenance. The else branch
            // re-enables only new and void and leaves btnWHSQ in its current state. The dispatched
            // part of queryAsyn sets all three again from its own archive check.
            long lngRes = objMyCaseListDomain.m_lngGetSepcifyDeptArchivingOutPatient(strRegisterID);
            if (lngRes > 0)
            {
                btnXJ.IsEnabled = false;
                btnZF.IsEnabled = false;
                btnWHSQ.IsEnabled = false;
            }
            else
            {
                btnXJ.IsEnabled = true;
                btnZF.IsEnabled = true;
            }

            // Empty department and case-type strings are passed through to m_lngGetMyCaseList, and
            // the refresh, revoke and public refresh calls pass them the same way.
            queryAsyn(strRegisterID, "", "");
        }
        /// <summary>
        /// 带注册ID参数的构建函数
        /// </summary>
        /// <param name="strRegiserID"></param>
        public frmMyCaseCenterWpf(string strRegiserID)
        {
            InitializeComponent();
            objMyCaseListDomain = new cls_DclCaseArchivingDomain();
            objEditorDomain = new clsEditorDomain();

            // This constructor fills only the case-type list. The register ID, menus and grids
            // still depend on a later TShow call.
            CaseTypeList1.LoadData(strRegiserID);
        }
        /// <summary>
        /// 创建病历列表右键菜单
        /// </summary>
        /// <returns></returns>
        private ContextMenu CreateMenu()
        {
            // Menu for the pending grid. "Open" and "Refresh" are always present, and a third item
            // is appended only under the condition below.
            ContextMenu m_rightKeyMenu = new ContextMenu();

            MenuItem btnDocReview = new MenuItem();
            btnDocReview.Header = "打开";
            btnDocReview.Click += new RoutedEventHandler(btMenu_Click);

            MenuItem mnuReflashCaseInfo = new MenuItem();
            mnuReflashCaseInfo.Header = "刷新";
            mnuReflashCaseInfo.Click += new RoutedEventHandler(btMenuReflash_Click);

            m_rightKeyMenu.Items.Add(btnDocReview);
            m_rightKeyMenu.Items.Add(mnuReflashCaseInfo);
            // The create-date item is added only when the logged-in employee holds a role whose
            // name contains "电子病历创建时间修改" and the current hjalriria ID equals the literal in this
            // condition. Both are read once, when the menu is built.
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole.AsEnumerable().Where(p => p.m_strNAME_VCHR.Contains("电子病历创建时间修改")).ToList().Count > 0 && clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR=="0001141")
            {
                MenuItem MenuItemModifyCreateDate = new MenuItem();
                MenuItemModifyCreateDate.Header = "更改创建日期";
                MenuItemModifyCreateDate.Click += new RoutedEventHandler(MenuItemModifyCreateDate_Click);
                m_rightKeyMenu.Items.Add(MenuItemModifyCreateDate);
            }
            return m_rightKeyMenu;
        }

        /// <summary>
        /// Lets the user pick a new create date for the selected pending record. The date goes to
        /// the domain call as single-element arrays, so one record is updated per use. Nothing
        /// happens when no row is selected or the picker is cancelled.
        /// </summary>
        private void MenuItemModifyCreateDate_Click(object sender, RoutedEventArgs e)
        {
            var item = m_dgvReportDetails.SelectedItem as MyCaseList;
            if (item == null)
                return;
            string caseid = item.m_strCaseid;
            string registerID = item.m_strRegisterid;
            Control.PickDatetimeWindow form = new Control.PickDatetimeWindow();
            form.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            if (form.ShowDialog() == true)
            {
                DateTime date = form.res;
                long lngRes = objMyCaseListDomain.m_lngUpdateCreateDateOfEMR(new DateTime[] { date }, new string[] { item.m_strRegisterid }, new string[] { item.m_strCaseid });
                // Any non-zero result counts as success here, unlike the other handlers in this
                // control, which require a positive result.
                if (lngRes != 0)
                {
                    // MyCaseList properties are auto-properties that raise nothing on set. The
                    // displayed text only changes because of the explicit OnPropertyChanged call
                    // that follows, and that call must stay after the assignment.
                    item.m_strCreateDate = date.ToString("yyyy/M/d H:mm:ss");
                    item.OnPropertyChanged("m_strCreateDate");
                }
                else
                {
                    MessageBox.Show("修改出错，请重新修改");
                }
            }
        }
        /// <summary>
        /// 创建右键菜单
        /// </summary>
        /// <returns></returns>
        private ContextMenu CreateMenu2()
        {
            ContextMenu m_rightKeyMenu = new ContextMenu();
            MenuItem btnDocReview = new MenuItem();
            btnDocReview.Header = "打开";
            btnDocReview.Click += new RoutedEventHandler(btMenu_Click2);

            MenuItem mnuReflashCaseInfo = new MenuItem();
            mnuReflashCaseInfo.Header = "刷新";
            mnuReflashCaseInfo.Click += new RoutedEventHandler(btMenuReflash_Click);

            MenuItem mnuCancelComfirm = new MenuItem();
            mnuCancelComfirm.Header = "撤销提交";
            mnuCancelComfirm.Click += new RoutedEventHandler(btmenuCancelComfirm_Click);
            m_rightKeyMenu.Items.Add(btnDocReview);
            m_rightKeyMenu.Items.Add(mnuReflashCaseInfo);
            m_rightKeyMenu.Items.Add(mnuCancelComfirm);
            return m_rightKeyMenu;
        }
        /// <summary>
        ///刷新病历列表菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btMenuReflash_Click(object sender, RoutedEventArgs e)
        {
            queryAsyn(strRegisterID, "", "");
        }
        /// <summary>
        ///打开病历列表菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btMenu_Click(object sender, RoutedEventArgs e)
        {
            MyCaseList m_clsCaseInfo = this.m_dgvReportDetails.SelectedItem as MyCaseList;
            if (m_clsCaseInfo == null)
                return;
            clsEditorDomain m_objEditorDomain = new clsEditorDomain();
            if (!m_objEditorDomain.m_blnIsHaveReadPermission(m_clsCaseInfo.m_strCaseid))
            {
                clsMessageBox.Show("没有阅读权限！");
                return;
            }

            if (dgDobleClike != null)
                dgDobleClike(sender, m_clsCaseInfo);
        }
        /// <summary>
        /// 撤销提交菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btmenuCancelComfirm_Click(object sender, RoutedEventArgs e)
        {
            // The submitted grid's selection is used because this item only exists on that grid's
            // menu.
            MyCaseList m_clsCaseInfo = this.m_dgvFinishedDetails.SelectedItem as MyCaseList;
            if (m_clsCaseInfo == null)
                return;
            // Revocation is refused only when all three match: status "1", pstatus "3" and
            // reviewstatus "2". With any other combination, for example reviewstatus "1", the
            // confirmation dialog is shown.
            if (m_clsCaseInfo.m_strStatus == "1" && m_clsCaseInfo.m_strPstatus == "3" && m_clsCaseInfo.m_strReviewstatus == "2")
            {
                clsMessageBox.Show("通过三级审核后不允许撤销提交！");
                return;
            }
            if (System.Windows.Forms.MessageBox.Show("要撤销该撤销此病历[" + m_clsCaseInfo.m_strCasename + "]吗 ？", "请确认", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.OK)
            {
                clsEditorDomain m_objEditorDomain = new clsEditorDomain();
                // Uses the record's own register ID and its sequence ID. After a positive result
                // the lists reload with no department or case-type filter.
                long lngRes = m_objEditorDomain.m_lngCancelPostCase(m_clsCaseInfo.m_strRegisterid, m_clsCaseInfo.m_strCaseSeqId);
                if (lngRes > 0)
                {
                    clsMessageBox.Show("撤销成功！");
                    queryAsyn(strRegisterID, "", "");
                }
                else
                {
                    clsMessageBox.Show("撤销失败！");
                }
            }
        }
        /// <summary>
        /// 打开列表菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btMenu_Click2(object sender, RoutedEventArgs e)
        {
            // Same flow as btMenu_Click, but reads the submitted grid's selection so "open" works
            // on whichever grid the menu came from.
            MyCaseList m_clsCaseInfo = this.m_dgvFinishedDetails.SelectedItem as MyCaseList;
            if (m_clsCaseInfo == null)
                return;
            clsEditorDomain m_objEditorDomain = new clsEditorDomain();
            if (!m_objEditorDomain.m_blnIsHaveReadPermission(m_clsCaseInfo.m_strCaseid))
            {
                clsMessageBox.Show("没有阅读权限！");
                return;
            }

            if (dgDobleClike != null)
                dgDobleClike(sender, m_clsCaseInfo);
        }

        private void m_dgvNeeToDoCase_LoadingRow(object sender, DataGridRowEventArgs e)
        {
        }

        private void m_dgvReportDetails_LoadingRow(object sender, DataGridRowEventArgs e)
        {
        }

        private void btnSreach_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// 获得DataGrid行对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public T GetParentObject<T>(DependencyObject obj) where T : FrameworkElement
        {
            // Starts at the parent of obj, so obj itself is never returned even when it is a T.
            // Returns the nearest ancestor of type T, or null when the walk reaches the root
            // without a match. TargetTest uses it to go from a clicked TextBlock up to its
            // DataGridRow.
            DependencyObject parent = VisualTreeHelper.GetParent(obj);

            while (parent != null)
            {
                if (parent is T)
                {
                    return (T)parent;
                }

                parent = VisualTreeHelper.GetParent(parent);
            }
            return null;

        }
        /// <summary>
        ///按条件查询病历列表
        /// </summary>
        /// <param name="p_satrtTime"></param>
        /// <param name="p_endTime"></param>
        /// <param name="ArrCaseType"></param>
        /// <param name="strInpatientId"></param>
        /// <param name="strPatientName"></param>
        private void SreachCaseList(DateTime p_satrtTime, DateTime p_endTime, String[] ArrCaseType, String strInpatientId, String strPatientName)
        {
        }

        public void m_mthShow()
        {
        }
        /// <summary>
        /// 执行查询病历
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <param name="strDeptID"></param>
        /// <param name="strCaseType"></param>
        private void queryAsyn(string strRegisterID, string strDeptID, string strCaseType)
        {
            // Loads both grids for one register ID with optional department and case-type filters.
            // The record query runs on the calling thread. List building, the time-limit queries
            // and the button updates are queued through Dispatcher.BeginInvoke, so the grids
            // change only after the current dispatcher work finishes. The parameter strRegisterID
            // shadows the field of the same name, so every use below refers to the argument.
            DataTable dt;
            CaseTypeList1.LoadData(strRegisterID);
            long lngRes = objMyCaseListDomain.m_lngGetMyCaseList(strRegisterID, strDeptID, strCaseType, out dt);

            //显示到表格上
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Both grids are cleared first. When the query returns no rows they stay empty,
                // and only the archive-based button update below still runs.
                m_dgvReportDetails.ItemsSource = null;
                m_dgvFinishedDetails.ItemsSource = null;
                ObservableCollection<MyCaseList> NeedCasesList = new ObservableCollection<MyCaseList>();
                ObservableCollection<MyCaseList> FinishCaseslist = new ObservableCollection<MyCaseList>();

                #region 请求未完成病历数据
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Each grid numbers its rows from 1 on its own counter. The pre-increment
                    // makes the first pending row "1" and the first submitted row "1".
                    int needCount = 0;
                    int finishCount = 0;
                    // Two pairs of parallel lists, one pair for pending records and one for
                    // submitted records. Index k in a case-ID list and index k in its sequence-ID
                    // list always describe the same record, so every removal must hit both lists
                    // at the same index.
                    List<string> caseids = new List<string>();
                    List<string> casesepqids = new List<string>();
                    List<string> caseids1 = new List<string>();
                    List<string> casesepqids1 = new List<string>();
                    foreach (DataRow dr in dt.Rows)
                    {
                        #region 构造MyCaseListVO
                        // Status "0", "3" or "9" goes to the pending grid and "1" to the submitted
                        // grid. Rows with any other status appear in neither grid.
                        if (dr["status_int"].ToString() == "0" || dr["status_int"].ToString() == "3" || dr["status_int"].ToString() == "9")
                        {
                            MyCaseList MyCase = new MyCaseList();
                            MyCase.m_strRowNum = (++needCount).ToString();
                            MyCase.m_strCaseid = dr["caseid_chr"].ToString();
                            MyCase.m_strDeptID = dr["deptid_chr"].ToString();
                            MyCase.m_strCasename = dr["casename_vchr"].ToString();
                            MyCase.m_strRegisterid = dr["registerid_chr"].ToString();
                            // DataRow cells hold DBNull for missing values, and DBNull.ToString()
                            // gives "", so missing text columns show as empty strings.
                            MyCase.m_strPatientName = dr["lastname_vchr"] == null ? "" : dr["lastname_vchr"].ToString();
                            MyCase.m_strCaseType = dr["casetype_int"].ToString();
                            MyCase.m_strCreatdoctorid = dr["creatdoctorid_vchr"].ToString();
                            MyCase.m_strCreatdoctorName = dr["creatdoctorName_vchr"].ToString();
                            MyCase.m_strCreateDate = dr["creatdate_dat"].ToString();
                            MyCase.m_strInpatientDat = dr["inpatient_dat"].ToString();
                            MyCase.m_strInpatientid = dr["inpatientid_chr"].ToString();
                            MyCase.m_strPstatus = dr["pstatus_int"].ToString();
                            MyCase.m_strReviewgroupid = dr["reviewgroupid_vchr"].ToString();
                            MyCase.m_strReviewstatus = dr["reviewstatus"].ToString();
                            MyCase.m_strStatus = dr["status_int"].ToString();
                            MyCase.m_strCaseSeqId = dr["CASESEQID_CHR"].ToString();
                            // An empty cell gives 0. Non-numeric text or a value outside the Int16
                            // range makes Convert.ToInt16 throw, and nothing in this lambda
                            // catches it.
                            MyCase.m_intIsMultiple = dr["ismultiple"] != null && dr["ismultiple"].ToString() != "" ? Convert.ToInt16(dr["ismultiple"].ToString()) : 0;
                            MyCase.m_strTsRemarks = dr["TSREMARKS"].ToString();
                            MyCase.timelimit_int = dr["timelimit_int"] != null && dr["timelimit_int"].ToString() != "" ? Convert.ToInt16(dr["timelimit_int"].ToString()) : 0;
                            MyCase.m_strArchivedStatus = dr["archivedstatus_int"].ToString();
                            // The "dw" column is split on '|': "a|b" gives code "a" and unit "b",
                            // and "a" gives code "a" and an empty unit. Split always returns at
                            // least one element, so an empty cell gives an empty code.
                            string[] dw = dr["dw"].ToString().Split('|');
                            if (dw.Length >= 1)
                                MyCase.timeunitCode_chr = dw[0];
                            else
                                MyCase.timeunitCode_chr = "";
                            if (dw.Length >= 2)
                                MyCase.timeunit_chr = dw[1];
                            else
                                MyCase.timeunit_chr = "";
                            // Only rows with a non-zero time limit join the deadline lookup. The
                            // rest keep an empty remaining-time text.
                            if (MyCase.timelimit_int != 0)
                            {
                                caseids.Add(dr["caseid_chr"].ToString().Trim());
                                casesepqids.Add(dr["CASESEQID_CHR"].ToString().Trim());
                            }
                            MyCase.m_strRecorddate_dat = dr["recorddate_dat"].ToString();
                            // Rows with a time limit keep timeLimitAndUnit_chr null here. The
                            // deadline passes below may fill it later.
                            if (MyCase.timelimit_int == 0)
                            {
                                MyCase.timeLimitAndUnit_chr = "";
                            }
                            else
                            {
                            }
                            NeedCasesList.Add(MyCase);
                        }
                        else if (dr["status_int"].ToString() == "1")
                        {
                            // Same field mapping as the pending branch, but the row goes to
                            // FinishCaseslist and the time-limited IDs to caseids1 and
                            // casesepqids1.
                            MyCaseList MyCase = new MyCaseList();
                            MyCase.m_strRowNum = (++finishCount).ToString();
                            MyCase.m_strCaseid = dr["caseid_chr"].ToString();
                            MyCase.m_strCasename = dr["casename_vchr"].ToString();
                            MyCase.m_strDeptID = dr["deptid_chr"].ToString();
                            MyCase.m_strRegisterid = dr["registerid_chr"].ToString();
                            MyCase.m_strPatientName = dr["lastname_vchr"] == null ? "" : dr["lastname_vchr"].ToString();
                            MyCase.m_strCaseType = dr["casetype_int"].ToString();
                            MyCase.m_strCreatdoctorid = dr["creatdoctorid_vchr"].ToString();
                            MyCase.m_strCreatdoctorName = dr["creatdoctorName_vchr"].ToString();
                            MyCase.m_strCreateDate = dr["creatdate_dat"].ToString();
                            MyCase.m_strInpatientDat = dr["inpatient_dat"].ToString();
                            MyCase.m_strInpatientid = dr["inpatientid_chr"].ToString();
                            MyCase.m_strPstatus = dr["pstatus_int"].ToString();
                            MyCase.m_strReviewgroupid = dr["reviewgroupid_vchr"].ToString();
                            MyCase.m_strReviewstatus = dr["reviewstatus"].ToString();
                            MyCase.m_strStatus = dr["status_int"].ToString();
                            MyCase.m_strCaseSeqId = dr["CASESEQID_CHR"].ToString();
                            MyCase.m_intIsMultiple = dr["ismultiple"] != null && dr["ismultiple"].ToString() != "" ? Convert.ToInt16(dr["ismultiple"].ToString()) : 0;
                            MyCase.m_strTsRemarks = dr["TSREMARKS"].ToString();
                            MyCase.timelimit_int = dr["timelimit_int"] != null && dr["timelimit_int"].ToString() != "" ? Convert.ToInt16(dr["timelimit_int"].ToString()) : 0;
                            MyCase.m_strArchivedStatus = dr["archivedstatus_int"].ToString();
                            string[] dw = dr["dw"].ToString().Split('|');
                            if (dw.Length >= 1)
                                MyCase.timeunitCode_chr = dw[0];
                            else
                                MyCase.timeunitCode_chr = "";
                            if (dw.Length >= 2)
                                MyCase.timeunit_chr = dw[1];
                            else
                                MyCase.timeunit_chr = "";
                            if (MyCase.timelimit_int != 0)
                            {
                                caseids1.Add(dr["caseid_chr"].ToString().Trim());
                                casesepqids1.Add(dr["CASESEQID_CHR"].ToString().Trim());
                            }
                            MyCase.m_strRecorddate_dat = dr["recorddate_dat"].ToString();
                            if (MyCase.timelimit_int == 0)
                            {
                                MyCase.timeLimitAndUnit_chr = "";
                            }
                            else
                            {
                            }
                            FinishCaseslist.Add(MyCase);
                        }
                        #endregion
                    }
                    #region 请求未完成病历时限
                    //检查病历是否限时书写
                    DataTable IsLimitTimeHandWriting;
                    // Returns one configuration row per time-limited case ID with caseid_vchr,
                    // sql_content_chr, timelimit_int and timeunit_chr. Every later pass indexes
                    // this table by row position.
                    objEditorDomain.m_lngGetConfigFieldByAllCaseId(caseids, out IsLimitTimeHandWriting);
                    List<string> sqls = new List<string>();
                    if (IsLimitTimeHandWriting != null)
                    {
                        if (IsLimitTimeHandWriting.Rows.Count > 0)
                        {
                            //将没有限时书写的病历剔除
                            for (int ii = 0; ii < caseids.Count; ii++)
                            {
                                bool tt = true;
                                for (int j = 0; j < IsLimitTimeHandWriting.Rows.Count; j++)
                                {
                                    if (IsLimitTimeHandWriting.Rows[j]["caseid_vchr"].ToString().Trim() == caseids[ii].Trim())
                                    {
                                        tt = false;
                                        break;
                                    }
                                }
                                if (tt)
                                {
                                    caseids.RemoveAt(ii);
                                    casesepqids.RemoveAt(ii);
                                }
                            }
                            // Rows whose statement fails isNeedSql are removed from the table and,
                            // through m_mthRemoveCase, from both ID lists. The ii-- keeps the next
                            // row from being skipped after RemoveAt. Kept statements are appended
                            // in table order, so afterwards sqls[k] always belongs to
                            // IsLimitTimeHandWriting.Rows[k].
                            for (int ii = 0; ii < IsLimitTimeHandWriting.Rows.Count; ii++)
                            {
                                if (!isNeedSql(IsLimitTimeHandWriting.Rows[ii]["sql_content_chr"].ToString()))
                                {
                                    string cid = IsLimitTimeHandWriting.Rows[ii]["caseid_vchr"].ToString().Trim();
                                    m_mthRemoveCase(caseids, casesepqids, cid);
                                    IsLimitTimeHandWriting.Rows.RemoveAt(ii);
                                    ii--;
                                }
                                else
                                    sqls.Add(IsLimitTimeHandWriting.Rows[ii]["sql_content_chr"].ToString());

                            }

                        }
                    }
                    // Statements are sent at most 20 per call. With 45 statements loopCount is 2
                    // and remainderCount is 5: the calls cover 0–19 and 20–39, and the remainder
                    // block covers 40–44. With 15, loopCount is 0 and the single-call branch runs.
                    int loopCount = sqls.Count / 20;
                    int remainderCount = sqls.Count % 20;
                    if (loopCount == 0)
                    {
                        //获取病历的限时书写截止时间
                        DataTable TimeLimitDt;
                        // The result is read as one row in which column j holds the value produced
                        // by statement j of the batch. That column position is how a result is
                        // tied back to its configuration row.
                        objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls, out TimeLimitDt);
                        // Results are applied only when the column count equals the configuration
                        // row count, so column j and configuration row j line up one to one.
                        if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0 && TimeLimitDt.Columns.Count == IsLimitTimeHandWriting.Rows.Count)
                        {
                            // For each remaining case ID, find its configuration row j, then the
                            // list item with the same sequence ID, and apply column j of the
                            // result to that item.
                            for (int ii = 0; ii < caseids.Count; ii++)
                            {
                                for (int j = 0; j < IsLimitTimeHandWriting.Rows.Count; j++)
                                {
                                    if (IsLimitTimeHandWriting.Rows[j]["caseid_vchr"].ToString().Trim() == caseids[ii].Trim())
                                    {
                                        foreach (MyCaseList info in NeedCasesList)
                                        {
                                            if (info.m_strCaseSeqId == casesepqids[ii])
                                            {
                                                // Passes the queried start value, the configured
                                                // limit and the unit code, and gets back the time
                                                // left as a TimeSpan, or null when it cannot be
                                                // computed.
                                                object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting.Rows[j]["timelimit_int"].ToString(), IsLimitTimeHandWriting.Rows[j]["timeunit_chr"].ToString());
                                                if (timeLimit != null)
                                                {
                                                    TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                    // TimeSpan.Days truncates toward zero. 2 days 5
                                                    // hours left gives "剩余2天", and a deadline missed by
                                                    // 10 hours still gives "剩余0天". Only a deadline
                                                    // missed by at least a full day sets m_strFiledDat,
                                                    // and then to the raw queried value rather than the
                                                    // deadline.
                                                    if (timeSpan.Days < 0)
                                                    {
                                                        info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                    }
                                                    else
                                                    {
                                                        info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // Full batches of 20. Column j of batch ii belongs to configuration row
                        // ii*20+j, the same position its statement had in sqls.
                        for (int ii = 0; ii < loopCount; ii++)
                        {
                            //获取病历的限时书写截止时间
                            DataTable TimeLimitDt;
                            objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls.GetRange(ii * 20, 20), out TimeLimitDt);
                            if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0)
                            {
                                for (int i = 0; i < caseids.Count; i++)
                                {
                                    for (int j = 0; j < TimeLimitDt.Columns.Count; j++)
                                    {
                                        // The ii*20 offset turns a column position inside the
                                        // batch back into a row position in the whole
                                        // configuration table.
                                        if (IsLimitTimeHandWriting.Rows[ii * 20 + j]["caseid_vchr"].ToString().Trim() == caseids[i].Trim())
                                        {
                                            foreach (MyCaseList info in NeedCasesList)
                                            {
                                                if (info.m_strCaseSeqId == casesepqids[i])
                                                {
                                                    object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting.Rows[ii * 20 + j]["timelimit_int"].ToString(), IsLimitTimeHandWriting.Rows[ii * 20 + j]["timeunit_chr"].ToString());
                                                    if (timeLimit != null)
                                                    {
                                                        TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                        if (timeSpan.Days < 0)
                                                        {
                                                            info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                        }
                                                        else
                                                        {
                                                            info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                    #region 余数
                    // Covers the last partial batch. In this pending section the block sits
                    // outside the if/else, so it runs whenever remainderCount is positive,
                    // including when loopCount is 0.
                    if (remainderCount > 0)
                    {
                        //获取病历的限时书写截止时间
                        DataTable TimeLimitDt;
                        // The remainder batch starts at loopCount*20, and that same offset is
                        // added to j when configuration rows are read below.
                        objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls.GetRange(loopCount * 20, remainderCount), out TimeLimitDt);
                        if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0)
                        {
                            for (int ii = 0; ii < caseids.Count; ii++)
                            {
                                for (int j = 0; j < TimeLimitDt.Columns.Count; j++)
                                {
                                    if (IsLimitTimeHandWriting.Rows[loopCount * 20 + j]["caseid_vchr"].ToString().Trim() == caseids[ii].Trim())
                                    {
                                        foreach (MyCaseList info in NeedCasesList)
                                        {
                                            if (info.m_strCaseSeqId == casesepqids[ii])
                                            {
                                                object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting.Rows[loopCount * 20 + j]["timelimit_int"].ToString(), IsLimitTimeHandWriting.Rows[loopCount * 20 + j]["timeunit_chr"].ToString());
                                                if (timeLimit != null)
                                                {
                                                    TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                    if (timeSpan.Days < 0)
                                                    {
                                                        info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                    }
                                                    else
                                                    {
                                                        info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                    #endregion
                    #endregion

                    #region 请求已完成病历时限
                    //检查病历是否限时书写
                    DataTable IsLimitTimeHandWriting1;
                    // Repeats the lookup for the submitted records using caseids1 and
                    // casesepqids1. The filtering and ordering rules of the pending section hold
                    // here too.
                    objEditorDomain.m_lngGetConfigFieldByAllCaseId(caseids1, out IsLimitTimeHandWriting1);
                    sqls = new List<string>();
                    if (IsLimitTimeHandWriting1 != null)
                    {
                        if (IsLimitTimeHandWriting1.Rows.Count > 0)
                        {
                            //将没有限时书写的病历剔除
                            for (int ii = 0; ii < caseids1.Count; ii++)
                            {
                                bool tt = true;
                                for (int j = 0; j < IsLimitTimeHandWriting1.Rows.Count; j++)
                                {
                                    if (IsLimitTimeHandWriting1.Rows[j]["caseid_vchr"].ToString().Trim() == caseids1[ii].Trim())
                                    {
                                        tt = false;
                                        break;
                                    }
                                }
                                if (tt)
                                {
                                    caseids1.RemoveAt(ii);
                                    casesepqids1.RemoveAt(ii);
                                }
                            }
                            for (int ii = 0; ii < IsLimitTimeHandWriting1.Rows.Count; ii++)
                            {
                                if (!isNeedSql(IsLimitTimeHandWriting1.Rows[ii]["sql_content_chr"].ToString()))
                                {
                                    string cid = IsLimitTimeHandWriting1.Rows[ii]["caseid_vchr"].ToString().Trim();
                                    m_mthRemoveCase(caseids1, casesepqids1, cid);
                                    IsLimitTimeHandWriting1.Rows.RemoveAt(ii);
                                    ii--;
                                }
                                else
                                    sqls.Add(IsLimitTimeHandWriting1.Rows[ii]["sql_content_chr"].ToString());

                            }
                        }
                    }
                    // Batching counts are recomputed from the submitted records' statements,
                    // reusing the same variables.
                    loopCount = sqls.Count / 20;
                    remainderCount = sqls.Count % 20;

                    if (loopCount == 0)
                    {
                        //获取病历的限时书写截止时间
                        DataTable TimeLimitDt;
                        objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls, out TimeLimitDt);
                        // Unlike the pending section, this branch does not require the column
                        // count to equal the configuration row count. It walks columns and reads
                        // configuration row j for each.
                        if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0)
                        {
                            for (int ii = 0; ii < caseids1.Count; ii++)
                            {
                                for (int j = 0; j < TimeLimitDt.Columns.Count; j++)
                                {
                                    if (IsLimitTimeHandWriting1.Rows[j]["caseid_vchr"].ToString().Trim() == caseids1[ii].Trim())
                                    {
                                        foreach (MyCaseList info in FinishCaseslist)
                                        {
                                            if (info.m_strCaseSeqId == casesepqids1[ii])
                                            {
                                                object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting1.Rows[j]["timelimit_int"].ToString(), IsLimitTimeHandWriting1.Rows[j]["timeunit_chr"].ToString());
                                                if (timeLimit != null)
                                                {
                                                    TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                    if (timeSpan.Days < 0)
                                                    {
                                                        info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                    }
                                                    else
                                                    {
                                                        info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        for (int ii = 0; ii < loopCount; ii++)
                        {
                            //获取病历的限时书写截止时间
                            DataTable TimeLimitDt;
                            objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls.GetRange(ii * 20, 20), out TimeLimitDt);
                            if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0)
                            {
                                for (int i = 0; i < caseids1.Count; i++)
                                {
                                    for (int j = 0; j < TimeLimitDt.Columns.Count; j++)
                                    {
                                        if (IsLimitTimeHandWriting1.Rows[ii * 20 + j]["caseid_vchr"].ToString().Trim() == caseids1[i].Trim())
                                        {
                                            foreach (MyCaseList info in FinishCaseslist)
                                            {
                                                if (info.m_strCaseSeqId == casesepqids1[i])
                                                {
                                                    object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting1.Rows[ii * 20 + j]["timelimit_int"].ToString(), IsLimitTimeHandWriting1.Rows[ii * 20 + j]["timeunit_chr"].ToString());
                                                    if (timeLimit != null)
                                                    {
                                                        TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                        if (timeSpan.Days < 0)
                                                        {
                                                            info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                        }
                                                        else
                                                        {
                                                            info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Here the remainder block sits inside the else, so it runs only when
                        // there was at least one full batch. With fewer than 20 statements, the
                        // single call above covers them all.
                        if (remainderCount > 0)
                        {
                            //获取病历的限时书写截止时间
                            DataTable TimeLimitDt;
                            objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls.GetRange(loopCount * 20, remainderCount), out TimeLimitDt);
                            if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0)
                            {
                                for (int ii = 0; ii < caseids1.Count; ii++)
                                {
                                    for (int j = 0; j < TimeLimitDt.Columns.Count; j++)
                                    {
                                        if (IsLimitTimeHandWriting1.Rows[loopCount * 20 + j]["caseid_vchr"].ToString().Trim() == caseids1[ii].Trim())
                                        {
                                            foreach (MyCaseList info in FinishCaseslist)
                                            {
                                                if (info.m_strCaseSeqId == casesepqids1[ii])
                                                {
                                                    object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting1.Rows[loopCount * 20 + j]["timelimit_int"].ToString(), IsLimitTimeHandWriting1.Rows[loopCount * 20 + j]["timeunit_chr"].ToString());
                                                    if (timeLimit != null)
                                                    {
                                                        TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                        if (timeSpan.Days < 0)
                                                        {
                                                            info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                        }
                                                        else
                                                        {
                                                            info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    // Grids get their new collections only when the query returned rows. Otherwise
                    // they keep the null set at the start of the lambda.
                    m_dgvReportDetails.ItemsSource = NeedCasesList;
                    m_dgvFinishedDetails.ItemsSource = FinishCaseslist;
                }
                //病人已归档时按钮不可用
                if (objEditorDomain.m_lngGetSepcifyDeptArchivingOutPatient(strRegisterID) > 0)
                {
                    btnXJ.IsEnabled = false;
                    btnZF.IsEnabled = false;
                    btnWHSQ.IsEnabled = false;
                }
                else
                {
                    btnXJ.IsEnabled = true;
                    btnZF.IsEnabled = true;
                    btnWHSQ.IsEnabled = true;
                }

                #endregion
            }), null);
        }
        /// <summary>
        /// Same loading and time-limit logic as queryAsyn, but it runs entirely on the calling
        /// thread without Dispatcher.BeginInvoke. After filling the pending grid it selects the
        /// first pending row and opens it. The create handler calls it after a new record is added.
        /// </summary>
        private void queryAsynAferNew(string strRegisterID, string strDeptID, string strCaseType)
        {
            DataTable dt;
            CaseTypeList1.LoadData(strRegisterID);
            long lngRes = objMyCaseListDomain.m_lngGetMyCaseList(strRegisterID, strDeptID, strCaseType, out dt);
            // Grids are cleared before rebuilding. The ItemsSource assignments here happen on the
            // calling thread, so this method must be called from the UI thread.
            m_dgvReportDetails.ItemsSource = null;
            m_dgvFinishedDetails.ItemsSource = null;
            ObservableCollection<MyCaseList> NeedCasesList = new ObservableCollection<MyCaseList>();
            ObservableCollection<MyCaseList> FinishCaseslist = new ObservableCollection<MyCaseList>();
            #region 请求未完成病历数据
            if (dt != null && dt.Rows.Count > 0)
            {
                int needCount = 0;
                int finishCount = 0;
                List<string> caseids = new List<string>();
                List<string> casesepqids = new List<string>();
                List<string> caseids1 = new List<string>();
                List<string> casesepqids1 = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    #region 构造MyCaseListVO
                    // Pending and submitted records are split by status exactly as in queryAsyn.
                    // Statuses other than 0, 1, 3 and 9 are left out of both grids.
                    if (dr["status_int"].ToString() == "0" || dr["status_int"].ToString() == "3" || dr["status_int"].ToString() == "9")
                    {
                        MyCaseList MyCase = new MyCaseList();
                        MyCase.m_strRowNum = (++needCount).ToString();
                        MyCase.m_strCaseid = dr["caseid_chr"].ToString();
                        MyCase.m_strDeptID = dr["deptid_chr"].ToString();
                        MyCase.m_strCasename = dr["casename_vchr"].ToString();
                        MyCase.m_strRegisterid = dr["registerid_chr"].ToString();
                        MyCase.m_strPatientName = dr["lastname_vchr"] == null ? "" : dr["lastname_vchr"].ToString();
                        MyCase.m_strCaseType = dr["casetype_int"].ToString();
                        MyCase.m_strCreatdoctorid = dr["creatdoctorid_vchr"].ToString();
                        MyCase.m_strCreatdoctorName = dr["creatdoctorName_vchr"].ToString();
                        MyCase.m_strCreateDate = dr["creatdate_dat"].ToString();
                        MyCase.m_strInpatientDat = dr["inpatient_dat"].ToString();
                        MyCase.m_strInpatientid = dr["inpatientid_chr"].ToString();
                        MyCase.m_strPstatus = dr["pstatus_int"].ToString();
                        MyCase.m_strReviewgroupid = dr["reviewgroupid_vchr"].ToString();
                        MyCase.m_strReviewstatus = dr["reviewstatus"].ToString();
                        MyCase.m_strStatus = dr["status_int"].ToString();
                        MyCase.m_strCaseSeqId = dr["CASESEQID_CHR"].ToString();
                        // An empty ismultiple cell becomes 0, and non-numeric text throws from
                        // Convert.ToInt16. The timelimit_int conversion a few statements down
                        // behaves the same way.
                        MyCase.m_intIsMultiple = dr["ismultiple"] != null && dr["ismultiple"].ToString() != "" ? Convert.ToInt16(dr["ismultiple"].ToString()) : 0;
                        MyCase.m_strTsRemarks = dr["TSREMARKS"].ToString();
                        MyCase.timelimit_int = dr["timelimit_int"] != null && dr["timelimit_int"].ToString() != "" ? Convert.ToInt16(dr["timelimit_int"].ToString()) : 0;
                        MyCase.m_strArchivedStatus = dr["archivedstatus_int"].ToString();
                        // Unit code and unit text come from the '|'-separated "dw" column, the
                        // code first, so "a|b" yields code "a" and unit "b".
                        string[] dw = dr["dw"].ToString().Split('|');
                        if (dw.Length >= 1)
                            MyCase.timeunitCode_chr = dw[0];
                        else
                            MyCase.timeunitCode_chr = "";
                        if (dw.Length >= 2)
                            MyCase.timeunit_chr = dw[1];
                        else
                            MyCase.timeunit_chr = "";
                        // Only non-zero time limits are queued. The parallel lists gain their
                        // entries at the same moment, which keeps the indices paired.
                        if (MyCase.timelimit_int != 0)
                        {
                            caseids.Add(dr["caseid_chr"].ToString().Trim());
                            casesepqids.Add(dr["CASESEQID_CHR"].ToString().Trim());
                        }
                        MyCase.m_strRecorddate_dat = dr["recorddate_dat"].ToString();
                        if (MyCase.timelimit_int == 0)
                        {
                            MyCase.timeLimitAndUnit_chr = "";
                        }
                        else
                        {
                        }
                        NeedCasesList.Add(MyCase);
                    }
                    else if (dr["status_int"].ToString() == "1")
                    {
                        MyCaseList MyCase = new MyCaseList();
                        MyCase.m_strRowNum = (++finishCount).ToString();
                        MyCase.m_strCaseid = dr["caseid_chr"].ToString();
                        MyCase.m_strCasename = dr["casename_vchr"].ToString();
                        MyCase.m_strDeptID = dr["deptid_chr"].ToString();
                        MyCase.m_strRegisterid = dr["registerid_chr"].ToString();
                        MyCase.m_strPatientName = dr["lastname_vchr"] == null ? "" : dr["lastname_vchr"].ToString();
                        MyCase.m_strCaseType = dr["casetype_int"].ToString();
                        MyCase.m_strCreatdoctorid = dr["creatdoctorid_vchr"].ToString();
                        MyCase.m_strCreatdoctorName = dr["creatdoctorName_vchr"].ToString();
                        MyCase.m_strCreateDate = dr["creatdate_dat"].ToString();
                        MyCase.m_strInpatientDat = dr["inpatient_dat"].ToString();
                        MyCase.m_strInpatientid = dr["inpatientid_chr"].ToString();
                        MyCase.m_strPstatus = dr["pstatus_int"].ToString();
                        MyCase.m_strReviewgroupid = dr["reviewgroupid_vchr"].ToString();
                        MyCase.m_strReviewstatus = dr["reviewstatus"].ToString();
                        MyCase.m_strStatus = dr["status_int"].ToString();
                        MyCase.m_strCaseSeqId = dr["CASESEQID_CHR"].ToString();
                        MyCase.m_intIsMultiple = dr["ismultiple"] != null && dr["ismultiple"].ToString() != "" ? Convert.ToInt16(dr["ismultiple"].ToString()) : 0;
                        MyCase.m_strTsRemarks = dr["TSREMARKS"].ToString();
                        MyCase.timelimit_int = dr["timelimit_int"] != null && dr["timelimit_int"].ToString() != "" ? Convert.ToInt16(dr["timelimit_int"].ToString()) : 0;
                        MyCase.m_strArchivedStatus = dr["archivedstatus_int"].ToString();
                        string[] dw = dr["dw"].ToString().Split('|');
                        if (dw.Length >= 1)
                            MyCase.timeunitCode_chr = dw[0];
                        else
                            MyCase.timeunitCode_chr = "";
                        if (dw.Length >= 2)
                            MyCase.timeunit_chr = dw[1];
                        else
                            MyCase.timeunit_chr = "";
                        if (MyCase.timelimit_int != 0)
                        {
                            caseids1.Add(dr["caseid_chr"].ToString().Trim());
                            casesepqids1.Add(dr["CASESEQID_CHR"].ToString().Trim());
                        }
                        MyCase.m_strRecorddate_dat = dr["recorddate_dat"].ToString();
                        if (MyCase.timelimit_int == 0)
                        {
                            MyCase.timeLimitAndUnit_chr = "";
                        }
                        else
                        {
                        }
                        FinishCaseslist.Add(MyCase);
                    }
                    #endregion
                }
                #region 请求未完成病历时限
                //检查病历是否限时书写
                DataTable IsLimitTimeHandWriting;
                // Loads the time-limit configuration for the pending records. Row order here
                // decides how result columns map back to records.
                objEditorDomain.m_lngGetConfigFieldByAllCaseId(caseids, out IsLimitTimeHandWriting);
                List<string> sqls = new List<string>();
                if (IsLimitTimeHandWriting != null)
                {
                    if (IsLimitTimeHandWriting.Rows.Count > 0)
                    {
                        //将没有限时书写的病历剔除
                        for (int ii = 0; ii < caseids.Count; ii++)
                        {
                            bool tt = true;
                            for (int j = 0; j < IsLimitTimeHandWriting.Rows.Count; j++)
                            {
                                if (IsLimitTimeHandWriting.Rows[j]["caseid_vchr"].ToString().Trim() == caseids[ii].Trim())
                                {
                                    tt = false;
                                    break;
                                }
                            }
                            if (tt)
                            {
                                caseids.RemoveAt(ii);
                                casesepqids.RemoveAt(ii);
                            }
                        }
                        // Keeps only single-value statements. Rejected rows leave both the table
                        // and the ID lists, so table row k and sqls[k] stay aligned.
                        for (int ii = 0; ii < IsLimitTimeHandWriting.Rows.Count; ii++)
                        {
                            if (!isNeedSql(IsLimitTimeHandWriting.Rows[ii]["sql_content_chr"].ToString()))
                            {
                                string cid = IsLimitTimeHandWriting.Rows[ii]["caseid_vchr"].ToString().Trim();
                                m_mthRemoveCase(caseids, casesepqids, cid);
                                IsLimitTimeHandWriting.Rows.RemoveAt(ii);
                                ii--;
                            }
                            else
                                sqls.Add(IsLimitTimeHandWriting.Rows[ii]["sql_content_chr"].ToString());

                        }

                    }
                }
                // Statements are grouped into calls of at most 20, for example 27 statements as
                // one batch of 20 plus a remainder of 7.
                int loopCount = sqls.Count / 20;
                int remainderCount = sqls.Count % 20;
                if (loopCount == 0)
                {
                    //获取病历的限时书写截止时间
                    DataTable TimeLimitDt;
                    objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls, out TimeLimitDt);
                    // Requires one result column per configuration row before matching, so each
                    // column index doubles as a row index.
                    if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0 && TimeLimitDt.Columns.Count == IsLimitTimeHandWriting.Rows.Count)
                    {
                        for (int ii = 0; ii < caseids.Count; ii++)
                        {
                            for (int j = 0; j < IsLimitTimeHandWriting.Rows.Count; j++)
                            {
                                if (IsLimitTimeHandWriting.Rows[j]["caseid_vchr"].ToString().Trim() == caseids[ii].Trim())
                                {
                                    foreach (MyCaseList info in NeedCasesList)
                                    {
                                        if (info.m_strCaseSeqId == casesepqids[ii])
                                        {
                                            object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting.Rows[j]["timelimit_int"].ToString(), IsLimitTimeHandWriting.Rows[j]["timeunit_chr"].ToString());
                                            if (timeLimit != null)
                                            {
                                                TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                // A negative day count means the deadline passed at
                                                // least a full day ago, and the item then shows the
                                                // raw queried value instead of a remaining-days
                                                // text.
                                                if (timeSpan.Days < 0)
                                                {
                                                    info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                }
                                                else
                                                {
                                                    info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Each full batch maps column j to configuration row ii*20+j.
                    for (int ii = 0; ii < loopCount; ii++)
                    {
                        //获取病历的限时书写截止时间
                        DataTable TimeLimitDt;
                        objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls.GetRange(ii * 20, 20), out TimeLimitDt);
                        if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0)
                        {
                            for (int i = 0; i < caseids.Count; i++)
                            {
                                for (int j = 0; j < TimeLimitDt.Columns.Count; j++)
                                {
                                    if (IsLimitTimeHandWriting.Rows[ii * 20 + j]["caseid_vchr"].ToString().Trim() == caseids[i].Trim())
                                    {
                                        foreach (MyCaseList info in NeedCasesList)
                                        {
                                            if (info.m_strCaseSeqId == casesepqids[i])
                                            {
                                                object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting.Rows[ii * 20 + j]["timelimit_int"].ToString(), IsLimitTimeHandWriting.Rows[ii * 20 + j]["timeunit_chr"].ToString());
                                                if (timeLimit != null)
                                                {
                                                    TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                    if (timeSpan.Days < 0)
                                                    {
                                                        info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                    }
                                                    else
                                                    {
                                                        info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                #region 余数
                // Runs whenever statements are left over after full batches, and also when there
                // were no full batches, because it sits outside the if/else as in queryAsyn.
                if (remainderCount > 0)
                {
                    //获取病历的限时书写截止时间
                    DataTable TimeLimitDt;
                    objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls.GetRange(loopCount * 20, remainderCount), out TimeLimitDt);
                    if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0)
                    {
                        for (int ii = 0; ii < caseids.Count; ii++)
                        {
                            for (int j = 0; j < TimeLimitDt.Columns.Count; j++)
                            {
                                if (IsLimitTimeHandWriting.Rows[loopCount * 20 + j]["caseid_vchr"].ToString().Trim() == caseids[ii].Trim())
                                {
                                    foreach (MyCaseList info in NeedCasesList)
                                    {
                                        if (info.m_strCaseSeqId == casesepqids[ii])
                                        {
                                            object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting.Rows[loopCount * 20 + j]["timelimit_int"].ToString(), IsLimitTimeHandWriting.Rows[loopCount * 20 + j]["timeunit_chr"].ToString());
                                            if (timeLimit != null)
                                            {
                                                TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                if (timeSpan.Days < 0)
                                                {
                                                    info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                }
                                                else
                                                {
                                                    info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                #endregion
                #endregion

                #region 请求已完成病历时限
                //检查病历是否限时书写
                DataTable IsLimitTimeHandWriting1;
                // Repeats the deadline lookup for the submitted records using the second pair of
                // parallel lists.
                objEditorDomain.m_lngGetConfigFieldByAllCaseId(caseids1, out IsLimitTimeHandWriting1);
                sqls = new List<string>();
                if (IsLimitTimeHandWriting1 != null)
                {
                    if (IsLimitTimeHandWriting1.Rows.Count > 0)
                    {
                        //将没有限时书写的病历剔除
                        for (int ii = 0; ii < caseids1.Count; ii++)
                        {
                            bool tt = true;
                            for (int j = 0; j < IsLimitTimeHandWriting1.Rows.Count; j++)
                            {
                                if (IsLimitTimeHandWriting1.Rows[j]["caseid_vchr"].ToString().Trim() == caseids1[ii].Trim())
                                {
                                    tt = false;
                                    break;
                                }
                            }
                            if (tt)
                            {
                                caseids1.RemoveAt(ii);
                                casesepqids1.RemoveAt(ii);
                            }
                        }
                        for (int ii = 0; ii < IsLimitTimeHandWriting1.Rows.Count; ii++)
                        {
                            if (!isNeedSql(IsLimitTimeHandWriting1.Rows[ii]["sql_content_chr"].ToString()))
                            {
                                string cid = IsLimitTimeHandWriting1.Rows[ii]["caseid_vchr"].ToString().Trim();
                                m_mthRemoveCase(caseids1, casesepqids1, cid);
                                IsLimitTimeHandWriting1.Rows.RemoveAt(ii);
                                ii--;
                            }
                            else
                                sqls.Add(IsLimitTimeHandWriting1.Rows[ii]["sql_content_chr"].ToString());

                        }
                    }
                }
                // Recomputed batch counts for the submitted statements.
                loopCount = sqls.Count / 20;
                remainderCount = sqls.Count % 20;

                if (loopCount == 0)
                {
                    //获取病历的限时书写截止时间
                    DataTable TimeLimitDt;
                    objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls, out TimeLimitDt);
                    if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0)
                    {
                        for (int ii = 0; ii < caseids1.Count; ii++)
                        {
                            for (int j = 0; j < TimeLimitDt.Columns.Count; j++)
                            {
                                if (IsLimitTimeHandWriting1.Rows[j]["caseid_vchr"].ToString().Trim() == caseids1[ii].Trim())
                                {
                                    foreach (MyCaseList info in FinishCaseslist)
                                    {
                                        if (info.m_strCaseSeqId == casesepqids1[ii])
                                        {
                                            object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting1.Rows[j]["timelimit_int"].ToString(), IsLimitTimeHandWriting1.Rows[j]["timeunit_chr"].ToString());
                                            if (timeLimit != null)
                                            {
                                                TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                if (timeSpan.Days < 0)
                                                {
                                                    info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                }
                                                else
                                                {
                                                    info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    for (int ii = 0; ii < loopCount; ii++)
                    {
                        //获取病历的限时书写截止时间
                        DataTable TimeLimitDt;
                        objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls.GetRange(ii * 20, 20), out TimeLimitDt);
                        if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0)
                        {
                            for (int i = 0; i < caseids1.Count; i++)
                            {
                                for (int j = 0; j < TimeLimitDt.Columns.Count; j++)
                                {
                                    if (IsLimitTimeHandWriting1.Rows[ii * 20 + j]["caseid_vchr"].ToString().Trim() == caseids1[i].Trim())
                                    {
                                        foreach (MyCaseList info in FinishCaseslist)
                                        {
                                            if (info.m_strCaseSeqId == casesepqids1[i])
                                            {
                                                object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting1.Rows[ii * 20 + j]["timelimit_int"].ToString(), IsLimitTimeHandWriting1.Rows[ii * 20 + j]["timeunit_chr"].ToString());
                                                if (timeLimit != null)
                                                {
                                                    TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                    if (timeSpan.Days < 0)
                                                    {
                                                        info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                    }
                                                    else
                                                    {
                                                        info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The submitted remainder block is nested in the else, so with fewer than 20
                    // statements only the single call above runs.
                    if (remainderCount > 0)
                    {
                        //获取病历的限时书写截止时间
                        DataTable TimeLimitDt;
                        objEditorDomain.m_lngGetConfigFieldByAllSql(strRegisterID, sqls.GetRange(loopCount * 20, remainderCount), out TimeLimitDt);
                        if (TimeLimitDt != null && TimeLimitDt.Columns.Count > 0)
                        {
                            for (int ii = 0; ii < caseids1.Count; ii++)
                            {
                                for (int j = 0; j < TimeLimitDt.Columns.Count; j++)
                                {
                                    if (IsLimitTimeHandWriting1.Rows[loopCount * 20 + j]["caseid_vchr"].ToString().Trim() == caseids1[ii].Trim())
                                    {
                                        foreach (MyCaseList info in FinishCaseslist)
                                        {
                                            if (info.m_strCaseSeqId == casesepqids1[ii])
                                            {
                                                object timeLimit = GetTimeLimitResultByNoSql(TimeLimitDt.Rows[0][j].ToString(), IsLimitTimeHandWriting1.Rows[loopCount * 20 + j]["timelimit_int"].ToString(), IsLimitTimeHandWriting1.Rows[loopCount * 20 + j]["timeunit_chr"].ToString());
                                                if (timeLimit != null)
                                                {
                                                    TimeSpan timeSpan = (TimeSpan)timeLimit;
                                                    if (timeSpan.Days < 0)
                                                    {
                                                        info.m_strFiledDat = TimeLimitDt.Rows[0][j].ToString();
                                                    }
                                                    else
                                                    {
                                                        info.timeLimitAndUnit_chr = "剩余" + timeSpan.Days.ToString() + "天";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                m_dgvReportDetails.ItemsSource = NeedCasesList;
                // The first pending row in query order is selected and passed straight to the
                // double-click handler with null event args, which makes the host receive
                // dgDobleClike for that row. The handler's e != null check exists for this call.
                if (NeedCasesList != null && NeedCasesList.Count > 0)
                {
                    m_dgvReportDetails.SelectedIndex = 0;
                    m_dgvReportDetails_MouseDoubleClick(m_dgvReportDetails, null);

                }
                // The submitted grid is assigned after the auto-open, so the host's handler runs
                // before that grid has its new items.
                m_dgvFinishedDetails.ItemsSource = FinishCaseslist;
            }
            //病人已归档时按钮不可用
            if (objEditorDomain.m_lngGetSepcifyDeptArchivingOutPatient(strRegisterID) > 0)
            {
                btnXJ.IsEnabled = false;
                btnZF.IsEnabled = false;
                btnWHSQ.IsEnabled = false;
            }
            else
            {
                btnXJ.IsEnabled = true;
                btnZF.IsEnabled = true;
                btnWHSQ.IsEnabled = true;
            }
            #endregion
        }

        /// <summary>
        /// Decides whether a configured statement returns one value: the text is trimmed and
        /// lowercased, and the characters from "select" up to "from" are scanned. "select a from t"
        /// and "select max(a) from t" pass, while "select a, b from t" and "select * from t" fail.
        /// Commas and stars inside parentheses are ignored, because kk counts the open parentheses.
        /// </summary>
        private bool isNeedSql(string str)
        {
            try
            {
                str = str.Trim();
                str = str.ToLower();
                // When "select" is missing, index1 is -1 and reading str[-1] throws, so the catch
                // returns false. When "from" is missing, the loop does not run and the result is
                // true, unless "select" is also missing, in which case the first read throws and
                // the result is false.
                int index1 = str.IndexOf("select");
                int index2 = str.IndexOf("from");
                bool cc = false;
                int kk = 0;
                for (int ii = index1; ii < index2; ii++)
                {
                    string jj = str[ii].ToString();

                    // cc is cleared by any ')', even a nested one, but kk still counts depth. In
                    // "select f((a),b) from t" the comma is seen at depth 1 and does not reject
                    // the statement.
                    if (jj == "(")
                    {
                        cc = true;
                        kk += 1;
                    }
                    else if (jj == ")")
                    {
                        cc = false;
                        kk -= 1;
                    }
                    else if (!cc && kk == 0)
                        if (jj == "*" || jj == ",")
                            return false;
                }
                return true;
            }
            catch
            {
                // A null argument throws in Trim and is reported as false, which makes the caller
                // drop that configuration row.
                return false;
            }

        }
        /// <summary>
        /// Removes every entry whose trimmed case ID is p_strCaseId from both parallel lists, from
        /// the end so the indices stay valid.
        /// </summary>
        private static void m_mthRemoveCase(List<string> p_lstCaseIds, List<string> p_lstSeqIds, string p_strCaseId)
        {
            // Callers pass an ID they have already trimmed, so both sides of the comparison are
            // trimmed. Duplicate entries for the same case are all removed.
            for (int k = p_lstCaseIds.Count - 1; k >= 0; k--)
            {
                if (p_lstCaseIds[k].Trim() == p_strCaseId)
                {
                    p_lstCaseIds.RemoveAt(k);
                    p_lstSeqIds.RemoveAt(k);
                }
            }
        }
        /// <summary>
        /// Turns a queried start value plus a limit into the time left until the deadline. The
        /// start is parsed with Convert.ToDateTime, the limit is added in the unit given by the
        /// code, and the current time from clsGetCurrentTime is subtracted. Example: limit "24",
        /// unit "3", and a current time 30 hours after the start give a TimeSpan of -6 hours, whose
        /// Days is 0.
        /// </summary>
        private object GetTimeLimitResultByNoSql(string m_strResult, string m_strTimeLimit, string m_strTimeUnit)
        {
            TimeSpan timeSpan = new TimeSpan();
            bool m_blnRes = true;
            // Null, empty or whitespace start values return null, and so do unparsable ones,
            // because the failed conversion clears m_blnRes.
            if (m_strResult != null && m_strResult.Trim() != "")
            {
                DateTime date_col = DateTime.MinValue;
                try
                {
                    date_col = Convert.ToDateTime(m_strResult);
                }
                catch (Exception)
                {
                    m_blnRes = false;
                }

                if (m_blnRes)
                {
                    long m_lngHour;
                    // A limit that fails TryParse leaves 0, and the deadline then equals the start
                    // value.
                    long.TryParse(m_strTimeLimit, out m_lngHour);
                    DateTime m_dtmLimitTime = new DateTime();
                    clsGetCurrentTime clsCurTime = new clsGetCurrentTime();
                    DateTime m_dtmCurrentTime = clsCurTime.m_dtmDateTimeNow();
                    // Codes "1" to "6" add seconds, minutes, hours, days, months or years. Months
                    // and years go through Convert.ToInt16, which throws for limits outside the
                    // Int16 range. Any other code leaves the deadline at its default.
                    switch (m_strTimeUnit)
                    {
                        case "1":
                            {
                                m_dtmLimitTime = date_col.AddSeconds(m_lngHour);
                            }
                            break;
                        case "2":
                            {
                                m_dtmLimitTime = date_col.AddMinutes(m_lngHour);
                            }
                            break;
                        case "3":
                            {
                                m_dtmLimitTime = date_col.AddHours(m_lngHour);
                            }
                            break;
                        case "4":
                            {
                                m_dtmLimitTime = date_col.AddDays(m_lngHour);
                            }
                            break;
                        case "5":
                            {
                                m_dtmLimitTime = date_col.AddMonths(Convert.ToInt16(m_lngHour));
                            }
                            break;
                        case "6":
                            {
                                m_dtmLimitTime = date_col.AddYears(Convert.ToInt16(m_lngHour));
                            }
                            break;
                    }
                    // new DateTime() equals DateTime.MinValue, so an unknown unit code makes the
                    // method return null and the caller leaves the item unchanged.
                    if (m_dtmLimitTime != DateTime.MinValue)
                    {
                        timeSpan = m_dtmLimitTime - m_dtmCurrentTime;
                        return timeSpan;
                    }
                }
            }
            return null;
        }

        #region 过滤功能

        /// <summary>
        /// 过滤病历。
        /// </summary>
        private void FilterData()
        {
        }
        #endregion
        private void btnMax_Click(object sender, MouseButtonEventArgs e)
        {
            return;
        }

        private void btnMin_Click(object sender, MouseButtonEventArgs e)
        {
            return;
        }

        private void btnCloseWindow_Click(object sender, MouseButtonEventArgs e)
        {
            return;
        }

        private void cbxNoFinish_Checked(object sender, RoutedEventArgs e)
        {
            FilterData();
        }

        private void txtPatientName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the patient-name box runs FilterData. Other keys do nothing.
            if (e.Key == Key.Enter)
            {
                FilterData();
            }
        }

        private void txtInPatientId_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                FilterData();
            }
        }

        private void Label_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            return;
        }
        private void Label_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            return;
        }

        private void btnFilter_Click(object sender, RoutedEventArgs e)
        {
            FilterData();
        }

        /// <summary>
        /// Also called directly by queryAsynAferNew with e null, so the sender must be a DataGrid
        /// and e may be absent. When m_bnlIsCrossPatient is set, the read-permission check is
        /// skipped and the row is handed to the host directly.
        /// </summary>
        private void m_dgvReportDetails_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DataGrid dg = sender as DataGrid;
            MyCaseList m_clsCaseInfo = dg.SelectedItem as MyCaseList;
            if (m_clsCaseInfo == null)
                return;
            clsEditorDomain m_objEditorDomain = new clsEditorDomain();
            if (!m_bnlIsCrossPatient && !m_objEditorDomain.m_blnIsHaveReadPermission(m_clsCaseInfo.m_strCaseid))
            {
                clsMessageBox.Show("没有阅读权限！");
                return;
            }
            if (dgDobleClike != null)
                dgDobleClike(sender, m_clsCaseInfo);
            if (e != null)
            {
                // Marking the event handled stops the double-click from bubbling to parent
                // elements after the host has opened the record.
                e.Handled = true;
            }

        }

        /// <summary>
        /// 刷新单个病历状态
        /// </summary>
        /// <param name="m_strCaseSeqId"></param>
        private void m_mthReflesh(string m_strCaseSeqId)
        {
            // Fetches the current status of one record by sequence ID and writes it into each
            // matching item of the pending grid's collection. Assigning m_strStatus raises no
            // PropertyChanged event.
            string m_strCaseStatus = string.Empty;
            long m_lngRes = objMyCaseListDomain.m_lngGetCaseStatus(m_strCaseSeqId, out m_strCaseStatus);
            ObservableCollection<MyCaseList> NeedCasesList = m_dgvReportDetails.ItemsSource as ObservableCollection<MyCaseList>;
            foreach (MyCaseList info in NeedCasesList)
            {
                if (info.m_strCaseSeqId == m_strCaseSeqId)
                {
                    info.m_strStatus = m_strCaseStatus;
                }
            }
            m_dgvReportDetails.ItemsSource = NeedCasesList;
        }

        private void Label_PreviewMouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// A department header in CaseTypeList1 reloads both grids for that department across all
        /// case types.
        /// </summary>
        private void CaseTypeList1_HeaderItemSelected(object sender, String strDeptId)
        {

            queryAsyn(m_strRegisterID, strDeptId, "");
        }

        /// <summary>
        /// A case-type item reloads both grids filtered by its department and case type together.
        /// </summary>
        private void CaseTypeList1_ItemSelected(object sender, clsDeptCaseType menuItem)
        {
            queryAsyn(m_strRegisterID, menuItem.CaseDeptId, menuItem.CaseTypeId);
        }

        /// <summary>
        /// Lets the host reload both grids without filters after it changes a record elsewhere.
        /// </summary>
        public void RefreshCaseList()
        {
            queryAsyn(strRegisterID, "", "");
        }
        /// <summary>
        /// 新建病历事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXJ_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // When the patient is archived, the buttons are disabled, the user is told, and the
            // lists reload filtered by the stored department. No record is created.
            if (objEditorDomain.m_lngGetSepcifyDeptArchivingOutPatient(m_strRegisterID) > 0)
            {
                btnXJ.IsEnabled = false;
                btnZF.IsEnabled = false;
                btnWHSQ.IsEnabled = false;
                clsMessageBox.Show("该病人已归档！");
                queryAsyn(m_strRegisterID, m_strDeptID, "");
                CaseTypeList1.LoadData(strRegisterID);
            }
            else
            {
                frmSelectCaseMode frmSelectCaseMode = new frmSelectCaseMode(m_strDeptID);
                // The template picker supplies strCaseID. All the checks below use that ID, and a
                // cancelled dialog ends the handler.
                if (frmSelectCaseMode.ShowDialog().Value)
                {
                    string m_strOutCaseSeqId = "";
                    string m_strUserId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    string UserName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;//新增病历模板的 病历创建者名
                    #region 判断新建病历是否前置
                    //1.判断病历是否重复新建
                    long m_lngRes;
                    int m_intCount;
                    // When this call reports a count of 0 and the patient already has a record of
                    // the chosen case ID, creation stops with "此病历只能书写一次". Any other count skips
                    // the existence check.
                    m_lngRes = objEditorDomain.m_lngGetIsOnlyByCase(frmSelectCaseMode.strCaseID, out m_intCount);
                    if (m_intCount == 0)
                    {
                        m_lngRes = objEditorDomain.m_lngGetIsExistCaseByPatient(strRegisterID, frmSelectCaseMode.strCaseID, out m_intCount);
                        if (m_intCount > 0)
                        {
                            MessageBox.Show("此病历只能书写一次！");
                            return;
                        }
                    }
                    //2.判断病历是否存在前置医嘱
                    List<clsCaseVsOrder> orderNameBeforeCase = new List<clsCaseVsOrder>();
                    string m_strOrderDataSource = "1";
                    string m_strtip = "";
                    // Loads the orders the template requires, with data source "1", and then the
                    // orders the patient already has.
                    m_lngRes = objEditorDomain.m_lngGetOrderNameBeforeCase(frmSelectCaseMode.strCaseID, m_strOrderDataSource, out orderNameBeforeCase);//必须医嘱
                    List<clsCaseVsOrder> orderNameByPatient = new List<clsCaseVsOrder>();//病人存在的医嘱
                    m_lngRes = objEditorDomain.m_lngGetOrderNameByPatient(m_strRegisterID, out orderNameByPatient);

                    // Each required order the patient already has is removed. The ii-- and break
                    // restart the comparison at the shifted element. Example: required A, B, C and
                    // existing B leave A and C, so the message lists "A，C" and creation stops.
                    for (int ii = 0; ii < orderNameBeforeCase.Count; ii++)
                    {
                        for (int j = 0; j < orderNameByPatient.Count; j++)
                        {
                            if (orderNameBeforeCase[ii].m_strOrderId == orderNameByPatient[j].m_strOrderId)
                            {
                                orderNameBeforeCase.RemoveAt(ii);
                                ii--;
                                break;
                            }
                        }
                    }
                    if (orderNameBeforeCase.Count > 0)
                    {
                        m_strtip = "";
                        for (int i = 0; i < orderNameBeforeCase.Count; i++)
                        {
                            if (i == 0)
                            {
                                m_strtip += orderNameBeforeCase[i].m_strOrderName;
                            }
                            else
                            {
                                m_strtip = m_strtip + "，" + orderNameBeforeCase[i].m_strOrderName;
                            }
                        }
                        MessageBox.Show("新建此病历前需要开立" + m_strtip + "医嘱！");
                        return;
                    }

                    //3.判断病历是否存在相关性
                    clsCaseRelationVO[] m_objCaseRelationArr = null;
                    // Relations are checked only when the call returns a positive result and at
                    // least one relation. intCheck is reset per relation, and the B-side existence
                    // check runs for every relation.
                    m_lngRes = objEditorDomain.m_lngGetCaseRelationByCaseID(frmSelectCaseMode.strCaseID, out m_objCaseRelationArr);
                    string m_strCaseBeforeExist = "";//前置病历
                    string m_strCaseBackExist = "";//后置病历
                    int intCheck = 0;//病历是否存在
                    if (m_lngRes > 0)
                    {
                        if (m_objCaseRelationArr != null && m_objCaseRelationArr.Length > 0)
                        {
                            foreach (clsCaseRelationVO m_objCaseRelation in m_objCaseRelationArr)
                            {
                                intCheck = 0;
                                //判断病历相关性状态 若为前置，则检查此病历是否存在，若不存在则提示显示前置病历名称；若为后置，病历当前为病历B,若病历B存在且病历A不存在，则提示后置病历名称
                                m_lngRes = objEditorDomain.m_lngGetIsExistCaseByPatient(m_strRegisterID, m_objCaseRelation.m_strCaseBID, out intCheck);
                                // Relation 0: a missing case B is collected as a prerequisite. Any
                                // collected prerequisite blocks creation with the joined names.
                                if (m_objCaseRelation.m_intRel == 0)//病历B前置病历A
                                {
                                    if (intCheck == 0)
                                    {
                                        if (m_strCaseBeforeExist == "")
                                        {
                                            m_strCaseBeforeExist = m_objCaseRelation.m_strCaseBName;
                                        }
                                        else
                                        {
                                            m_strCaseBeforeExist = m_strCaseBeforeExist + "，" + m_objCaseRelation.m_strCaseBName;
                                        }
                                    }
                                }
                                else if (m_objCaseRelation.m_intRel == 1)//病历A后置病历B
                                {
                                    // Relation 1 with the chosen case as B: a missing case A is
                                    // collected. Relation 1 with another case as B: a missing case
                                    // B is collected. These names only produce a reminder, and
                                    // creation continues.
                                    if (m_objCaseRelation.m_strCaseBID == frmSelectCaseMode.strCaseID)
                                    {
                                        m_lngRes = objEditorDomain.m_lngGetIsExistCaseByPatient(m_strRegisterID, m_objCaseRelation.m_strCaseAID, out intCheck);
                                        if (intCheck == 0)
                                        {
                                            if (m_strCaseBackExist == "")
                                            {
                                                m_strCaseBackExist = m_objCaseRelation.m_strCaseAName;
                                            }
                                            else
                                            {
                                                m_strCaseBackExist = m_strCaseBackExist + "，" + m_objCaseRelation.m_strCaseAName;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (intCheck == 0)
                                        {
                                            if (m_strCaseBackExist == "")
                                            {
                                                m_strCaseBackExist = m_objCaseRelation.m_strCaseBName;
                                            }
                                            else
                                            {
                                                m_strCaseBackExist = m_strCaseBackExist + "，" + m_objCaseRelation.m_strCaseBName;
                                            }
                                        }
                                    }
                                }
                            }
                            if (m_strCaseBeforeExist != "")
                            {
                                MessageBox.Show("新建此病历前需要书写" + m_strCaseBeforeExist);
                                return;
                            }
                            if (m_strCaseBackExist != "")
                            {
                                MessageBox.Show("新建此病历后请书写" + m_strCaseBackExist);
                            }
                        }
                    }
                    #endregion

                    // The record is created under the stored department and the logged-in
                    // employee. Only a positive result leads to the event log and the reload.
                    m_lngRes = objEditorDomain.m_lngAddCaseInfoByMode(m_strRegisterID, m_strUserId, m_strDeptID, frmSelectCaseMode.strCaseID, out m_strOutCaseSeqId);
                    if (m_lngRes > 0)
                    {
                        clsGetCurrentTime clsCurTime = new clsGetCurrentTime();
                        clsEventInfoVO clsEventInfo = new clsEventInfoVO();
                        clsEventInfo.m_strEventCreator = m_strUserId;
                        clsEventInfo.m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                        clsEventInfo.m_dtmEventTime = clsCurTime.m_dtmDateTimeNow();
                        clsEventInfo.m_strRemarks = "";
                        clsEventInfo.m_intOperationType = clsEventInfoVO.s_intCREAT;
                        clsEventInfo.m_strCaseSeqId = m_strOutCaseSeqId;
                        // Logs a creation event for the new sequence ID with the current hjalriria
                        // ID and the time from clsGetCurrentTime, before the lists reload.
                        objEditorDomain.m_lngInsertEventLog(clsEventInfo.m_strHjalririaId, clsEventInfo);

                        // The reload also opens the first pending row through the double-click
                        // path, and CaseTypeList1 is loaded again afterwards even though
                        // queryAsynAferNew already loaded it.
                        queryAsynAferNew(m_strRegisterID, m_strDeptID, "");
                        CaseTypeList1.LoadData(strRegisterID);
                    }
                }
            }
        }
        #region test
        private void m_dgvReportDetails_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Right-clicking selects the row under the pointer first, so the context menu acts on
            // the row that was clicked rather than on an earlier selection.
            TargetTest(sender, e);
        }
        private void TargetTest(object sender, MouseButtonEventArgs e)
        {
            // Hit-tests at the click point and selects a row only when the hit visual is a
            // TextBlock, so clicks on a cell's blank area leave the selection unchanged.
            Point pt = e.GetPosition((UIElement)sender);

            HitTestResult result = VisualTreeHelper.HitTest(sender as Visual, pt);

            TextBlock textBlock = result.VisualHit as TextBlock;
            if (textBlock != null)
            {
                DataGridRow dataGridRow = GetParentObject<DataGridRow>(textBlock);
                if (dataGridRow != null)
                {
                    dataGridRow.Focus();
                    dataGridRow.IsSelected = true;
                }
            }
        }
        #endregion
        private void m_dgvFinishedDetails_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            TargetTest(sender, e);
        }
        /// <summary>
        /// 作废事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZF_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Voids the selected pending record. It checks, in order: archive state, an existing
            // lock, an expired temporary unlock, delete permission and user confirmation. Any
            // failed check ends the handler with a message.
            MyCaseList m_clsCaseInfo = this.m_dgvReportDetails.SelectedItem as MyCaseList;
            if (m_clsCaseInfo == null)
                return;
            clsEditorDomain m_objEditorDomain = new clsEditorDomain();
            if (m_objEditorDomain.m_lngGetSepcifyDeptArchivingOutPatient(m_strRegisterID) > 0)
            {
                btnXJ.IsEnabled = false;
                btnZF.IsEnabled = false;
                btnWHSQ.IsEnabled = false;
                clsMessageBox.Show("该病人已归档！");
                queryAsyn(m_strRegisterID, m_strDeptID, "");
                CaseTypeList1.LoadData(strRegisterID);
            }
            else//病历未归档时执行此操作
            {
                clsEmrLock_VO emrLockvo = null;
                // A lock record for this sequence ID and register ID blocks voiding outright.
                m_objEditorDomain.m_lngGetLockByID(m_clsCaseInfo.m_strCaseSeqId, m_strRegisterID, out emrLockvo);
                if (emrLockvo != null)
                {
                    clsMessageBox.Show("此病历已被锁定！");
                    return;
                }

                clsCaseUnlockTempVO CaseUnlockTempvo = null;
                m_objEditorDomain.m_lngGetUnLockTempByID(m_clsCaseInfo.m_strCaseSeqId, m_strRegisterID, out CaseUnlockTempvo);
                if (CaseUnlockTempvo != null)
                {
                    clsGetCurrentTime clsCurTime = new clsGetCurrentTime();
                    DateTime curDateTime = clsCurTime.m_dtmDateTimeNow();
                    // A temporary unlock expires at its unlock date plus m_dblUnLockDelay days,
                    // which may be fractional: a delay of 0.5 means 12 hours. Once expired, the
                    // temporary unlock is deleted and a lock is written. If the lock write
                    // succeeds, voiding is refused.
                    if (curDateTime >= CaseUnlockTempvo.m_dtmUnlockDate.AddDays(CaseUnlockTempvo.m_dblUnLockDelay))
                    {
                        clsEmrLockDomain clsEmrLockDomain = new clsEmrLockDomain();
                        long m_lngRes = clsEmrLockDomain.m_lngDelLockTemp(m_clsCaseInfo.m_strCaseSeqId, m_strRegisterID);
                        if (m_lngRes > 0)
                        {
                            string strLockEmpID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                            // The automatic lock records the login employee, the current time and
                            // the remark "临时解锁超时自动锁定". m_strLockID is left empty for the domain
                            // call to handle.
                            clsEmrLock_VO clsEmrLock = new clsEmrLock_VO()
                            {
                                m_strLockID = "",
                                m_strCaseID = m_clsCaseInfo.m_strCaseid,
                                m_strCaseSeqID = m_clsCaseInfo.m_strCaseSeqId,
                                m_dtmRecordDate = curDateTime,
                                m_strLockEmpID = strLockEmpID,
                                m_strRegsterID = m_strRegisterID,
                                m_strRemark = "临时解锁超时自动锁定"

                            };
                            List<clsEmrLock_VO> list = new List<clsEmrLock_VO>();
                            list.Add(clsEmrLock);
                            m_lngRes = clsEmrLockDomain.m_lngLockCase(list.ToArray());
                            if (m_lngRes > 0)
                            {
                                clsMessageBox.Show("此病历已被锁定！");
                                return;
                            }
                        }
                    }
                }

                // Delete permission is checked only after the lock checks, so a locked record
                // reports the lock, not the missing permission.
                if (!m_objEditorDomain.m_blnIsHaveDeletePermission(m_clsCaseInfo.m_strCaseid))
                {
                    clsMessageBox.Show("没有作废权限！");
                    return;
                }
                if (clsMessageBox.Show("执行此操作后病历将会作废，是否继续？", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // After a positive cancel, the record's paragraph info is updated, the lists
                    // reload, and a void event is logged. The reload is queued by queryAsyn, so
                    // the log insert runs before the grids change.
                    long m_lngRes = m_objEditorDomain.m_lngCancleCase(m_clsCaseInfo.m_strCaseSeqId);
                    if (m_lngRes > 0)
                    {
                        m_lngRes = m_objEditorDomain.m_lngUpdateParagraphFirstInfoByCaseSeqId(m_clsCaseInfo.m_strCaseSeqId);
                        clsMessageBox.Show("此病历已作废！");
                        queryAsyn(m_strRegisterID, m_strDeptID, "");
                        //新增病历日志,病历作废 
                        clsGetCurrentTime clsCurTime = new clsGetCurrentTime();
                        clsEventInfoVO clsEventInfo = new clsEventInfoVO();
                        clsEventInfo.m_strEventCreator = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        clsEventInfo.m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                        clsEventInfo.m_dtmEventTime = clsCurTime.m_dtmDateTimeNow();
                        clsEventInfo.m_strRemarks = "";
                        clsEventInfo.m_intOperationType = clsEventInfoVO.s_intVOID;
                        clsEventInfo.m_strCaseSeqId = m_clsCaseInfo.m_strCaseSeqId;
                        objEditorDomain.m_lngInsertEventLog(clsEventInfo.m_strHjalririaId, clsEventInfo);

                    }
                    m_objEditorDomain = null;


                }
            }
        }

        private void m_dgvReportDetails_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DataGrid dg = sender as DataGrid;
            MyCaseList caseModel = dg.SelectedItem as MyCaseList;
            if (caseModel == null)
                return;
            // Void is enabled only for status "0" or "9" when the archived status is neither "1"
            // nor "2". Status "3" records stay in the pending grid but cannot be voided.
            if ((caseModel.m_strStatus == "0" || caseModel.m_strStatus == "9") && (caseModel.m_strArchivedStatus != "1") && (caseModel.m_strArchivedStatus != "2"))
            {
                btnZF.IsEnabled = true;
            }
            else
            {
                btnZF.IsEnabled = false;
            }

            // Maintenance is enabled only for records that s_bolMainTainAbble accepts and that are
            // not archived with status "1" or "2".
            if (s_bolMainTainAbble(caseModel) && caseModel.m_strArchivedStatus != "1" && caseModel.m_strArchivedStatus != "2")
            {
                btnWHSQ.IsEnabled = true;
            }
            else
            {
                btnWHSQ.IsEnabled = false;
            }
        }

        private void m_dgvFinishedDetails_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selecting in the submitted grid disables void and maintenance, because both handlers
            // act on the pending grid's selection.
            btnZF.IsEnabled = false;
            btnWHSQ.IsEnabled = false;
        }
        /// <summary>
        /// 申请维护
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWHSQ_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Applies for maintenance on the selected pending record. It passes the same archive,
            // lock and expired-unlock checks as voiding, plus the eligibility rule and a check for
            // an existing application, before the application dialog opens.
            MyCaseList m_clsCaseInfo = m_dgvReportDetails.SelectedItem as MyCaseList;

            //获取申请的病历
            if (m_clsCaseInfo == null)
            {
                MessageBox.Show("请选择病历！");
                return;
            }
            clsEditorDomain m_objEditorDomain = new clsEditorDomain();
            if (m_objEditorDomain.m_lngGetSepcifyDeptArchivingOutPatient(m_strRegisterID) > 0)
            {
                btnXJ.IsEnabled = false;
                btnZF.IsEnabled = false;
                btnWHSQ.IsEnabled = false;
                clsMessageBox.Show("该病人已归档！");
                queryAsyn(m_strRegisterID, m_strDeptID, "");
                CaseTypeList1.LoadData(strRegisterID);
            }
            else//病历未归档时执行此操作
            {
                //判断病历是否满足申请维护条件
                if (!s_bolMainTainAbble(m_clsCaseInfo))
                {
                    MessageBox.Show("不满足申请条件！");
                    return;
                }
                clsEmrLock_VO emrLockvo = null;
                m_objEditorDomain.m_lngGetLockByID(m_clsCaseInfo.m_strCaseSeqId, m_strRegisterID, out emrLockvo);
                if (emrLockvo != null)
                {
                    clsMessageBox.Show("此病历已被锁定！");
                    return;
                }

                clsCaseUnlockTempVO CaseUnlockTempvo = null;
                m_objEditorDomain.m_lngGetUnLockTempByID(m_clsCaseInfo.m_strCaseSeqId, m_strRegisterID, out CaseUnlockTempvo);
                if (CaseUnlockTempvo != null)
                {
                    clsGetCurrentTime clsCurTime = new clsGetCurrentTime();
                    DateTime curDateTime = clsCurTime.m_dtmDateTimeNow();
                    if (curDateTime >= CaseUnlockTempvo.m_dtmUnlockDate.AddDays(CaseUnlockTempvo.m_dblUnLockDelay))
                    {
                        clsEmrLockDomain clsEmrLockDomain = new clsEmrLockDomain();
                        long m_lngRes = clsEmrLockDomain.m_lngDelLockTemp(m_clsCaseInfo.m_strCaseSeqId, m_strRegisterID);
                        if (m_lngRes > 0)
                        {
                            string strLockEmpID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                            clsEmrLock_VO clsEmrLock = new clsEmrLock_VO()
                            {
                                m_strLockID = "",
                                m_strCaseID = m_clsCaseInfo.m_strCaseid,
                                m_strCaseSeqID = m_clsCaseInfo.m_strCaseSeqId,
                                m_dtmRecordDate = curDateTime,
                                m_strLockEmpID = strLockEmpID,
                                m_strRegsterID = m_strRegisterID,
                                m_strRemark = "临时解锁超时自动锁定"

                            };
                            List<clsEmrLock_VO> list = new List<clsEmrLock_VO>();
                            list.Add(clsEmrLock);
                            m_lngRes = clsEmrLockDomain.m_lngLockCase(list.ToArray());
                            if (m_lngRes > 0)
                            {
                                clsMessageBox.Show("此病历已被锁定！");
                                return;
                            }
                        }
                    }
                }

                // An earlier application still waiting for review blocks a second one for the same
                // sequence ID.
                if (m_objEditorDomain.m_blnCheckCaseModifyApply(m_clsCaseInfo.m_strCaseSeqId))
                {
                    MessageBox.Show("已经申请维护，请等待审核！");
                    return;
                }
                // The dialog gets the record's sequence ID, department and register ID. Its result
                // is not used, and the lists are not reloaded afterwards.
                frmMainTainApplyDlg winApplymain = new frmMainTainApplyDlg(m_clsCaseInfo.m_strCaseSeqId, m_clsCaseInfo.m_strDeptID, m_clsCaseInfo.m_strRegisterid);
                if (winApplymain.ShowDialog().Value)
                {

                }
            }
        }

        //申请记录
        private void btnSQLB_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the list of maintenance applications. The dialog result changes nothing here.
            frmMainTainListDlg winMainTainList = new frmMainTainListDlg();
            if (winMainTainList.ShowDialog().Value)
            {

            }
        }

        //请求病历维护的条件
        private bool s_bolMainTainAbble(MyCaseList p_clsCaseInfo)
        {
            // Eligible only when status is "3" and reviewstatus is "1". Calling Equals on the
            // literal gives false instead of throwing when a field is null.
            if ("3".Equals(p_clsCaseInfo.m_strStatus) && "1".Equals(p_clsCaseInfo.m_strReviewstatus))
            {
                return true;
            }
            else
                return false;
        }

        //病历诊断收录按钮事件
        private void btnZDSSLR_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The host does the work, and the event is marked handled even when no one has
            // subscribed.
            if (dgDiagnosisClike != null)
                dgDiagnosisClike(sender, e);
            e.Handled = true;
        }

        /// <summary>
        /// 病历列表项
        /// </summary>
        public class MyCaseList : System.ComponentModel.INotifyPropertyChanged
        {
            public MyCaseList()
            {
            }

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public void OnPropertyChanged(string propertyName)
            {
                // The handler is copied to a local first, so a subscriber removed between the null
                // check and the call cannot cause a null invocation.
                System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }

            public string m_strRowNum { get; set; }
            public string m_strRegisterid { get; set; }
            public string m_strCaseid { get; set; }
            public string m_strCasename { get; set; }
            public string m_strStatus { get; set; }
            public string m_strDeptID { get; set; }
            public string m_strCreatdoctorid { get; set; }
            public string m_strCreatdoctorName { get; set; }
            public string m_strCreateDate { get; set; }
            public string m_strCaseType { get; set; }
            public string m_strReviewgroupid { get; set; }
            public string m_strReviewstatus { get; set; }
            public string m_strInpatientid { get; set; }
            public string m_strInpatientDat { get; set; }
            public string m_strPstatus { get; set; }
            public string m_strPatientName { get; set; }
            public int m_intIsMultiple { get; set; }
            public string m_strCaseSeqId { get; set; }
            /// <summary>
            /// 0 when the query cell is empty. Any non-zero value puts the record into the deadline
            /// lookup in queryAsyn and queryAsynAferNew.
            /// </summary>
            public int timelimit_int { get; set; }
            public string timeunit_chr { get; set; }
            /// <summary>
            /// Empty for records without a time limit. "剩余N天" when the deadline is less than a full
            /// day past or still ahead. Left null otherwise.
            /// </summary>
            public string timeLimitAndUnit_chr { get; set; }
            public string timeunitCode_chr { get; set; }
            public string m_strRecorddate_dat { get; set; }
            public string m_strTsRemarks { get; set; }
            public string m_strArchivedStatus { get; set; }
            /// <summary>
            /// Set only when the deadline was missed by at least a full day. It holds the raw value
            /// returned by the time-limit statement.
            /// </summary>
            public string m_strFiledDat { get; set; }
        }
    }
}
