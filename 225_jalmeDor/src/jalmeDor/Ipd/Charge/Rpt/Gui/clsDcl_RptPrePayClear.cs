/*
 * Requests the prepayment clear report for a date range from its service proxy and returns the
 * single result table. The call carries objPrincipal and the global hjalriria ID. An exception
 * from proxy creation or from the call is logged and swallowed, so the caller receives 0 and a
 * null table.
 */
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using global::Ipd.Charge.Rpt.Svc;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Data;

    internal class clsDcl_RptPrePayClear : clsDomainController_Base
    {
        public long m_lngRptPrePayClear(string BeginDate, string EndDate, out DataTable dt)
        {
            dt = null;
            long num = 0L;
            Inf_clsRptPrePayClearSvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptPrePayClearSvc>();
                    num = service.m_lngRptPrePayClear(objPrincipal, BeginDate, EndDate, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptPrePayClearSvc)操作异常，" + exception.Message);
                }
            }
            finally
            {
                if (service != null)
                {
                    service = null;
                }
            }
            // Reached only after a caught exception.
            return num;
        }
    }
}
