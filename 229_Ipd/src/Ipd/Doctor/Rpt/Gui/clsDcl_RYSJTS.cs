/*
 * Fetches the report table from the remote service: GetDT creates a proxy through
 * clsServiceProxyFactory, then forwards both date strings and the state, with the current
 * principal and hjalriria ID, and returns the service's code and table to the form.
 */
using System;
using System.Data;
using Ipd.Doctor.Rpt.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace Ipd.Doctor.Rpt.Gui
{
    class clsDcl_RYSJTS : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region GetDT
        public long GetDT(string p_DateTime1, string p_DateTime2, int state, out DataTable dtbResult)
        {

            // lngRes stays 0 and dtbResult stays null when the proxy cannot be created; any
            // exception is logged and not rethrown, so callers see 0.
            long lngRes = 0;
            dtbResult = null;
            Inf_clsRYSJTS_SVC clsCommUseOrd_Svc = null;
            try
            {
                clsCommUseOrd_Svc = clsServiceProxyFactory.Create<Inf_clsRYSJTS_SVC>();
                lngRes = clsCommUseOrd_Svc.GetDT(objPrincipal, p_DateTime1, p_DateTime2, state, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCommonUseOrdersSvc)操作异常，" + exc.Message);
            }
            finally
            {
                if (clsCommUseOrd_Svc != null)
                {
                    clsCommUseOrd_Svc = null;
                }
            }

            return lngRes;
        }
        #endregion

    }
}
