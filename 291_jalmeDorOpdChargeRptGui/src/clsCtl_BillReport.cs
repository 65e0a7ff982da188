/*
 * Builds a per-payer fee summary from one remote query and writes it into a DataWindow report.
 * Set_GUI_Apperance must run first, because the query method reads its dates, bill type and
 * date-basis option from the form stored there. The query method takes seven lists of item
 * category ids and fetches the rows. It then makes two passes over them: one creates an
 * accumulator per trimmed payer, and one adds each row's amount to the first matching fee column
 * and to the total. Finally it inserts one report row per accumulator. clsBillReportObject is the
 * plain accumulator shared by those passes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;


using Sybase.DataWindow;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsCtl_BillReport : clsController_Base
    {
        #region 属性

        /// <summary>
        /// Form that supplies the query options. It is null until Set_GUI_Apperance runs, so
        /// calling the query method before that throws a NullReferenceException.
        /// </summary>
        private frmBillReport m_objViewer;

        #endregion
        #region 重载

        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a frmBillReport.
            m_objViewer = (frmBillReport)frmMDI_Child_Base_in;
        }

        #endregion

        #region 方法
        /// <summary>
        /// 根据查询条件，按付款单位统计各类费用并显示到报表
        /// </summary>
        /// <param name="p_arrCalcType"></param>
        /// <param name="p_dwContainer"></param>
        public void m_mthGetDataByCondition(List<ArrayList> p_arrCalcType,DataWindowControl  p_dwContainer)
        {

            // Exactly seven lists are required because each index feeds one fixed accumulator
            // field, in order: m_decHealth, m_decMonitor, m_decDetection, m_decExamination,
            // m_decCultivate, m_decmMaterial, m_decRests. Null or any other count shows a message
            // and leaves the report untouched.
            if (p_arrCalcType == null || p_arrCalcType.Count != 7)
            {
                MessageBox.Show("打开方式的参数不正确，请设置\r\n\r\n为 7 个参数的打开方式", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //开始时间与结束时间
            string m_strBenTime = m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd");
            // Only the date part is sent, so the times on the pickers do not narrow the range.
            string m_strEndTime = m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd");

            //票据类型: 1往来结算，其它统一票据
            int m_intBillType = 0;
            // The dealings option maps to 1; any other state of the radio buttons maps to 2.
            if (m_objViewer.rdbDealings.Checked == true)
                m_intBillType = 1;
            else
                m_intBillType = 2;

            //查询时间: 1收费时间，2结算时间
            bool m_blnQueryType = m_objViewer.rdbByRecDate.Checked;//收费时间


            DataTable m_dtReport = null;
            Dictionary<string, clsBillReportObject> m_dicBill = null;
            DataRow m_drReport = null;

            Inf_clsReport_Svc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                // A failure here is only logged and the method goes on. If the table was not
                // filled it stays null, and the report is just cleared below.
                m_objSvc.m_lngGetAdminBillReport(m_objViewer.LoginInfo.m_strHjalririaId, out m_dtReport, m_strBenTime, m_strEndTime, m_intBillType,m_blnQueryType);
            }
           
            catch (Exception m_objEx)
            {
                clsLogText m_objLogger = new clsLogText();
                m_objLogger.LogError("连接中间件clsReport_Svc)操作异常，" + m_objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }

            // Clearing first means a query that returns no rows leaves an empty report rather than
            // the previous rows.
            p_dwContainer.Reset();
            if (m_dtReport != null && m_dtReport.Rows.Count > 0)
            {
                //初始化统计记录
                m_dicBill = new Dictionary<string, clsBillReportObject>();
                // First pass: one accumulator per distinct trimmed payer, so 'ABC ' and 'ABC'
                // share an entry. The displayed name is the untrimmed value from the first row
                // seen for that payer.
                for (int i = 0; i < m_dtReport.Rows.Count; i++)
                {
                    m_drReport = m_dtReport.Rows[i];
                    if (m_dicBill.ContainsKey(m_drReport["payer_chr"].ToString().Trim()) == false)
                    {
                        m_dicBill.Add(m_drReport["payer_chr"].ToString().Trim(), new clsBillReportObject(m_drReport["payer_chr"].ToString()));
                    }
                }

                //开始统计
                for (int j = 0; j < m_dtReport.Rows.Count; j++)
                {
                    m_drReport = m_dtReport.Rows[j];
                    // This lookup cannot miss, since the first pass added a key for every row's
                    // trimmed payer.
                    clsBillReportObject m_objReport = m_dicBill[m_drReport["payer_chr"].ToString().Trim()];

                    // Lists are tested in index order and only the first match counts, so a
                    // category id found in lists 1 and 4 goes to m_decMonitor only. An id in no
                    // list adds to neither a column nor the total. Every branch adds the same
                    // amount to m_decTotalSum, so it equals the sum of the seven columns. Example:
                    // tolfee_mny '12.50' with a category in list 1 adds 12.50 to m_decMonitor and
                    // 12.50 to the total.
                    if (p_arrCalcType[0].Contains(m_drReport["itemcatid_chr"].ToString().Trim()))//卫生厅
                    {
                        m_objReport.m_decHealth += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());
                        m_objReport.m_decTotalSum += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());

                    }
                    else if (p_arrCalcType[1].Contains(m_drReport["itemcatid_chr"].ToString().Trim()))//检查费
                    {
                        m_objReport.m_decMonitor += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());
                        m_objReport.m_decTotalSum += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());

                    }
                    else if (p_arrCalcType[2].Contains(m_drReport["itemcatid_chr"].ToString().Trim()))//检查费2
                    {
                        m_objReport.m_decDetection += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());
                        m_objReport.m_decTotalSum += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());


                    }
                    else if (p_arrCalcType[3].Contains(m_drReport["itemcatid_chr"].ToString().Trim()))//统计费
                    {
                        m_objReport.m_decExamination += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());
                        m_objReport.m_decTotalSum += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());


                    }
                    else if (p_arrCalcType[4].Contains(m_drReport["itemcatid_chr"].ToString().Trim()))//培训费
                    {
                        m_objReport.m_decCultivate += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());
                        m_objReport.m_decTotalSum += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());


                    }
                    else if (p_arrCalcType[5].Contains(m_drReport["itemcatid_chr"].ToString().Trim()))//材料费
                    {
                        m_objReport.m_decmMaterial += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());
                        m_objReport.m_decTotalSum += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());


                    }
                    else if (p_arrCalcType[6].Contains(m_drReport["itemcatid_chr"].ToString().Trim()))//其他
                    {
                        m_objReport.m_decRests += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());
                        m_objReport.m_decTotalSum += this.ConvertObjToDecimal(m_drReport["tolfee_mny"].ToString().Trim());


                    }
                }

                //重置到窗口
                p_dwContainer.Reset();

                // Redraw stays off while the header texts and rows are written, and is turned back
                // on only after the groups are recalculated.
                p_dwContainer.SetRedrawOff();

                if (m_intBillType == 1)
                {
                    p_dwContainer.Modify("t_billType.text = '" + "票据类型:" + "往来结算票据" + "'");
                }
                else
                {
                    p_dwContainer.Modify("t_billType.text = '" + "票据类型:" + "收费统一票据" + "'");

                }
                // The header uses the same date strings that were sent to the service, so the
                // printed range matches the queried one.
                p_dwContainer.Modify("t_date.text = '" + "统计时间:" + m_strBenTime + " ～ " + m_strEndTime + "'");
                if (m_blnQueryType)
                {
                    p_dwContainer.Modify("t_dateType.text = '" + "查询时间:" + "收费时间" + "'");


                }
                else
                {
                    p_dwContainer.Modify("t_dateType.text = '" + "查询时间:" + "结算时间" + "'");

                }

                int m_intRow = 0;
                foreach (clsBillReportObject m_objReport in m_dicBill.Values)
                {
                    m_intRow = p_dwContainer.InsertRow();

                    // The row number returned by InsertRow is used both as the target row and as
                    // the value shown in colrownum.
                    p_dwContainer.SetItemDecimal(m_intRow, "colrownum", m_intRow);
                    p_dwContainer.SetItemString(m_intRow, "colunitname", m_objReport.m_strPayer);
                    p_dwContainer.SetItemDecimal(m_intRow, "colwspjmny", m_objReport.m_decHealth);
                    p_dwContainer.SetItemDecimal(m_intRow, "coljcfmny", m_objReport.m_decMonitor);
                    p_dwContainer.SetItemDecimal(m_intRow, "coljcfmny2", m_objReport.m_decDetection);
                    p_dwContainer.SetItemDecimal(m_intRow, "coltjfmny", m_objReport.m_decExamination);
                    p_dwContainer.SetItemDecimal(m_intRow, "colpxjmny", m_objReport.m_decCultivate);
                    p_dwContainer.SetItemDecimal(m_intRow, "colclfmny", m_objReport.m_decmMaterial);
                    p_dwContainer.SetItemDecimal(m_intRow, "colothermny", m_objReport.m_decRests);

                }
                // Group computations are refreshed once, after all rows are inserted and before
                // redraw resumes.
                p_dwContainer.CalculateGroups();
                p_dwContainer.SetRedrawOn();
                p_dwContainer.Refresh();

            }
        }

        /// <summary>
        /// Returns 0 for null or an empty string; otherwise it parses the text with
        /// Convert.ToDecimal using the current culture. A text that cannot be parsed, such as
        /// 'abc', shows the exception message and also yields 0, so that row adds nothing.
        /// </summary>
        public decimal ConvertObjToDecimal(object obj)
        {
            try
            {
                if (obj != null && obj.ToString() != "")
                    return Convert.ToDecimal(obj.ToString());
                return 0;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return 0;
            }
        }
        #endregion

    }

    /// <summary>
    /// 门诊报表汇总对象
    /// </summary>
    public class clsBillReportObject
    {
        /// <summary>
        /// 付款单位
        /// </summary>
        public string m_strPayer;


        /// <summary>
        /// 卫生厅
        /// </summary>
        public decimal m_decHealth;

        /// <summary>
        /// 检查费
        /// </summary>
        public decimal m_decMonitor;

        /// <summary>
        /// 检查费2
        /// </summary>
        public decimal m_decDetection;

        /// <summary>
        /// 统计费
        /// </summary>
        public decimal m_decExamination;

        /// <summary>
        /// 培训费
        /// </summary>
        public decimal m_decCultivate;

        /// <summary>
        /// 材料费
        /// </summary>
        public decimal m_decmMaterial;

        /// <summary>
        /// 其他
        /// </summary>
        public decimal m_decRests;

        /// <summary>
        /// 合计
        /// </summary>
        public decimal m_decTotalSum;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_strPayer"></param>
        public clsBillReportObject(string p_strPayer)
        {
            // Only the payer is set here. Every amount field starts at decimal's default 0, which
            // the += updates in the query method rely on.
            this.m_strPayer = p_strPayer;
        }
    }


}
