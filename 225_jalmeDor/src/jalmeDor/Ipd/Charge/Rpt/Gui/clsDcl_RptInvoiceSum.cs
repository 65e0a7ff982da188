/*
 * Forwards invoice summary report requests to a remote service proxy and returns the invoice and
 * payment tables it produces. Both methods follow the same steps: clear the out tables, create a
 * fresh proxy from clsServiceProxyFactory, and call the matching service method. Each call passes
 * objPrincipal from the base class, the caller's arguments and the global hjalriria ID, then
 * returns the service's long result.
 */
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using global::Ipd.Charge.Rpt.Svc;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections;
    using System.Data;

    /// <summary>
    /// Thin client wrapper over the invoice summary service. Every call also passes the current
    /// principal and the global hjalriria ID.
    /// </summary>
    internal class clsDcl_RptInvoiceSum : clsDomainController_Base
    {
        /// <summary>
        /// Returns the service's value unchanged. If creating the proxy or making the call throws,
        /// the exception is logged and swallowed, and the method returns 0.
        /// </summary>
        public long m_lngRptInvoiceSum(bool p_blnDayCoutCheck, string BeginDate, string EndDate, string OperCode, ArrayList DeptIDArr, out DataTable dtInvoice, out DataTable dtPayment)
        {
            // The out tables are set first so they are definitely assigned when the catch path
            // falls through to the final return.
            dtInvoice = null;
            dtPayment = null;
            long num = 0L;
            Inf_clsRptInvoiceSumSvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptInvoiceSumSvc>();
                    // The hjalriria ID is read from global state at call time. If that global
                    // object is null, the resulting exception is caught below like any service
                    // failure.
                    num = service.m_lngRptInvoiceSum(objPrincipal, p_blnDayCoutCheck, BeginDate, EndDate, OperCode, DeptIDArr, out dtInvoice, out dtPayment, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptInvoiceSumSvc)操作异常，" + exception.Message);
                }
            }
            finally
            {
                // This only clears the local reference; the proxy is not closed or disposed in
                // this method.
                if (service != null)
                {
                    service = null;
                }
            }
            return num;
        }

        /// <summary>
        /// Same arguments and failure handling as m_lngRptInvoiceSum, but routed to the service's
        /// _Obdatix method.
        /// </summary>
        public long m_lngRptInvoiceSum_Obdatix(bool p_blnDayCoutCheck, string BeginDate, string EndDate, string OperCode, ArrayList DeptIDArr, out DataTable dtInvoice, out DataTable dtPayment)
        {
            dtInvoice = null;
            dtPayment = null;
            long num = 0L;
            Inf_clsRptInvoiceSumSvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptInvoiceSumSvc>();
                    num = service.m_lngRptInvoiceSum_Obdatix(objPrincipal, p_blnDayCoutCheck, BeginDate, EndDate, OperCode, DeptIDArr, out dtInvoice, out dtPayment, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptInvoiceSumSvc)操作异常，" + exception.Message);
                }
            }
            finally
            {
                if (service != null)
                {
                    service = null;
                }
            }
            return num;
        }
    }
}
