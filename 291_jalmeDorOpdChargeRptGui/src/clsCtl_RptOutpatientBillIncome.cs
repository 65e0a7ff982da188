/*
 * Queries outpatient fee totals per patient for a date range and department. It reshapes the rows
 * into one column per fee group and shows the table as a web page, keeping a copy for export.
 * m_mthInit, run after Set_GUI_Apperance, selects the first report type, reads setting 1152, fills
 * the default dates and hooks up the export button. m_mthQuery validates the range, locks the
 * query button and runs the domain query on a background task. Then, on the UI thread, it pivots,
 * merges, renames and reorders the columns. m_mthSortByReportGroup orders the group columns by the
 * list the service returns for the current report id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading.Tasks;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 报表浏览器-用于门诊统计报表的打开
    /// </summary>
    public class clsCtl_RptOutpatientBillIncome : clsController_Base
    {
        #region 属性

        //报表浏览器
        private frmRptOutpatientBillIncome m_objViewer;

        private clsCtl_Report_StatCollections m_objDomain;

        private DataTable m_dtbResult;//页面显示的数据，导出使用

        private bool isLoading = false;//防止正在加载，用户再次点击

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化浏览器
        /// </summary>
        public clsCtl_RptOutpatientBillIncome()
        {
            this.m_objDomain = new clsCtl_Report_StatCollections();
        }

        #endregion

        #region 重载



        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRptOutpatientBillIncome)frmMDI_Child_Base_in;


        }

        public void m_mthInit()
        {
            m_objViewer.m_ctlSelectReportType.SelectedIndex = 0;//默认选中第0个
            m_objViewer.m_blnParam1152 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1152", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            m_mthInitDate();

            m_objViewer.Export_Click+=new EventHandler(m_mthExport);
        }

        /// <summary>
        /// 初始化打开时间
        /// </summary>
        private void m_mthInitDate()
        {
            DateTime dtmNowTime = DateTime.Now;
            m_objViewer.Text = "门诊费用类别核算报表";
            //将开始时间初始化为一个月前的当天
            m_objViewer.BeginDate = Convert.ToDateTime(dtmNowTime.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
            //将结束时间初始化为今天的最后一刻
            m_objViewer.EndDate = Convert.ToDateTime(dtmNowTime.ToString("yyyy-MM-dd 23:59:59"));
        }
        #endregion

        #region 根据统计方式，查询报表

        /// <summary>
        /// 根据统计条件，查询并显示病人费用统计报表
        /// </summary>
        public void m_mthQuery()
        {
            if (isLoading)
            {
                return;
            }
            isLoading = true;


            DateTime begin;
            DateTime end;
            string strDept;

            // The round trip through a seconds-only string drops milliseconds before comparing.
            // The check uses the two main pickers, while the range actually sent is chosen further
            // down.
            DateTime dtmBegin = Convert.ToDateTime(m_objViewer.m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            if (dtmBegin > Convert.ToDateTime(m_objViewer.m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd HH:mm:ss")))
            {
                MessageBox.Show("开始统计时间不能大于统计结束时间!", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    isLoading = false;
                return;
            }
            if (!m_objViewer.m_blnParam1152)
            {
                m_objViewer.BlpalyByWebBrowser = false;
                MessageBox.Show("网页显示开关未打开，请确认!", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            foreach (Control item in m_objViewer.Controls)
             {
                if (item.Name == "label1")
                {
                    item.Visible = true;
                }
            }

            int reportId;
            m_objViewer.BlpalyByWebBrowser = true;

            bool blChecked = m_objViewer.m_CbPatienCharge.Checked;

            DataTable dtbResult = null;
            string m_strReportID = m_objViewer.m_strReportID;
            // When m_CbPatienCharge is checked, the second pair of pickers gives the range;
            // otherwise the form's BeginDate and EndDate do.
            begin = blChecked ? m_objViewer.m_dateTimePickerPBegin.Value : m_objViewer.BeginDate;
            end = blChecked ? m_objViewer.m_dateTimePickerPEnd.Value : m_objViewer.EndDate;
            strDept = m_objViewer.txtDept.SelectedValue;

            // Both the report index and the report id string are sent to the service.
            reportId = m_objViewer.m_intReportIndex;
            // The whole-hjalriria entry is sent to the service as an empty department.
            if (m_objViewer.txtDept.Text == "全院")
                strDept = string.Empty;
            
            foreach (Control item in m_objViewer.pnlQueryBox.Controls)//点击查询后按钮不可用，让用户不能进行再次加载
            {
                if (item.Name == "btnQuery")
                {
                    item.Enabled = false;
                }
            }
            // Any exception is swallowed and leaves -1, which the continuation reports as a failed query.
            // The continuation runs on the UI thread.
            Task<long>.Factory.StartNew(() =>
            {
                long m_lngRetrun = -1;

                try
                {
                    // Dates are sent as 'yyyy-MM-dd HH:mm:ss' strings, so seconds are kept and
                    // milliseconds dropped.
                    m_lngRetrun = m_objDomain.m_mthStatInOutExDep(reportId,strDept, m_strReportID, begin.ToString("yyyy-MM-dd HH:mm:ss"), end.ToString("yyyy-MM-dd HH:mm:ss"), out dtbResult);
                }
                
                catch (Exception ex)
                {
                   
                }
                return m_lngRetrun;
            }).ContinueWith(p =>
            {
               
                
                if (p.Result > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    clsDataSetHelper objHelper = new clsDataSetHelper();
                    string strHspName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

                    List<string> strHeaders = null;
                    // strHeaders starts null and is passed by ref, and the merges and the Add
                    // below use it, so they depend on this call setting it. groupname_chr supplies
                    // the new column names and tolfee_mny their values.
                    dtbResult = objHelper.m_dtRowConversionColumn(dtbResult, "groupname_chr", "tolfee_mny", ref strHeaders, "");

                    // The first merge, by pid, uses only the group columns. ALLTOTALSUM_MNY is
                    // added afterwards, so it is included only in the second merge, by xm.
                    dtbResult = objHelper.m_dtbMergerGroup(dtbResult, "pid", strHeaders, false);

                    strHeaders.Add("ALLTOTALSUM_MNY");

                    dtbResult = objHelper.m_dtbMergerGroup(dtbResult, "xm", strHeaders, true);

                    // DataColumnCollection.Remove throws ArgumentException when a column is
                    // absent, so all three columns must exist after the merges.
                    dtbResult.Columns.Remove("合计");
                    dtbResult.Columns.Remove("pid");
                    dtbResult.Columns.Remove("GROUPID_CHR");

                    dtbResult.Columns["xm"].ColumnName = "病人姓名";
                    dtbResult.Columns["sf"].ColumnName = "身份类型";
                    // Lookup by column name falls back to a case-insensitive match when no exact
                    // match exists, so this lowercase name also finds an upper-case column.
                    dtbResult.Columns["alltotalsum_mny"].ColumnName = "总计";

                    m_objViewer.objWebInfo.Title = strHspName + "门诊病人费用统计报表";

                    // This calls the column service synchronously on the UI thread, since the
                    // continuation runs there.
                    m_mthSortByReportGroup(ref dtbResult);
                    m_objViewer.objWebInfo.QueryDate = "统计时间："
                        + begin.ToString() + "~" + end.ToString();
                    m_dtbResult = dtbResult.Copy();

                    m_objViewer.m_setWebPage(dtbResult);
                } //绑定数据到WEBGRID上
                else
                {
                    foreach (Control item in m_objViewer.Controls)
                    {
                        if (item.Name == "label1")
                        {
                            item.Visible = false;
                        }
                    }
                    if (p.Result <= 0)
                    {
                        MessageBox.Show("查询失败，请稍后重试！", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show("您所选择的时间段内没有数据！", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                isLoading = false;
                foreach (Control item in m_objViewer.Controls)
                {
                    if (item.Name == "label1")
                    {
                        item.Visible = false;
                    }
                }

                foreach (Control item in m_objViewer.pnlQueryBox.Controls)
                {
                    if (item.Name == "btnQuery")
                    {
                        item.Enabled = true;
                    }
                }
                return;

            }, TaskScheduler.FromCurrentSynchronizationContext());

           

            return;
        }
       
        #endregion

        #region 根据报表组调整统计门诊表数据的统计列

        /// <summary>
        /// Fetches the report's group list for the current hjalriria and m_strReportID, then moves
        /// matching columns toward the end. 未知 goes last, and each listed group takes the slot just
        /// before the one set previously. Example: columns [xm, sf, A, B, 未知] with the list A then
        /// B put 未知 at 4, A at 3 and B at 2, giving [xm, sf, B, A, 未知]. Groups missing from the
        /// table are skipped, and a failed or empty service result leaves the order unchanged.
        /// </summary>
        public void m_mthSortByReportGroup(ref DataTable p_dtbResult)
        {
            DataTable m_dtbColumns = null;
            Inf_clsWaitDiagListManageSvc objSvc = null;
            long lngRes = -1;

            objSvc = clsServiceProxyFactory.Create<Inf_clsWaitDiagListManageSvc>();
            lngRes = objSvc.m_mthReportColumns(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtbColumns, m_objViewer.m_strReportID);
            if (lngRes > 0 && m_dtbColumns != null && m_dtbColumns.Rows.Count > 0)
            {

                int intOrder = 1;
                if (p_dtbResult.Columns.Contains("未知"))
                {
                    p_dtbResult.Columns["未知"].SetOrdinal(p_dtbResult.Columns.Count - 1);
                    intOrder++;
                }
                foreach (DataRow item in m_dtbColumns.Rows)
                {
                    if (p_dtbResult.Columns.Contains(item["groupname_chr"].ToString()))
                    {
                        p_dtbResult.Columns[item["groupname_chr"].ToString()].SetOrdinal(p_dtbResult.Columns.Count - intOrder);
                        intOrder++;
                    }
                }
            }
        }

        #endregion

        #region 导出按钮事件

        /// <summary>
        /// Does nothing unless displayed rows exist. A copy of them is exported, and the success
        /// message appears only when m_mthExport returns true.
        /// </summary>
        private void m_mthExport(object sender, EventArgs e)
        {
            if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
            {
                clsExcelExporter objExporter = new clsExcelExporter(new DataSet() { Tables = { m_dtbResult.Copy() } });
                if (objExporter.m_mthExport() == true)
                {
                    MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        #endregion
    }
}
