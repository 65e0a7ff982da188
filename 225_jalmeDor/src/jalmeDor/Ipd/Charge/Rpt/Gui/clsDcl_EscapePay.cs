/*
 * Looks up escaped-bill and deposit information for one p_strZyh value through a new
 * Inf_clsEscapePayQuerySvc proxy, passing objPrincipal and the current hjalriria ID. Unlike the
 * other controllers in this namespace, the class is public and can be reached from outside its
 * assembly.
 */
using System;
using System.Data;
using jalmeDor;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsDcl_EscapePay : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 查询逃逸账单和押金情况
        /// <summary>
        /// 查询逃逸账单和押金情况
        /// </summary>
        public long m_lngGetRscapePay(string p_strZyh, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            Inf_clsEscapePayQuerySvc svcQuery = null;

            try
            {
                svcQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEscapePayQuerySvc>();
                // p_strZyh is forwarded with no check, so an empty or null value reaches the
                // service as is. A thrown call is logged, and the method returns 0.
                lngRes = svcQuery.m_lngGetRscapePay(objPrincipal, p_strZyh, out p_dtResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsEscapePayQuerySvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (svcQuery != null)
                {
                    svcQuery = null;
                }
            }

            return lngRes;
        }


        #endregion


 
    }
}
