/*
 * Loads department and employee lists from Inf_clsControlGroupworkloadnewQuerySvc, both filtered
 * by the same strINTERNALFLAG string. Each method builds its own proxy and passes a local null
 * principal rather than the inherited objPrincipal. Exceptions are logged with their message, and
 * the method then returns 0.
 */
using System;
using System.Data;
using System.Security.Principal;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsDcl_ControlGroupworkloadnew : clsDomainController_Base
    {
        /// <summary>
        /// The out table comes before strINTERNALFLAG both in this signature and in the service
        /// call. The flag is forwarded unchanged.
        /// </summary>
        public long m_lngGetDeptInfo(out DataTable dtDeptAll, string strINTERNALFLAG)
        {
            dtDeptAll = null;
            // Nothing assigns this before the call, so the service receives null as the principal.
            IPrincipal principal = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsControlGroupworkloadnewQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsControlGroupworkloadnewQuerySvc>();
                lngRes = proxy.m_lngGetDeptInfo(principal, out dtDeptAll, strINTERNALFLAG, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsControlGroupworkloadnewQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Same flow as m_lngGetDeptInfo but calls m_lngGetCheckMan and returns dtEmpAll, which
        /// stays null if the proxy cannot be created.
        /// </summary>
        public long m_lngGetCheckMan(out DataTable dtEmpAll, string strINTERNALFLAG)
        {
            IPrincipal principal = null;
            dtEmpAll = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsControlGroupworkloadnewQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsControlGroupworkloadnewQuerySvc>();
                lngRes = proxy.m_lngGetCheckMan(principal, out dtEmpAll, strINTERNALFLAG, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsControlGroupworkloadnewQuerySvc)操作异常，" + ex.Message);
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
