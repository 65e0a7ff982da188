/*
 * Asks the outpatient bill income service for per-employee totals within a date range, and shows
 * one information box that lists every employee whose total is above zero, with the amount.
 * Service or connection errors are only written to the text log, so the user sees nothing in that
 * case.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsRptGYOutpbillIncome:jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 下列人员存在未作日结
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        public void m_mthShowChargeNoBalance(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate)
        {
            DataTable dtblResult = new DataTable();

            Inf_clsSvc_OutpBillIncome_CP m_objIncomeSvr_CP = null;
            try
            {
                m_objIncomeSvr_CP = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                // Nothing is shown unless the call returns a positive code and a non-null table.
                if (m_objIncomeSvr_CP.m_lngGetChargeNoBalance(p_strHjalririaId, p_strBeginDate, p_strEndDate, out dtblResult) > 0 && dtblResult != null)
                {
                    DataView dtbView = new DataView(dtblResult);
                    // Rows with a zero or negative total are hidden, so a range in which everyone
                    // has balanced produces no message at all.
                    dtbView.RowFilter = "total > 0";
                    if (dtbView.Count > 0)
                    {
                        string strMsg = "指定时间段内，下列人员存在未作日结：\r\n\r\n";
                        foreach (DataRowView row in dtbView)
                        {
                            // The pattern gives group separators and two decimals. For example, a
                            // total of 12345.6 is shown as ￥12,345.60 under a culture that groups
                            // with commas.
                            strMsg += row["empname"].ToString() + "  ￥" + decimal.Parse(row["total"].ToString()).ToString("###,##0.00") + "\r\n\r\n";
                        }
                        MessageBox.Show(strMsg, "请注意...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
            }
            catch (System.Exception erre)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件clsSvc_OutpBillIncome_CP)操作异常，" + erre.Message);
            }
            finally
            {
                if (m_objIncomeSvr_CP != null)
                {
                    m_objIncomeSvr_CP = null;
                }
            }

        }

    }
}
