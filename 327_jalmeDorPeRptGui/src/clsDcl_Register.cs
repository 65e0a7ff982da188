/*
 * Loads the unit list from the transfer-support middleware service for the current hjalriria,
 * returning the service's code and table.
 */
using System.Data;

namespace jalmeDor.Pe.Rpt.Gui
{
    public class clsDcl_Register : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获取单位列表
        /// </summary>
        /// <param name="dt">查询结果</param>
        /// <returns></returns>
        public long m_lngGetEnterprise(out DataTable dt)
        {
            dt = null;

            // The start value is 0, not -1 as in the patient wrappers, so a thrown exception
            // returns 0 with dt null, which a caller cannot tell apart from a 0 sent by the
            // service.
            long lngRes = 0;

            global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc objNet=null;

            try
            {
                objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc>();
                lngRes = objNet.m_lngGetEnterprise(out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if(objNet!=null){
                    objNet=null;
                }
            }
            return lngRes;
        }

    }
}
