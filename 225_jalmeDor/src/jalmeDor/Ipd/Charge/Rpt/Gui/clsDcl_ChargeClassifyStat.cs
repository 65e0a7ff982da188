/*
 * Forwards charge-classification statistics queries to Inf_clsChargeClassifyStatQuerySvc. There is
 * a general form and a _Drug form that adds a list of report group IDs. Both create a proxy per
 * call, pass the inherited objPrincipal first and the hjalriria ID last, and log any exception
 * before returning 0.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsDcl_ChargeClassifyStat : clsDomainController_Base
    {
        /// <summary>
        /// All five inputs go to the service unchanged and in this order, followed by the hjalriria
        /// ID. If the call throws, p_dtbData is null and 0 is returned.
        /// </summary>
        public long m_lngChargeClassifySata(string p_strType, string p_strStartDate, string p_strEndDate, string p_strRptID, int p_intFlag, out DataTable p_dtbData)
        {
            p_dtbData = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsChargeClassifyStatQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsChargeClassifyStatQuerySvc>();
                lngRes = proxy.m_lngChargeClassifySata(objPrincipal, p_strType, p_strStartDate, p_strEndDate, p_strRptID, p_intFlag, out p_dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsChargeClassifyStatQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }


        /// <summary>
        /// Uses the same argument order as m_lngChargeClassifySata, with p_lstRptGroupID inserted
        /// between p_strRptID and p_intFlag. The list goes to the service as it is, and nothing
        /// here checks it for null or empty.
        /// </summary>
        public long m_lngChargeClassifySata_Drug(string p_strType, string p_strStartDate, string p_strEndDate, string p_strRptID, List<string> p_lstRptGroupID, int p_intFlag, out DataTable p_dtbData)
        {
            // Cleared first so the out parameter is assigned on every path. It stays null if proxy
            // creation throws.
            p_dtbData = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsChargeClassifyStatQuerySvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsChargeClassifyStatQuerySvc>();
                lngRes = proxy.m_lngChargeClassifySata_Drug(objPrincipal, p_strType, p_strStartDate, p_strEndDate, p_strRptID, p_lstRptGroupID, p_intFlag, out p_dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsChargeClassifyStatQuerySvc)操作异常，" + ex.Message);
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
