/*
 * Asks the charge support service for per-employee totals over a date range for one hjalriria,
 * then lists in a message box each employee whose total is above zero, meaning charges not yet
 * day-ended. A service failure is only logged, and then nothing is shown.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsCtl_DoctorShare : clsController_Base
    {
        public clsCtl_DoctorShare()
        { }
        /// <summary>
        /// 查询是否存在未作日结的人员
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        public void m_mthShowChargeNoBalance(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate)
        {
            DataTable dtbResult = new DataTable();
            // Stays 0 when the service call throws, which skips the whole display block below.
            Int64 mIntState = 0;
            Inf_clsOPCharge_SupportedSvc objInf_clsOPCharge_SupportedSvc = null;
            try
            {
                objInf_clsOPCharge_SupportedSvc = clsServiceProxyFactory.Create<Inf_clsOPCharge_SupportedSvc>();
                mIntState = objInf_clsOPCharge_SupportedSvc.m_lngGetChargeNoBalance(p_strHjalririaId, p_strBeginDate, p_strEndDate, out dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsOPCharge_SupportedSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInf_clsOPCharge_SupportedSvc != null)
                    objInf_clsOPCharge_SupportedSvc = null;
            }
            if (mIntState > 0 && dtbResult != null)
            {
                DataView dv = new DataView(dtbResult);
                // Only positive totals are listed; zero and negative totals are dropped. The
                // result table must have a numeric total column and an empname column for the
                // filter and the loop to work.
                dv.RowFilter = "total > 0";
                if (dv.Count > 0)
                {
                    string str = "指定时间段内，下列人员存在未作日结：\r\n\r\n";
                    foreach (DataRowView drv in dv)
                    {
                        // Each amount gets a thousands separator and two decimals, e.g. 12345.6
                        // becomes 12,345.60.
                        str += drv["empname"].ToString() + "  ￥" + Decimal.Parse(drv["total"].ToString()).ToString("###,##0.00") + "\r\n\r\n";
                    }
                    MessageBox.Show(str, "请注意...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
    }
}
