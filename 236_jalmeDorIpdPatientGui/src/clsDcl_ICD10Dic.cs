/*
 * Looks up ICD dictionary data through Inf_clsHISBeInHjalririaNoTransation_Svc, using a new proxy
 * on every call. One method returns the dictionary as a table, and the other maps a diagnosis name
 * to its code. Exceptions are logged and swallowed, which leaves the return value at 0 and the out
 * value at its preset. The class has no access modifier, so it is internal to its assembly.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// clsDcl_ICD10Dic 
    /// </summary>
    class clsDcl_ICD10Dic : clsDomainController_Base
    {		
      
        /// <summary>
        /// 动态调用服务，获取ICD字典接口列表。
        /// </summary>
        /// <param name="p_totalNum">如果是分页加载，需要传全部条数，如果是全部加载设置为-1</param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public new long m_lngGetICDDic(int p_totalNum, out DataTable p_dtResult)
        {
            // The table stays null when the call fails; p_totalNum is forwarded without any range
            // check.
            p_dtResult = null;
            long lngRes = 0;

            Inf_clsHISBeInHjalririaNoTransation_Svc ws = null;

            try
            {
                ws = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // Unlike the other calls, the count goes after the hjalriria ID.
                lngRes = ws.m_lngGetICDDic(objPrincipal, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_totalNum);

            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件iCare.Ipd.Patient.Svc.Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetICDDic操作异常，" + e.Message);
            }
            finally
            {
                if (ws != null)
                {
                    ws = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 动态调用服务，获取ICD字典接口根据名称获取ICD代码。
        /// </summary>
        /// <param name="p_stICDName"></param>
        /// <param name="p_strICDCode"></param>
        /// <returns></returns>
        public new long m_lngGetICDCodeByName(string p_stICDName, out string p_strICDCode)
        {
            // Unlike the table out values elsewhere, the code starts as an empty string, so a
            // failed call yields empty rather than null.
            p_strICDCode = string.Empty;
            long lngRes = 0;

            Inf_clsHISBeInHjalririaNoTransation_Svc ws=null;

            try
            {
                ws = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // This call passes no objPrincipal, and the name goes out untrimmed; the code
                // comes back through the last argument, after the hjalriria ID.
                lngRes = ws.m_lngGetICDCodeByName(p_stICDName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_strICDCode);

            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                // As in the other wrappers, only the message text is logged, and the text names
                // the failing method.
                objLogText.LogError("连接中间件iCare.Ipd.Patient.Svc.Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetICDCodeByName操作异常，" + e.Message);
            }
            finally
            {
                if (ws != null)
                {
                    ws = null;
                }
            }
            // 0 here can mean either a swallowed exception or a zero code from the service.
            return lngRes;
        }

    }
}
