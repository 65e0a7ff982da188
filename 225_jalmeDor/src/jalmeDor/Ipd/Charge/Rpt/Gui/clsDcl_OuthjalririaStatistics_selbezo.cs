/*
 * Fetches a statistics table from Inf_clsOuthjalririaStatistics_selbezoSvc for one
 * clsPatientQueryCondition. It creates a new proxy for each call and appends the current hjalriria
 * ID to the service arguments.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using Ipd.Charge.Rpt.Svc;


namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsDcl_OuthjalririaStatistics_selbezo : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// All filters travel in one clsPatientQueryCondition object, and the hjalriria ID is added
        /// separately. A thrown call is logged and returns 0.
        /// </summary>
        public long GetOuthjalririaStatistics(clsPatientQueryCondition QueryCondition, out DataTable dtbResult)
        {
            IPrincipal objUserInfo = null;
            // Cleared first, so the out table is null if proxy creation throws.
            dtbResult = null;
            long lngRes = 0;
            Inf_clsOuthjalririaStatistics_selbezoSvc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOuthjalririaStatistics_selbezoSvc>();
                // QueryCondition is forwarded without a null check or any validation. The caller
                // must fill in whatever filters the service needs before calling.
                lngRes = svc.GetOuthjalririaStatistics(objUserInfo, QueryCondition,out dtbResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsOuthjalririaStatistics_selbezoSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

    }
}
