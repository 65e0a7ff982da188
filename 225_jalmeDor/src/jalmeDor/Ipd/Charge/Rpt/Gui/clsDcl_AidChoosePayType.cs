/*
 * Fetches pay-type information from Inf_clsReportQuerySvc through two overloads that differ only
 * in whether p_intType is sent. Each call builds its own proxy, passes the inherited objPrincipal
 * and the hjalriria ID, and logs any exception before returning 0.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsDcl_AidChoosePayType : clsDomainController_Base
    {
        /// <summary>
        /// Calls the service overload that takes no type argument. dt stays null if the proxy
        /// cannot be created.
        /// </summary>
        public long m_lngGetPayTypeInfo(out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsReportQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReportQuerySvc>();
                lngRes = proxy.m_lngGetPayTypeInfo(objPrincipal, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReportQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }

        /// <summary>
        /// p_intType is forwarded as given, between the principal and the out table. No range is
        /// checked here, so any int value reaches the service.
        /// </summary>
        public long m_lngGetPayTypeInfo(int p_intType, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsReportQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReportQuerySvc>();
                lngRes = proxy.m_lngGetPayTypeInfo(objPrincipal, p_intType, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReportQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }
    }
}
