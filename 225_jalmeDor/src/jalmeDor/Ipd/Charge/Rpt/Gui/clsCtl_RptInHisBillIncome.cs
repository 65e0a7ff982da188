/*
 * Drives the inpatient charge-category report screen. It fills the form's defaults, runs one of
 * three domain queries on a background worker behind a wait dialog, reorders the returned columns
 * by report group, and hands the table to the form's web page view. Set_GUI_Apperance must run
 * first, because m_mthInit, m_mthQuery and the export handler all read m_objViewer. A non-empty
 * query result is copied into m_dtbResult, which the Export button handler later writes to Excel,
 * and an empty result clears it. The date defaults, the query choice and the report title all
 * switch on the form's m_intReportIndex.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Runtime;
using System.Data.SqlClient;
using jalmeDor;

using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsCtl_RptInHisBillIncome : clsController_Base
    {
        /// <summary>
        /// Form cast from the argument of Set_GUI_Apperance; it stays null until that call.
        /// </summary>
        private frmRptInHisBillIncome m_objViewer;
        private clsDcl_RptInHisBillIncome m_objDomain;
        private bool isLoading;
        /// <summary>
        /// Copy of the last non-empty query result, kept for m_mthExport; it is null before any
        /// query returns rows.
        /// </summary>
        private DataTable m_dtbResult = null;

        public clsCtl_RptInHisBillIncome()
        {
            this.m_objDomain = new clsDcl_RptInHisBillIncome();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmRptInHisBillIncome)frmMDI_Child_Base_in;
        }


        #region "方法区域"

        /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInit()
        {
            this.m_objViewer.m_ctlSelectReportType.SelectedIndex = 0;
            this.m_objViewer.cmbInhosStatus.SelectedIndex = 0;
            // The web display flag is true only when system setting 1152 for the current hjalriria
            // ID equals the string "1"; m_mthQuery stops with a warning when it is false.
            this.m_objViewer.m_blnParam1152 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1152", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            this.m_objViewer.m_ctlHjalririaSelected.m_mthInit();
            this.m_mthInitDate();
            // The Export button is wired to m_mthExport here, and each call of m_mthInit adds one
            // more subscription.
            this.m_objViewer.Export_Click += new EventHandler(m_mthExport);
        }

        private void m_mthInitDate()
        {
            DateTime now = DateTime.Now;
            // Only report indexes 0 and 5 get defaults; any other index leaves BeginDate and
            // EndDate as the form set them.
            switch (m_objViewer.m_intReportIndex)
            {
                case 0://院区
                    this.m_objViewer.Text = "住院费用分类报表(按医院查询)";
                    // Formatting to a date string and parsing it back replaces the time of day. If
                    // this runs at 14:20, begin becomes midnight one month earlier and end becomes
                    // 23:59:59 today.
                    this.m_objViewer.BeginDate = Convert.ToDateTime(now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
                    this.m_objViewer.EndDate = Convert.ToDateTime(now.ToString("yyyy-MM-dd 23:59:59"));
                    break;
                case 5://病人
                    this.m_objViewer.Text = "住院费用分类报表(按病人查询)";
                    this.m_objViewer.BeginDate = Convert.ToDateTime(now.ToString("yyyy-MM-dd 00:00:00"));
                    // Here the end keeps the current time to the second, so the range runs from
                    // today's midnight to now.
                    this.m_objViewer.EndDate = Convert.ToDateTime(now.ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 查询
        /// </summary>
        public void m_mthQuery()
        {
            // Both picker values are formatted to whole seconds and parsed back before the
            // comparison, so a difference in milliseconds alone does not trigger the warning.
            if (Convert.ToDateTime(this.m_objViewer.m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd HH:mm:ss")) > Convert.ToDateTime(this.m_objViewer.m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd HH:mm:ss")))
            {
                MessageBox.Show("开始统计时间不能大于统计结束时间!", "系统提示:", MessageBoxButtons.OK,
                     MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                this.isLoading = false;
                return;
            }

            // BlpalyByWebBrowser follows the switch read in m_mthInit, and the query runs only
            // when that switch is on.
            if (!m_objViewer.m_blnParam1152)
            {
                m_objViewer.BlpalyByWebBrowser = false;
                MessageBox.Show("网页显示开关未打开，请确认!", "系统提示:", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                this.isLoading = false;
                return;
            }
            else
            {
                m_objViewer.BlpalyByWebBrowser = true;

                // All form values are read here on the UI thread and captured by the worker lambda
                // below.
                bool isChecked = m_objViewer.m_CbPatienCharge.Checked;
                DataTable dtbResult = null;
                string m_strReportID = m_objViewer.m_strReportID;
                // The checkbox picks the per-patient date pickers over the form's general
                // BeginDate and EndDate, and it also selects the per-patient domain query.
                DateTime begin = isChecked ? m_objViewer.m_dateTimePickerPBegin.Value : m_objViewer.BeginDate;
                DateTime end = isChecked ? m_objViewer.m_dateTimePickerPEnd.Value : m_objViewer.EndDate;
                int index = m_objViewer.cmbInhosStatus.SelectedIndex;
                int reportId = m_objViewer.m_intReportIndex;//报告单ID
                WaittingUI.WaittingForWork(o =>
                {
                    // TimeSpan.Days counts only whole days. A span of 9 days 23 hours gives 9 and
                    // the short message, while exactly 10 days gives the longer one.
                    if ((end.Subtract(begin).Days) < 10)
                    {
                        o.UpdateMessage("正在查询中，请稍后...");
                    }
                    else
                    {
                        o.UpdateMessage("时间段较长，正在查询中，请稍后...");
                    }
                    // num stays -1 if a query throws, but it is not read afterwards; only the
                    // returned table decides whether data is shown.
                    long num = -1L;
                    try
                    {
                        if (isChecked)
                        {
                            num = this.m_objDomain.m_lngGetInHisBillIncomeRptByPatientPerDate(m_strReportID, begin, end, out dtbResult, index, reportId);
                        }
                        else
                        {
                            // This switch reads m_intReportIndex from the form again instead of
                            // using the captured reportId.
                            switch (this.m_objViewer.m_intReportIndex)
                            {
                                case 0:
                                    // Only index 0 uses the hjalriria-sorted query. Every other
                                    // index goes to the general query along with reportId.
                                    num = this.m_objDomain.m_lngGetInHisBillIncomeRptSortByHjalririaID(m_strReportID, begin, end, out dtbResult, index);
                                    break;
                                default:
                                    num = this.m_objDomain.m_lngGetInHisBillIncomeRpt(m_strReportID, begin, end, out dtbResult, index, reportId);
                                    break;
                            }
                        }
                        // Context.Send runs the display code synchronously on the wait dialog's
                        // synchronization context, so form properties and message boxes are
                        // touched on the UI thread while the worker waits.
                        o.Context.Send(t =>
                        {
                            if (dtbResult != null && dtbResult.Rows.Count > 0)
                            {
                                clsDataSetHelper helper = new clsDataSetHelper();
                                string hosName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

                                // Every listed index sets a title and reorders columns. Index 0
                                // leaves the hjalriria name out of the title, and index 7 first
                                // recomputes stay lengths.
                                switch (this.m_objViewer.m_intReportIndex)
                                {
                                    case 0://0医院级别
                                        this.m_objViewer.objWebInfo.Title = "住院费用分类报表(按医院查询)";
                                        this.m_mthSortByReportGroup(ref dtbResult);
                                        break;
                                    case 1://1部门
                                        this.m_objViewer.objWebInfo.Title = hosName + "住院费用分类报表(按部门查询)";
                                        this.m_mthSortByReportGroup(ref dtbResult);
                                        break;
                                    case 2://2专业组
                                        this.m_objViewer.objWebInfo.Title = hosName + "住院费用分类报表(按专业组查询)";
                                        this.m_mthSortByReportGroup(ref dtbResult);
                                        break;
                                    case 3://3执行科室
                                        this.m_objViewer.objWebInfo.Title = hosName + "住院费用分类报表(按执行科室查询)";
                                        this.m_mthSortByReportGroup(ref dtbResult);
                                        break;
                                    case 4://4开单科室
                                        this.m_objViewer.objWebInfo.Title = hosName + "住院费用分类报表(按开单科室查询)";
                                        this.m_mthSortByReportGroup(ref dtbResult);
                                        break;
                                    case 5://5主管医生
                                        this.m_objViewer.objWebInfo.Title = hosName + "住院费用分类报表(按主管医生查询)";
                                        this.m_mthSortByReportGroup(ref dtbResult);
                                        break;
                                    case 6://开单医生
                                        this.m_objViewer.objWebInfo.Title = hosName + "住院费用分类报表(按开单医生查询)";
                                        this.m_mthSortByReportGroup(ref dtbResult);
                                        break;
                                    case 7://病人
                                        //重新计算天数
                                        for (int i = 0; i < dtbResult?.Rows.Count; i++)
                                        {
                                            int day = 0;
                                            int hour = 0;
                                            int minute = 0;
                                            DateTime StartTime = DateTime.Now;
                                            DateTime EndTime = DateTime.Now;
                                            // A failed TryParse sets the out value to
                                            // DateTime.MinValue, replacing the DateTime.Now
                                            // default.
                                            DateTime.TryParse(dtbResult.Rows[i]["入院时间"].ToString(), out StartTime);
                                            if (dtbResult.Rows[i]["出院时间"] != DBNull.Value)
                                                DateTime.TryParse(dtbResult.Rows[i]["出院时间"].ToString(), out EndTime);
                                            clsGlobalValueTool.m_mthGetInHjalririaDays(StartTime, EndTime, out day, out hour, out minute);
                                            // A negative day count is stored as 1, and zero is
                                            // kept as 0.
                                            dtbResult.Rows[i]["住院天数"] = (day <0? 1 : day);
                                        }
                                        this.m_objViewer.objWebInfo.Title = hosName + "住院费用分类报表(按病人查询)";
                                        this.m_mthSortByReportGroup(ref dtbResult);
                                        break;
                                    case 8://开单医生默认科室
                                        this.m_objViewer.objWebInfo.Title = hosName + "住院费用分类报表(按开单医生默认科室查询)";
                                        this.m_mthSortByReportGroup(ref dtbResult);
                                        break;
                                    case 9://开单医生
                                        this.m_objViewer.objWebInfo.Title = hosName + "住院项目例数统计报表(按开单医生查询)";
                                        this.m_mthSortByReportGroup(ref dtbResult);
                                        break;

                                    default:
                                        break;
                                }
                                // The range shown is the one queried, formatted with the current
                                // culture's default DateTime format.
                                this.m_objViewer.objWebInfo.QueryDate = "统计时间：" + begin.ToString() + "~" + end.ToString();
                                // The copy is taken before the table is handed to the page, so the
                                // export holds its own table.
                                this.m_dtbResult = dtbResult.Copy();  // 导出报表使用
                                this.m_objViewer.m_setWebPage(dtbResult);
                            }
                            else
                            {
                                // On an empty result m_dtbResult is cleared, so Export does not
                                // write the previous result.
                                this.m_dtbResult = null;
                                MessageBox.Show("您所选择的时间段内没有数据！", "系统提示:", MessageBoxButtons.OK,
                             MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                        }, null);
                    }
                    catch (Exception ex)
                    {
                        (new clsLogText()).LogError(ex);
                    }
                }, null, "请稍候", "系统处理中，请稍候...");
            }
        }
        /// <summary>
        /// 格式化报表按类别排序
        /// </summary>
        /// <param name="p_dtbResult"></param>
        public void m_mthSortByReportGroup(ref DataTable p_dtbResult)
        {
            // Moves group columns toward the end of p_dtbResult in place, using the report's group
            // list from m_lngGetReportGroup. If that lookup fails or returns no rows, the column
            // order is left unchanged.
            long result = -1L;
            int sortIndex = 1;

            DataTable dtbResult = null;
            result = this.m_objDomain.m_lngGetReportGroup(this.m_objViewer.m_strReportID, out dtbResult);

            if (result > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                // 未知 is moved to the very end first, and sortIndex then reserves that last slot
                // for it.
                if (p_dtbResult.Columns.Contains("未知"))
                {
                    p_dtbResult.Columns["未知"].SetOrdinal(p_dtbResult.Columns.Count - 1);//column
                    sortIndex += 1;
                }

                // Each group found as a column goes one slot further left than the one before, so
                // the groups end up in reverse list order. Example: with columns A,B,未知,G1,G2 and
                // groups G1,G2, 未知 goes to 4 (A,B,G1,G2,未知), G1 goes to 3 (A,B,G2,G1,未知) and G2
                // goes to 2, giving A,B,G2,G1,未知. Group names with no matching column are skipped
                // without using a slot.
                foreach (DataRow dr in dtbResult.Rows)
                {
                    if (p_dtbResult.Columns.Contains(dr["groupname_chr"].ToString()))
                    {
                        p_dtbResult.Columns[dr["groupname_chr"].ToString()].SetOrdinal(p_dtbResult.Columns.Count - sortIndex);//column

                        sortIndex += 1;
                    }
                }
            }
        }

        private void m_mthExport(object sender, EventArgs e)
        {
            // Nothing happens when no non-empty result has been stored.
            if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
            {
                DataSet ds = new DataSet();
                // A DataTable can belong to only one DataSet, so a copy is added and m_dtbResult
                // stays free to be exported again on the next click.
                ds.Tables.Add(m_dtbResult.Copy());
                clsExcelExporter exporter = new clsExcelExporter(ds);//在构造函数中实例clsExcelExporter类
                // The success message appears only when the exporter reports success.
                if (exporter.m_mthExport())
                {
                    MessageBox.Show("导出成功！", "系统提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

      
    }
}
