/*
 * Reads and maintains anaesthesia module configuration records through two middleware services:
 * Inf_clsSvc_AnaModuleConfig_Query for the list, and Inf_clsSvc_AnaModuleConfig_Update for add,
 * update and delete. All four methods share one shape. The result starts at -1, a proxy is created
 * and called with the current hjalriria ID appended, and any exception is logged through
 * clsLogText and not rethrown. Failures in proxy creation or in the call reach the caller only as
 * -1; otherwise the caller gets the service's own return code.
 */
using System;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// 麻醉模块配置调用中间件的方法
    /// </summary>
    class clsDcl_AnaModuleConfig : clsDomainController_Base
    {
        /// <summary>
        /// 获取所有模块基本信息
        /// </summary>
        /// <param name="p_objAnaModuleInfoArr">模块基本信息，返回数组</param>
        /// <returns>返回操作结果(1：成功；-1：失败)</returns>
        public long m_lngGetAllModuleInfo(out clsAnaModuleInfo[] p_objAnaModuleInfoArr)
        {
            // The out array is set before the try because the method still returns normally after
            // a caught exception. When Create throws, the caller gets null together with -1.
            p_objAnaModuleInfoArr = null;
            // -1 is produced here only by the catch path. Any other value comes straight from the
            // service.
            long lngRet = -1;
            Inf_clsSvc_AnaModuleConfig_Query serviceComponent = null;
            try
            {
                serviceComponent = clsServiceProxyFactory.Create<Inf_clsSvc_AnaModuleConfig_Query>();
                lngRet = serviceComponent.m_lngGetAllModuleInfo(out p_objAnaModuleInfoArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                // The log entry names the interface and the method, so failures of the four
                // wrappers can be told apart in the text log. Only the exception message is
                // recorded, not the stack trace.
                objLogText.LogError("访问中间件(Inf_clsSvc_AnaModuleConfig_Query)的方法(m_lngGetAllModuleInfo)异常。\r\n" + objEx.Message);
                objLogText = null;
            }
            finally
            {
                if (serviceComponent != null)
                {
                    serviceComponent = null;
                }
            }
            return lngRet;
        }

        /// <summary>
        /// 添加新的模块信息
        /// </summary>
        /// <param name="p_objAnaModuleInfo">模块信息</param>
        /// <param name="p_intModuleID">返回模块标识</param>
        /// <returns></returns>
        public long m_lngAddModuleInfo(clsAnaModuleInfo p_objAnaModuleInfo, out int p_intModuleID)
        {
            // p_intModuleID starts at 0 for the same reason. If proxy creation fails, the caller
            // receives 0 and -1, so it should check the result before treating the ID as a real
            // module.
            p_intModuleID = 0;
            long lngRet = -1;
            Inf_clsSvc_AnaModuleConfig_Update serviceComponent = null;
            try
            {
                serviceComponent = clsServiceProxyFactory.Create<Inf_clsSvc_AnaModuleConfig_Update>();
                lngRet = serviceComponent.m_lngAddModuleInfo(p_objAnaModuleInfo, out p_intModuleID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("访问中间件(Inf_clsSvc_AnaModuleConfig_Update)的方法(m_lngAddModuleInfo)异常。\r\n" + objEx.Message);
                objLogText = null;
            }
            finally
            {
                if (serviceComponent != null)
                {
                    serviceComponent = null;
                }
            }
            return lngRet;
        }

        /// <summary>
        /// 根据模块标识更新该项的模块信息
        /// </summary>
        /// <param name="p_objAnaModuleInfo">模块信息</param>
        /// <returns></returns>
        public long m_lngUpdateModuleInfo(clsAnaModuleInfo p_objAnaModuleInfo)
        {
            long lngRet = -1;
            Inf_clsSvc_AnaModuleConfig_Update serviceComponent = null;
            try
            {
                serviceComponent = clsServiceProxyFactory.Create<Inf_clsSvc_AnaModuleConfig_Update>();
                lngRet = serviceComponent.m_lngUpdateModuleInfo(p_objAnaModuleInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("访问中间件(Inf_clsSvc_AnaModuleConfig_Update)的方法(m_lngUpdateModuleInfo)异常。\r\n" + objEx.Message);
                objLogText = null;
            }
            finally
            {
                if (serviceComponent != null)
                {
                    serviceComponent = null;
                }
            }
            return lngRet;
        }

        /// <summary>
        /// 根据模块标识删除模块信息
        /// </summary>
        /// <param name="p_intModuleID">模块标识</param>
        /// <param name="p_strMessage">返回提示信息</param>
        /// <returns></returns>
        public long m_lngDeleteModuleInfo(int p_intModuleID, out string p_strMessage)
        {
            // p_strMessage starts empty. After a caught exception the caller gets an empty message
            // with -1 and no explanation from the service; on a completed call the service
            // supplies the message through its out parameter.
            p_strMessage = "";
            long lngRet = -1;
            Inf_clsSvc_AnaModuleConfig_Update serviceComponent = null;
            try
            {
                serviceComponent = clsServiceProxyFactory.Create<Inf_clsSvc_AnaModuleConfig_Update>();
                lngRet = serviceComponent.m_lngDeleteModuleInfo(p_intModuleID, out p_strMessage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("访问中间件(Inf_clsSvc_AnaModuleConfig_Update)的方法(m_lngDeleteModuleInfo)异常。\r\n" + objEx.Message);
                objLogText = null;
            }
            finally
            {
                if (serviceComponent != null)
                {
                    serviceComponent = null;
                }
            }
            return lngRet;
        }
    }
}
