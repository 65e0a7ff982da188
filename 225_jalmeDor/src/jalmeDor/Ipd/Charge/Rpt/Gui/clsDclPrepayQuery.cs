/*
 * Forwards prepayment queries and updates to Inf_clsPrepayQuerySvc. Each call creates a fresh
 * proxy and passes the inherited objPrincipal and the current hjalriria ID. Any exception is
 * logged with its message, and the method then returns 0.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsDclPrepayQuery : clsDomainController_Base
    {
        /// <summary>
        /// 根据病人信息查询预交金信息
        /// </summary>
        /// <param name="p_strCondition"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long GetPrepayInfoBy(string p_strCondition, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayQuerySvc>();
                lngRes = proxy.GetPrepayInfoBy(objPrincipal, p_strCondition, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPrepayQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;

        }

        /// <summary>
        /// Sends p_strCuycate and then p_strPrepayId, followed by the hjalriria ID. The only output
        /// is the service's return code. Both arguments are strings, so a caller that swaps them
        /// would not be stopped by the compiler.
        /// </summary>
        public long MondifyCuycate(string p_strCuycate, string p_strPrepayId)
        {
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayQuerySvc>();
                lngRes = proxy.MondifyCuycate(objPrincipal, p_strCuycate, p_strPrepayId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPrepayQuerySvc)操作异常，" + ex.Message);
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
