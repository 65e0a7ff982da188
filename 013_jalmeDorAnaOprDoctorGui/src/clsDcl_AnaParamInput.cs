/*
 * Reads anaesthesia parameter data for the GUI through the query service. Each method creates a
 * proxy with clsServiceProxyFactory, passes its arguments plus the current hjalriria ID from
 * clsGlobalValueTool, and returns the service's result code. Any exception is caught, logged with
 * the service and method names and the exception message, and turned into -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 获取麻醉参数项目控制器
    /// </summary>
    internal class clsDcl_AnaParamInput : clsDomainController_Base
    {

        /// <summary>
        /// 获取麻醉参数项目
        /// </summary>
        /// <param name="p_dtbAnaParamItem">[out]麻醉参数项目</param>
        /// <returns>0：成功，1：失败</returns>
        public long m_lngGetAnaParamItem(out DataTable p_dtbAnaParamItem)
        {
            // Assigned first so the out parameter has a defined value, null, if creating the proxy
            // throws before the service call.
            p_dtbAnaParamItem = null;
            // -1 is the failure code here; on success it is replaced by the service's own result.
            long lngRes = -1;
            Inf_clsSvc_AnaParamInput_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_AnaParamInput_Query>();
                // The query is scoped to the current hjalriria ID taken from the global session.
                lngRes = objService.m_lngGetAnaParamItem(out p_dtbAnaParamItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // Set again because the exception may have happened after lngRes was assigned.
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_AnaParamInput_Query）的方法（m_lngGetAnaParamItem）失败。\r\n" + objEx.Message);
                objLogger = null;
            }
            finally
            {
                // Clearing the local reference only drops it; nothing is disposed or closed on the
                // proxy.
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 获取需要删除的麻醉参数
        /// </summary>
        /// <param name="p_intAndId"></param>
        /// <param name="p_dtmParamTime"></param>
        /// <param name="p_lstNeedToDeleteParams"></param>
        /// <returns></returns>
        public long m_lngGetNeedToDeleteParams(int p_intAndId, DateTime p_dtmParamTime, out List<clsParamValueArg> p_lstNeedToDeleteParams)
        {
            // Starts as null, so a caller sees null when the failure happens before the service
            // call.
            p_lstNeedToDeleteParams = null;
            long lngRes = -1;
            Inf_clsSvc_AnaParamInput_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_AnaParamInput_Query>();
                // p_intAndId and p_dtmParamTime go through unchanged; the service decides which
                // parameters count as needing deletion.
                lngRes = objService.m_lngGetNeedToDeleteParams(p_intAndId, p_dtmParamTime, out p_lstNeedToDeleteParams, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_AnaParamInput_Query）的方法（m_lngGetNeedToDeleteParams）失败。\r\n" + objEx.Message);
                objLogger = null;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }
    }
}
