/*
 * Wraps two calls to the same report service: a district lookup and a combined query that returns
 * summary and detail tables for two report IDs. Each call builds its own proxy, passes
 * objPrincipal and the global hjalriria ID, and logs any exception and returns 0. The methods
 * share no state, so they can be called in any order.
 */
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using global::Ipd.Charge.Rpt.Svc;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Data;

    internal class clsDcl_RptQugongfeiMZZY : clsDomainController_Base
    {
        /// <summary>
        /// This method is internal, unlike the other wrapper, so it is visible only within this
        /// assembly. It takes no filter arguments.
        /// </summary>
        internal long m_lngGetDistrict(out DataTable p_dtResult)
        {
            p_dtResult = null;
            long num = 0L;
            Inf_clsRptQugongfeiMZZYSvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptQugongfeiMZZYSvc>();
                    num = service.m_lngGetDistrict(objPrincipal, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + exception.Message);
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

        /// <summary>
        /// Both arrays and both dates are forwarded unchecked. The four out tables are nulled first
        /// so they are assigned even when the call throws.
        /// </summary>
        public long m_lngQugongfeiMZZY(string strRptIDMZ, string strRptIDZY, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, string[] p_strAreaArr, out DataTable dtMZ, out DataTable dtMZDetail, out DataTable dtZY, out DataTable dtZYDetail)
        {
            dtMZ = null;
            dtMZDetail = null;
            dtZY = null;
            dtZYDetail = null;
            long num = 0L;
            Inf_clsRptQugongfeiMZZYSvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptQugongfeiMZZYSvc>();
                    // The service receives the two report IDs before the arrays and dates,
                    // matching this method's own parameter order.
                    num = service.m_lngQugongfeiMZZY(objPrincipal, strRptIDMZ, strRptIDZY, p_strAreaSocializedIDArr, p_strStartDate, p_strEndDate, p_strAreaArr, out dtMZ, out dtMZDetail, out dtZY, out dtZYDetail, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + exception.Message);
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
