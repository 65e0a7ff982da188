/*
 * Code-behind for a quality-control user control that hosts three query tabs and builds a timeline
 * of each in-bed patient's case records against their time limits. One domain object, created in
 * the constructor, serves every department and timeline query. The form's busy indicator is handed
 * to the three tab controls. Selecting a tab fills that tab's department combo box with the
 * logged-in employee's departments, and clicking a timeline unit opens the editor dialog for its
 * case. Timeline data is built on a worker thread by m_lstGetTimeLineDataInfo, and the callback
 * clears the busy flag back on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using System.Windows.Forms.Integration;
using System.Data;
using System.ComponentModel;
using EmrControl;
using enmDeptAttributeType = EmrControl.enmDeptAttributeType;
using jalmeDor.Pub.Utility;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Data;

namespace Emr.Editor
{
    /// <summary>
    /// QualityControlWpfForm.xaml 的交互逻辑
    /// </summary>
    public partial class frmQualityControlWpf : UserControl
    {
        /// <summary>
        /// Created in the constructor before the design-mode check, so it exists even in the
        /// designer.
        /// </summary>
        clsTimeLineDomain m_objDomain = null;

        public frmQualityControlWpf()
        {
            InitializeComponent();
            m_objDomain = new clsTimeLineDomain();

            // 是否为设计模式
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                // Returning here in the designer means the busy indicator is wired to the child
                // controls only at run time.
                return;
            }
            m_mthInitBusyInd();
        }

        private void m_mthInitBusyInd()
        {
            // All three tab controls receive this form's single busy indicator instance.
            this.ctlCaseOrder.m_bidBusy = busyIndicator;
            this.ctlCaseRelationQuery.m_bidBusy = busyIndicator;
            this.ctlCaseTimelimit.m_bidBusy = busyIndicator;
        }

        /// <summary>
        /// 初始化科室数据
        /// </summary>
        private void m_mthInitDeptData(ComboBox p_cmbDept)
        {
            // A null combo box is ignored.
            if (p_cmbDept == null) return;
            string strEmpID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            long lngRes = 0;
            jalmeDor.Emr.ValueObject.clsEmrDept_VO[] deptArr = null;
            List<clsDataInfo> allDeptItem = new List<clsDataInfo>();
            lngRes = m_objDomain.m_lngGetDeptByEmp(strEmpID, out deptArr);
            // Each department becomes an id/name pair, so the combo box binds to m_strId and
            // m_strName.
            foreach (jalmeDor.Emr.ValueObject.clsEmrDept_VO deptVO in deptArr)
            {
                clsDataInfo filterData = new clsDataInfo();
                filterData.m_strId = deptVO.m_strDEPTID_CHR;
                filterData.m_strName = deptVO.m_strDEPTNAME_VCHR;
                allDeptItem.Add(filterData);
            }
            // ItemsSource is replaced on each call, so selecting a tab again reloads its list.
            p_cmbDept.ItemsSource = allDeptItem;
        }

        /// <summary>
        /// 获取医师科室的科室属性
        /// </summary>
        public virtual enmDeptAttributeType m_enmGetDeptType()
        {
            enmDeptAttributeType enmDeptType = enmDeptAttributeType.未知;
            // Only employees whose technical level code starts with "5" are classified; everyone
            // else gets 未知. For them, the on-duty check decides between 主任科室 and 医师科室.
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_strTECHNICALLEVEL_CHR.StartsWith("5"))
            {
                //1、判断是否为主任，是则为全院科室
                System.Reflection.Assembly objAssembly = System.Reflection.Assembly.LoadFrom(
                    AppDomain.CurrentDomain.BaseDirectory + "\\Emr.PatientManage.Gui.dll");
                // The class is created from a DLL in the application base directory and called
                // through dynamic, so m_blnDoctorIsOnDuty binds at run time. A missing file, type
                // or method surfaces as an exception here rather than at compile time.
                dynamic obj = objAssembly.CreateInstance("jalmeDor.Emr.PatientManage.Gui.clsHjalririaManagerDomain");
                if (obj.m_blnDoctorIsOnDuty())
                {
                    enmDeptType = enmDeptAttributeType.主任科室;
                }
                else
                {
                    enmDeptType = enmDeptAttributeType.医师科室;
                }
            }
            return enmDeptType;
        }

        /// <summary>
        /// 获取下拉菜单的源数据
        /// </summary>
        /// <returns></returns>
        private List<clsDataInfo> m_lstGetComboBoxData()
        {
            // Builds the same id/name list as m_mthInitDeptData but returns it instead of binding
            // it.
            List<clsDataInfo> allDeptItem = new List<clsDataInfo>();
            string strEmpID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            long lngRes = 0;
            jalmeDor.Emr.ValueObject.clsEmrDept_VO[] deptArr = null;
            lngRes = m_objDomain.m_lngGetDeptByEmp(strEmpID, out deptArr);
            foreach (jalmeDor.Emr.ValueObject.clsEmrDept_VO deptVO in deptArr)
            {
                clsDataInfo filterData = new clsDataInfo();
                filterData.m_strId = deptVO.m_strDEPTID_CHR;
                filterData.m_strName = deptVO.m_strDEPTNAME_VCHR;
                allDeptItem.Add(filterData);
            }
            return allDeptItem;
        }

        /// <summary>
        /// 获取当前科室下的病床及其病历信息（包括超时与未超时）
        /// </summary>
        private List<clsTimeLineDataInfo> m_lstGetTimeLineDataInfo(string p_strDeptID)
        {
            // Works in two passes. The first creates one entry per in-bed patient of the
            // department, and one query then fetches all those patients' case records. A DataView
            // filters those records per patient to build each patient's time units.
            DataTable dtbTimeLineInfo = new DataTable();
            jalmeDor.Base.Global.Info.clsGetCurrentTime objTimeGetter = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            DateTime dtmNow = objTimeGetter.m_dtmDateTimeNow();
            DataTable dtbBRInfos = m_objDomain.m_objGetInBedInfoByDeptID(p_strDeptID);

            List<string> lstRegisterIds = new List<string>();
            List<clsTimeLineDataInfo> allTimeLineDataInfo = new List<clsTimeLineDataInfo>();
            foreach (DataRow row in dtbBRInfos.Rows)
            {
                clsTimeLineDataInfo lineData = new clsTimeLineDataInfo()
                {
                    m_strRegisterId = Convert.ToString(row["registerid_chr"]),
                    m_strPatientName = Convert.ToString(row["lastname_vchr"])
                };
                lstRegisterIds.Add(Convert.ToString(row["registerid_chr"]));
                allTimeLineDataInfo.Add(lineData);
            }
            string[] strRegisterIds = lstRegisterIds.ToArray();

            //获取病历列表数据
            m_objDomain.m_lngGetTimeLineInfo(p_strDeptID,strRegisterIds ,out dtbTimeLineInfo);

            DataView dtvTimeLimitInfo = new DataView(dtbTimeLineInfo);
            foreach (clsTimeLineDataInfo lineData in allTimeLineDataInfo)
            {
                if (lineData.m_lstTimeUnitColloction == null)
                    lineData.m_lstTimeUnitColloction = new List<clsTimeUnitDataInfo>();

                // RowFilter is reset for each patient, so the same view yields only that patient's
                // rows. The register ID goes inside single quotes.
                string strRowFilter = String.Format("registerid_chr='{0}'", lineData.m_strRegisterId);
                dtvTimeLimitInfo.RowFilter = strRowFilter;
                foreach (DataRowView rowView in dtvTimeLimitInfo)
                {
                    clsTimeUnitDataInfo unitData = new clsTimeUnitDataInfo();
                    unitData.m_strRegisterId = lineData.m_strRegisterId;
                    // The line's case ID is overwritten on each row, so after the loop it holds
                    // the last matching row's case.
                    lineData.m_strCaseId = Convert.ToString(rowView["caseid_vchr"]);
                    unitData.m_strCaseId = lineData.m_strCaseId;
                    unitData.m_strUnitName = Convert.ToString(rowView["caseName_vchr"]);
                    // A null limit leaves m_intTotalHandleTime at the value the object starts
                    // with.
                    if (rowView["timelimit_int"] != DBNull.Value)
                    {
                        unitData.m_intTotalHandleTime = Convert.ToInt32(rowView["timelimit_int"]);
                    }
                    // Bands follow the limit in hours, not elapsed time: 8 or less is 正常, 9 to 12
                    // is 预警, 13 to 24 is 超时, and above 24 is 严重超时. For example, a limit of 10
                    // gives 预警.
                    if (unitData.m_intTotalHandleTime <= 8)
                    {
                        //正常用时蓝色
                        unitData.m_enmTimeUnitType = enmTimeLineType.正常;
                    }
                    else if (unitData.m_intTotalHandleTime > 8 && unitData.m_intTotalHandleTime <= 12)
                    {
                        //预警用时9-12小时，绿色
                        unitData.m_enmTimeUnitType = enmTimeLineType.预警;
                    }
                    else if (unitData.m_intTotalHandleTime > 12 && unitData.m_intTotalHandleTime <= 24)
                    {
                        //超时用时12-24小时，橙色
                        unitData.m_enmTimeUnitType = enmTimeLineType.超时;
                    }
                    else
                    {
                        //严重超时用时超过24小时，红色
                        unitData.m_enmTimeUnitType = enmTimeLineType.严重超时;
                    }

                    //设置开始时间与修改时间的条件
                    DateTime dtmStartTime = DateTime.MinValue;
                    // TryParse leaves MinValue when the text cannot be parsed, so a missing start
                    // time makes the span very large.
                    DateTime.TryParse(Convert.ToString(rowView["startTime"]), out dtmStartTime);
                    DateTime dtmEditTime = DateTime.MinValue;
                    DateTime.TryParse(Convert.ToString(rowView["finishdate_dat"]), out dtmEditTime);
                    int intStatus = Convert.ToInt32(rowView["status_int"]);//提交状态为1
                    // Finished-status codes: 0 is submitted within the limit, 1 is submitted late,
                    // 2 is still open past the limit, and 3 is still open within the limit.
                    if (intStatus == 1)
                    {
                        TimeSpan tsHandle = dtmEditTime - dtmStartTime;
                        if (tsHandle.TotalHours <= unitData.m_intTotalHandleTime)
                        {
                            unitData.m_strFinishedStatus = 0;
                        }
                        else if (tsHandle.TotalHours > unitData.m_intTotalHandleTime)
                        {
                            unitData.m_strFinishedStatus = 1;
                        }
                        // Convert.ToInt32 rounds the hours to the nearest integer, with halves
                        // going to even, while the open branch truncates with a cast. For example,
                        // 7.6 hours becomes 8 here and 7 there.
                        unitData.m_intFinishedTime = Convert.ToInt32((dtmEditTime - dtmStartTime).TotalHours);
                    }
                    else
                    {
                        //当前时间为准
                        TimeSpan tsHandle = dtmNow - dtmStartTime;
                        // Example: started 08:00, now 20:00, limit 8. The 12 hours exceed 8, so
                        // the status is 2 and the finished time is 12.
                        if (tsHandle.TotalHours <= unitData.m_intTotalHandleTime)
                        {
                            unitData.m_strFinishedStatus = 3;
                        }
                        else
                        {
                            unitData.m_strFinishedStatus = 2;
                        }
                        unitData.m_intFinishedTime = (int)tsHandle.TotalHours;
                    }
                    lineData.m_lstTimeUnitColloction.Add(unitData);
                }
            }
            return allTimeLineDataInfo;
        }

        /// <summary>
        /// 异步初始化时间轴数据
        /// </summary>
        /// <param name="p_strDeptID"></param>
        private void m_mthInitTimeLineDataAsyn(string p_strDeptID)
        {
            busyIndicator.IsBusy = true;
            // BeginInvoke runs the load on a thread-pool thread. The delegate itself is passed as
            // the async state so the callback can call EndInvoke on the same instance.
            Func<string, List<clsTimeLineDataInfo>> asynMthd = this.m_lstGetTimeLineDataInfo;
            asynMthd.BeginInvoke(p_strDeptID, m_mthInitTimeLineDataAsynCallback, asynMthd);
        }

        private void m_mthInitTimeLineDataAsynCallback(IAsyncResult result)//此回调方法接受执行完的异步方法的IAsyncResult
        {
            // Runs on the worker thread, not the UI thread.
            Func<string, List<clsTimeLineDataInfo>> asynMthd = (Func<string, List<clsTimeLineDataInfo>>)result.AsyncState;
            try
            {
                // EndInvoke rethrows any exception thrown by the load.
                asynMthd.EndInvoke(result);
            }
            catch (Exception)
            {
                // A failed load is dropped; the busy flag is still cleared below.
            }
            // The busy indicator belongs to the UI thread, so its flag is changed through the
            // Dispatcher.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                busyIndicator.IsBusy = false;
            }));
        }

        /// <summary>
        /// 展示模式切换
        /// </summary>
        public void m_mthShow()
        {
        }


        #region 菜单点击事件

        private void Image_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        #endregion

        #region 右上角btn事件

        /// <summary>
        /// 放大窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMax_Click(object sender, MouseButtonEventArgs e)
        {
           
        }

        /// <summary>
        /// 缩小窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMin_Click(object sender, MouseButtonEventArgs e)
        {
         
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCloseWindow_Click(object sender, MouseButtonEventArgs e)
        {
           
        }
        #endregion

        #region 拖拉标题栏

        private void label1_MouseDown(object sender, MouseButtonEventArgs e)
        {
           
        }
        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void wpnlContainer_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Reacts only when the element hit is the timeline unit itself. Marking the event
            // handled stops it from bubbling further.
            if (e.OriginalSource is ctlTimeLineUnit)
            {
                ctlTimeLineUnit ctl = e.OriginalSource as ctlTimeLineUnit;
                e.Handled = true;
                clsTimeUnitDataInfo timeInfo = ctl.m_objTimeUnitDataInfo;
                if (timeInfo != null)
                {
                    // Opens the editor as a dialog for the unit's case and patient registration,
                    // with an empty third argument.
                    frmEditor frm = new frmEditor();
                    frm.m_mthShowDialog(timeInfo.m_strCaseId, timeInfo.m_strRegisterId, "");
                }
            }
        }

        private void tabBaseDic_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from inner selectors such as the tabs' combo boxes, so
            // only events raised by the TabControl itself are handled.
            if (e.OriginalSource is TabControl)
            {
                TabControl tabBaseData = e.OriginalSource as TabControl;
                TabItem tbItem = tabBaseData.SelectedItem as TabItem;
                if (tbItem == null) return;
                
                // Tabs are matched by their Name. Each known tab reloads its own department list
                // every time it is selected; any other tab does nothing.
                switch (tbItem.Name)
                {
                    case "tItemCaseRelation":
                        this.m_mthInitDeptData(ctlCaseRelationQuery.m_ctlDept);
                        break;
                    case "tIteCaseTimelimit":
                        this.m_mthInitDeptData(ctlCaseTimelimit.m_ctlDept);
                        break;
                    case "tIteCaseOrder":
                        this.m_mthInitDeptData(ctlCaseOrder.m_ctlDept);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
