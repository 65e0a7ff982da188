/*
 * Sends a province socialized-medicine query, made up of an ID array, a start date and an end
 * date, to a report service. The service returns a summary table and a detail table. The global
 * hjalriria ID and objPrincipal are added to the call. Any exception is logged and swallowed,
 * giving 0 and null tables.
 */
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using global::Ipd.Charge.Rpt.Svc;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Data;

    internal class clsDcl_RptProvinceCollectSocializedMedicine : clsDomainController_Base
    {
        /// <summary>
        /// strRptID is the last parameter here, but in the service call it comes after the out
        /// tables and before the hjalriria ID. The date strings are passed unparsed.
        /// </summary>
        public long m_lngQueryProvinceSocialized(string[] p_strProvinceSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, out DataTable p_dtDateDetial,string strRptID)
        {
            p_dtDate = null;
            p_dtDateDetial = null;
            long num = 0L;
            Inf_clsHISReportZYNoTransation_Svc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
                    num = service.m_lngQueryProvinceSocialized(objPrincipal, p_strProvinceSocializedIDArr, p_strStartDate, p_strEndDate, out p_dtDate, out p_dtDateDetial, strRptID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptCollectSocializedMedicineSvc)操作异常，" + exception.Message);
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
