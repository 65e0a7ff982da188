/*
 * Queries ordinary refunds over a date range through Inf_clsRptInvoiceRefundmentQuerySvc. It
 * returns two tables, one for invoices and one for payments, together with the service status.
 * Both tables start null, and a thrown exception is logged and leaves the status at 0.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
 using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using Ipd.Charge.Rpt.Svc;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    internal class clsDcl_RptInvoiceRefundment : clsDomainController_Base
    {
        /// <summary>
        /// 普通退费
        /// </summary>
        public long m_lngRptInvoiceRefundment(
            string BeginDate,
            string EndDate,
            string OperCode,
            System.Collections.ArrayList DeptIDArr,
            out DataTable dtInvoice,
            out DataTable dtPayment)
        {
            // Both outs are assigned before the try so that the method meets the out-parameter
            // rule on the exception path.
            dtInvoice = null;
            dtPayment = null;
            long lngRes = 0;

            Inf_clsRptInvoiceRefundmentQuerySvc o_clsServiceSvc = null;
            try
            {
                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptInvoiceRefundmentQuerySvc>();

                // The dates, the operator code and the department list go through unchanged. A
                // null or empty DeptIDArr is not handled here.
                lngRes = o_clsServiceSvc.m_lngRptInvoiceRefundment(objPrincipal, BeginDate, EndDate,
                    OperCode, DeptIDArr, out dtInvoice, out dtPayment, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptInvoiceRefundmentQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            // The returned value is the service status, or 0 when the call threw.
            return lngRes;
        }
    }
}
