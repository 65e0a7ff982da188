/*
 * Lets a user find discharged patients' case records by department, discharge date range and
 * archive state, then archive or cancel archiving for the rows they tick. The constructor presets
 * the date range and fills the department combo with the departments the logged-in employee may
 * see. The search button checks the inputs and runs the query on a background thread, which hands
 * the resulting DataTable back to the UI thread to build the grid's bound row collection. Both
 * batch actions read that same collection and keep only ticked rows that pass their own checks.
 * They call the shared domain object with parallel arrays and, on success, rewrite each row's
 * archive fields in place.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;
using Emr.EditorToolValueObject;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using System.Data;
using jalmeDor.Base.Global.Info;


namespace Emr.Editor
{
    /// <summary>
    /// Interaction logic for frmCaseArchivingWpf.xaml
    /// </summary>
    public partial class frmCaseArchivingWpf : UserControl
    {
        public frmCaseArchivingWpf()
        {
            // The date pickers and combo are created here, so the date presets and the department
            // load must come after this call.
            InitializeComponent();

            // Start defaults to the first day of the current month. On the 17th, Day is 17, so
            // AddDays(-16) moves back to the 1st at midnight.
            dtpkStartTime.SelectedDate = DateTime.Now.Date.AddDays(-DateTime.Now.Day + 1);
            // End defaults to tomorrow at midnight. The search later stretches the chosen end day
            // to 23:59:59, so the default range runs through the end of tomorrow.
            dtpkEndTime.SelectedDate = DateTime.Now.Date.AddDays(1);
            // Setting SelectedIndex inside this call raises SelectionChanged, which fills p_DtepId
            // before the user touches the combo.
            m_mthGetEMPInDept();
        }

        /// <summary>
        /// The single domain instance used for the department lookup, the query and both archive
        /// actions.
        /// </summary>
        cls_DclCaseArchivingDomain objCaseArchivingDomain = new cls_DclCaseArchivingDomain();
        /// <summary>
        /// 获取科室ID
        /// </summary>
        string p_DtepId = null;
        /// <summary>
        /// 所有该医生有权限的科室
        /// </summary>
        DataTable p_dtbDept = new DataTable();
        /// <summary>
        /// 查询结果
        /// </summary>
        DataTable p_dtbResult = new DataTable();
        /// <summary>
        /// 病历类型（是否归档，已归档，未归档，全部）
        /// </summary>
        string p_CaseType = null;

        private bool m_blnHasArchivingRight = false;

        private DataTable m_dtbDept = null;

        /// <summary>
        /// 显示
        /// </summary>
        public void m_mthShow()
        {

        }

        /// <summary>
        /// 科室选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_PatientInfo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //获取选中的科室ID
            dynamic selectitem = cmb_PatientInfo.SelectedItem;
            // Clearing or resetting ItemsSource can leave SelectedItem null. In that case the
            // previous department ID is kept.
            if (selectitem != null)
            {
                // Items are bound dynamically, so m_strId is resolved at run time. The leading
                // 'all' entry has no ID assigned when the list is built.
                p_DtepId = selectitem.m_strId;
            }
        }

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSreach_Click(object sender, RoutedEventArgs e)
        {
            //非空判断
            if (dtpkStartTime.Text == "")
            {
                // Each failed check shows one message and stops. Nothing is queried until every
                // check in this chain passes.
                MessageBox.Show("出院开始日期不能为空！");
            }
            else if (dtpkEndTime.Text == "")
            {
                MessageBox.Show("出院结束日期不能为空！");
            }
            else if (checkBoxArchiv.IsChecked == false && checkBoxNoArchiv.IsChecked == false)
            {
                // At least one archive-state box must be ticked, because the case-type string
                // below is chosen only from the ticked boxes.
                MessageBox.Show("请至少选择一个病案类型！");
            }
            //判断日期是否符合条件
            else if (dtpkStartTime.SelectedDate > dtpkEndTime.SelectedDate)
            {
                // Compares whole selected days. Equal start and end dates pass and search that
                // single day.
                MessageBox.Show("请确定开始小于结束时间！");
            }
            else
            {
                DateTime StartDate;
                DateTime EndDate;
                // Text was checked as non-empty above, so SelectedDate is expected to hold a value
                // here.
                StartDate = dtpkStartTime.SelectedDate.Value;
                //当天查询，23点59分59秒
                EndDate = dtpkEndTime.SelectedDate.Value.AddDays(1).AddSeconds(-1);

                //获取科室ID
                dynamic selectitem = cmb_PatientInfo.SelectedItem;
                if (selectitem != null)
                {
                    // The department is read again at search time, so the query never depends on
                    // SelectionChanged having fired.
                    p_DtepId = selectitem.m_strId;
                }
                //根据勾选方式设置查询参数
                if (checkBoxArchiv.IsChecked == true && checkBoxNoArchiv.IsChecked == true)
                    p_CaseType = "全部";
                else if (checkBoxArchiv.IsChecked == true)
                    p_CaseType = "已归档";
                else if (checkBoxNoArchiv.IsChecked == true)
                    p_CaseType = "未归档";
                // Both boxes ticked sends the 'all' value, and a single box sends its own state.
                // The checks above rule out the case where neither is ticked.
                query(p_DtepId, p_CaseType, StartDate, EndDate);
            }

        }

        private void query(string p_DtepId, string p_CaseType, DateTime p_satrtTime, DateTime p_endTime)
        {
            // The button stays disabled and the busy indicator shown until the background query
            // posts its result back. This blocks overlapping searches.
            btnSreach.IsEnabled = false;
            busyIndicator1.IsBusy = true;
            Action<string, string, DateTime, DateTime> action = queryAsyn;
            // BeginInvoke runs queryAsyn on a thread-pool thread. EndInvoke is passed as the
            // completion callback so the asynchronous call is ended once it finishes.
            action.BeginInvoke(p_DtepId, p_CaseType, p_satrtTime, p_endTime, action.EndInvoke, null);
        }

        private long result;
        private void queryAsyn(string p_DtepId, string p_CaseType, DateTime p_satrtTime, DateTime p_endTime)
        {
            // Runs on the worker thread. The domain call fills p_dtbResult through the out
            // parameter, and the UI work below reads that field.
            result = objCaseArchivingDomain.m_lngGetSepcifyDeptArchivingOutPatient(p_DtepId, p_CaseType, p_satrtTime, p_endTime, out p_dtbResult);
            // Every control update must happen on the UI thread, so the whole rebuild is queued to
            // the Dispatcher rather than done here.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                btnSreach.IsEnabled = true;
                busyIndicator1.IsBusy = false;
                // The old rows are dropped first, so an empty result leaves the grid blank instead
                // of showing the previous search.
                m_dgvReportDetails.ItemsSource = null;
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    //把数据查询到集合里页面显示  ObservableCollection 让数据绑定；
                    ObservableCollection<CaseArchiving> clss_vo = new ObservableCollection<CaseArchiving>();
                    // Each DataRow becomes one clsCase_archiving_VO, which is wrapped in a
                    // CaseArchiving row object for binding.
                    foreach (DataRow dr in p_dtbResult.Rows)
                    {
                        clsCase_archiving_VO obj = new clsCase_archiving_VO();
                        obj.m_intArchivedid = dr["archivedid_int"].ToString();
                        obj.m_strRegsterID = dr["registerid_chr"].ToString();
                        // A database NULL arrives as DBNull, whose ToString() is an empty string.
                        // Text columns therefore become "" either way.
                        obj.m_strPatientName = dr["lastname_vchr"] == null ? "" : dr["lastname_vchr"].ToString();
                        obj.m_strSex = dr["sex_chr"] == null ? "" : dr["sex_chr"].ToString();
                        // Dates are parsed only when the text is non-blank, so a NULL date leaves
                        // the property at its default instead of throwing.
                        if (dr["inpatient_dat"] != null && dr["inpatient_dat"].ToString().Trim() != "")
                            obj.m_dtmInPatientDate = DateTime.Parse(dr["inpatient_dat"].ToString());
                        if (dr["outhjalriria_dat"] != null && dr["outhjalriria_dat"].ToString().Trim() != "")
                            obj.m_dtmOutPatientDate = DateTime.Parse(dr["outhjalriria_dat"].ToString());
                        obj.m_strOutDept = dr["deptname"] == null ? "" : dr["deptname"].ToString();
                        // A blank status counts as not archived. Any other value is converted to
                        // int and mapped to its display label.
                        if (dr["archivedstatus_int"] == null || dr["archivedstatus_int"].ToString().Trim() == "")
                            obj.m_strArchivingStatus = "未归档";
                        else obj.m_strArchivingStatus = m_strArchivedStatus(Convert.ToInt32(dr["archivedstatus_int"]));
                        obj.m_strArchivingName = dr["archiveusername"] == null ? "" : dr["archiveusername"].ToString();
                        obj.m_strArchivingUserID = dr["archiveuser_chr"] == null ? "" : dr["archiveuser_chr"].ToString();
                        if (dr["archiveddate_dat"] != null && dr["archiveddate_dat"].ToString().Trim() != "")
                            obj.m_dtmArchivingDate = DateTime.Parse(dr["archiveddate_dat"].ToString());
                        obj.m_strHisinpatientID = dr["hisinpatientid_chr"] == null ? "" : dr["hisinpatientid_chr"].ToString();
                        // The row's selection flag is not set here. The select-all box and the
                        // per-row check boxes change it later.
                        CaseArchiving caseArchiving = (new CaseArchiving(obj));
                        clss_vo.Add(caseArchiving);
                    }
                    m_dgvReportDetails.ItemsSource = clss_vo;
                }
                else
                {
                    MessageBox.Show("未检索到相关记录");
                }
            }), null);

        }

        /// <summary>
        /// 归档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAvchiving_Click(object sender, RoutedEventArgs e)
        {
            m_mtharchiving();
        }

        /// <summary>
        /// 取消归档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelAvchiving_Click(object sender, RoutedEventArgs e)
        {
            m_mthCancelArchiving();
        }

        /// <summary>
        /// dataGrid的全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            // Works only on rows from the last successful search. If the grid holds no
            // ObservableCollection, nothing happens.
            ObservableCollection<CaseArchiving> dgvItem = m_dgvReportDetails.ItemsSource as ObservableCollection<CaseArchiving>;
            if (dgvItem != null)
            {
                foreach (CaseArchiving item in dgvItem)
                {
                    item.m_blnIsSelect = false;
                }
            }
        }

        /// <summary>
        /// dataGrid的全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            ObservableCollection<CaseArchiving> dgvItem = m_dgvReportDetails.ItemsSource as ObservableCollection<CaseArchiving>;
            if (dgvItem != null)
            {
                foreach (CaseArchiving item in dgvItem)
                {
                    item.m_blnIsSelect = true;
                }
            }
        }

        /// <summary>
        /// dataGrid的checkbits选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = (System.Windows.Controls.CheckBox)sender;
            CaseArchiving rowCheckObj = checkBox.Tag as CaseArchiving;
            // The row object travels in the check box's Tag. The flag is flipped rather than
            // copied from IsChecked.
            rowCheckObj.m_blnIsSelect = !rowCheckObj.m_blnIsSelect;
        }




        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnMax_Click(object sender, MouseButtonEventArgs e)
        {
        }

        private void btnMin_Click(object sender, MouseButtonEventArgs e)
        {
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// 查询本医生有权限的科室
        /// </summary>
        private void m_mthGetEMPInDept()
        {
            // The login employee ID decides which departments are offered.
            string p_strDoctor = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;//医生ID
            long lngRes = 0;
            clsEmrDept_VO[] p_objOut = null;
            List<clsDataInfo> list = new List<clsDataInfo>();
            clsDataInfo lsEntity = new clsDataInfo();
            // The 'all' entry is placed first and given no department ID. Selecting it passes that
            // unset ID to the query.
            lsEntity.m_strName = "全部";
            list.Add(lsEntity);
            // The returned department array is enumerated without a null check, so the service is
            // expected to fill it even when no departments match.
            lngRes = objCaseArchivingDomain.m_lngGetDeptByEmp(p_strDoctor, out p_objOut);
            foreach (var sd in p_objOut)
            {
                lsEntity = new clsDataInfo();
                lsEntity.m_strId = sd.m_strDEPTID_CHR;
                lsEntity.m_strName = sd.m_strDEPTNAME_VCHR;
                list.Add(lsEntity);

            }
            cmb_PatientInfo.ItemsSource = list;
            // Index 0 is the 'all' entry, so a new search covers every listed department until the
            // user picks one.
            cmb_PatientInfo.SelectedIndex = 0;


        }
        private string m_strArchivedStatus(int p_intStatus)
        {
            // Maps stored status codes to display labels. -1 is cancelled, 0 is not archived, 1 is
            // manual and 2 is automatic. Any other code shows as not archived, just like a blank
            // status in the query.
            switch (p_intStatus)
            {
                case -1:
                    return "取消归档";
                case 0:
                    return "未归档";
                case 1:
                    return "手动归档";
                case 2:
                    return "自动归档";
                default:
                    return "未归档";
            }
        }

        /// <summary>
        /// 批量取消归档
        /// </summary>
        /// <returns></returns>
        private bool m_mthCancelArchiving()
        {
            // An empty grid returns at once with no message.
            if (m_dgvReportDetails.Items.Count <= 0)
            {
                return false;
            }
            long _ret = 0;
            ObservableCollection<CaseArchiving> objRecordDetails = null;
            clsGetCurrentTime l_time = new clsGetCurrentTime();
            DateTime _dtmCurrentTime = l_time.m_dtmDateTimeNow();
            string _strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            List<string> lstError = new List<string>();//错误信息
            List<long> lstArchivingID = new List<long>();
            List<string> lstRegisterIds = new List<string>();
            ObservableCollection<CaseArchiving> dgvItem = m_dgvReportDetails.ItemsSource as ObservableCollection<CaseArchiving>;
            if (dgvItem != null)
            {
                objRecordDetails = new ObservableCollection<CaseArchiving>();
                foreach (CaseArchiving item in dgvItem)
                {
                    if (!item.m_blnIsSelect)
                    {
                        continue;
                    }
                    // Only the employee who archived a record may cancel it. A ticked row archived
                    // by someone else is listed by HIS inpatient ID and name instead of being
                    // sent.
                    if (item.m_strArchivingUserID != null && item.m_strArchivingUserID != _strEmpID)
                    {
                        lstError.Add(item.m_strHisinpatientID + " " + item.m_strPatientName + Environment.NewLine);
                    }
                    else
                    {
                        // The archive ID and register ID lists are filled together, so index i
                        // refers to the same row in both arrays.
                        lstArchivingID.Add(Convert.ToInt64(item.m_intArchivedid));
                        lstRegisterIds.Add(item.m_strRegsterID);
                        objRecordDetails.Add(item);
                    }
                }
            }

            long[] lngArchivingIDs = lstArchivingID.ToArray();
            string[] strRegisterIds = lstRegisterIds.ToArray();

            string[] errors = lstError.ToArray();
            string strError = string.Empty;
            // The rejected rows are joined into one block, followed by a line saying the current
            // user lacks the right for them.
            if (errors != null && errors.Length != 0)
            {
                for (int i = 0; i < errors.Length; i++)
                {
                    strError += errors[i];
                }
                strError += "当前用户没有归档以上病人病案的权限" + Environment.NewLine;
            }
            // No eligible rows means no service call. This covers both rows rejected for ownership
            // and nothing ticked, in which case strError may be empty.
            if (lngArchivingIDs == null || lngArchivingIDs.Length == 0)//此处在病人点击“归档”或“取消归档”之前已经提示“您未选择病历”
            {
                MessageBox.Show("所选病案不能取消归档,原因为:" + Environment.NewLine + strError, "取消归档");
                return false;
            }
            else
            {
                // The current employee ID is sent with the IDs and register IDs so the
                // cancellation is recorded against this user.
                _ret = objCaseArchivingDomain.m_lngCancelArchiving(lngArchivingIDs, _strEmpID,strRegisterIds);
                // Success needs a positive result and no rejected rows. If any row was rejected,
                // only the error text is shown and no row status is changed, even when the service
                // returned a positive value.
                if (_ret > 0 && string.IsNullOrEmpty(strError))
                {
                    MessageBox.Show("取消归档成功", "取消归档");
                    foreach (CaseArchiving caseArchiving in objRecordDetails)
                    {
                        if (caseArchiving == null)
                        {
                            continue;
                        }
                        // Ticked, accepted rows switch to the cancelled label in place. No new
                        // query is run.
                        caseArchiving.m_strArchivingStatus = m_strArchivedStatus(-1);
                    }
                    return true;
                }
                else
                {
                    MessageBox.Show(strError, "取消归档");
                    return false;
                }
            }
        }

        /// <summary>
        /// 批量归档
        /// </summary>
        /// <returns></returns>
        private bool m_mtharchiving()
        {
            ObservableCollection<CaseArchiving> objRecordDetails = null;
            // An empty grid returns at once with no message.
            if (m_dgvReportDetails.Items.Count <= 0)
            {
                return false;
            }

            long _ret = 0;
            clsGetCurrentTime l_time = new clsGetCurrentTime();
            DateTime _dtmCurrentTime = l_time.m_dtmDateTimeNow();
            string _strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            string _strEmpName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            List<string> lstError = new List<string>();//错误信息
            List<long> lstArchivingID = new List<long>();
            List<string> lstRegisterIds = new List<string>();
            List<DateTime> lstOutDate = new List<DateTime>();
            ObservableCollection<CaseArchiving> dgvItem = m_dgvReportDetails.ItemsSource as ObservableCollection<CaseArchiving>;
            if (dgvItem != null)
            {
                objRecordDetails = new ObservableCollection<CaseArchiving>();
                foreach (CaseArchiving item in dgvItem)
                {
                    if (!item.m_blnIsSelect)
                    {
                        continue;
                    }
                    // A ticked row can be archived only when its status is blank, not archived or
                    // cancelled. Rows already archived manually or automatically are listed as
                    // errors by register ID and name.
                    if (!string.IsNullOrEmpty(item.m_strArchivingStatus) && string.Compare(item.m_strArchivingStatus, "未归档") != 0 &&
                        string.Compare(item.m_strArchivingStatus, "取消归档") != 0)
                    {
                        lstError.Add(item.m_strRegsterID + " " + item.m_strPatientName + Environment.NewLine);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(item.m_intArchivedid))
                        {
                            lstArchivingID.Add(Convert.ToInt64(item.m_intArchivedid));
                        }
                        else
                        {
                            // A row with no archive record yet is sent with ID 0, so the ID array
                            // stays aligned with the register ID and discharge date arrays.
                            lstArchivingID.Add(0);
                        }
                        lstRegisterIds.Add(item.m_strRegsterID);
                        // The discharge date goes along with each register ID. Index i in all
                        // three arrays refers to the same row.
                        lstOutDate.Add(item.m_dtmOutPatientDate);
                        objRecordDetails.Add(item);
                    }
                }
            }

            long[] lngArchivingIDs = lstArchivingID.ToArray();
            string[] strRegisterIds = lstRegisterIds.ToArray();
            DateTime[] dtmOutDate = lstOutDate.ToArray();

            string[] errors = lstError.ToArray();
            string strError = string.Empty;
            if (errors != null && errors.Length != 0)
            {
                for (int i = 0; i < errors.Length; i++)
                {
                    strError += errors[i];
                }
                strError += "以上病人病案已归档，不能重复归档" + Environment.NewLine;
            }
            // This branch is reached when no ticked row passed the check, so the message adds a
            // note saying no record was ticked.
            if ((lngArchivingIDs == null || lngArchivingIDs.Length == 0)
                && (strRegisterIds == null || strRegisterIds.Length == 0))
            {
                strError += "您未勾选病历";
                MessageBox.Show("所选病案不能归档，原因为：" + Environment.NewLine + strError, "病案归档");
                return false;
            }
            else if(lngArchivingIDs.Length>50 && strRegisterIds.Length>50)
            {
                strError += "您勾选的病人已超过五十位";
                MessageBox.Show("所选病案不能归档，原因为：" + Environment.NewLine + strError, "病案归档");
                return false;
            }
            else
            {
                DateTime? _strArchiveTime;
                long[] lngArchivingIDs_new;
                // The wait cursor covers only the blocking service call, which runs on the UI
                // thread.
                this.Cursor = Cursors.Wait;
                _strArchiveTime = null;
                lngArchivingIDs_new = null;
                // The service returns the archive time and an array of archive IDs through out
                // parameters. Both are read below only when the result is positive.
                _ret = objCaseArchivingDomain.m_lngArchiving(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, lngArchivingIDs, strRegisterIds,dtmOutDate, out _strArchiveTime, out lngArchivingIDs_new);
                this.Cursor = Cursors.Arrow;

                if (_ret > 0)
                {
                    clsEditorDomain objEditorDomain = new clsEditorDomain();
                    clsGetCurrentTime currentFormDateTime = new clsGetCurrentTime();
                    clsEventInfoVO objNewEvent = new clsEventInfoVO();
                    objNewEvent.m_strEventCreator = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

                    // One event log entry is written per submitted ID, using the IDs sent in. A
                    // row that had no archive record is logged with "0".
                    foreach (long id in lngArchivingIDs)
                    {
                        // One event object is reused across the loop, so its fields are set again
                        // before each insert.
                        objNewEvent.m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                        objNewEvent.m_dtmEventTime = currentFormDateTime.m_dtmDateTimeNow();
                        objNewEvent.m_strRemarks = "";
                        objNewEvent.m_intOperationType = clsEventInfoVO.s_intEXAMINE;
                        objNewEvent.m_strCaseSeqId = id.ToString()??"";
                        objEditorDomain.m_lngInsertEventLog(objNewEvent.m_strHjalririaId , objNewEvent);
                    }

                    MessageBox.Show("归档成功", "病案归档");
                    // New IDs are copied back only when the service returned exactly one per
                    // accepted row. Position i of the returned array then goes to the i-th
                    // accepted row: with three rows and three IDs, the second row gets element 1.
                    bool blnHaveArchivingID = objRecordDetails.Count == lngArchivingIDs_new.Length;
                    foreach (CaseArchiving CaseArchiving in objRecordDetails)
                    {
                        if (CaseArchiving == null)
                        {
                            continue;
                        }
                        if(blnHaveArchivingID)
                            CaseArchiving.m_intArchivedid = lngArchivingIDs_new[objRecordDetails.IndexOf(CaseArchiving)].ToString();
                        // Rows are marked as manually archived by the current employee at the time
                        // the service returned, so the grid shows the change without a new search.
                        CaseArchiving.m_strArchivingStatus = m_strArchivedStatus(1);
                        CaseArchiving.m_strArchivingName = _strEmpName;
                        CaseArchiving.m_dtmArchivingDate = _strArchiveTime.Value;
                        CaseArchiving.m_strArchivingUserID = _strEmpID;
                    }
                    return true;
                }
                else
                {
                    // On failure a message appears only when some rows were rejected. Otherwise
                    // the method returns false silently.
                    if (strError.Length > 0)
                    {
                        MessageBox.Show(strError, "病案归档");
                    }
                    return false;
                }
            }
        }
    }
}
