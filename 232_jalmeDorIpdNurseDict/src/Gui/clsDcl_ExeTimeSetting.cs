/*
 * Reads frequency definitions, usage definitions and per-frequency execution times from
 * Inf_clsExeTimeSetting_SVC, and saves an execution-time array back. No method depends on another
 * having run first. Each builds its own proxy and reads the global hjalriria id when it is called.
 * The three reads also send the inherited objPrincipal.
 */
using System;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Nurse.Dict.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    /// <summary>
    /// Wraps Inf_clsExeTimeSetting_SVC with a new proxy per call and the current hjalriria id.
    /// Exceptions are logged and swallowed, and the method returns 0 if the call threw before
    /// assigning lngRes.
    /// </summary>
    public class clsDcl_ExeTimeSetting : clsDomainController_Base
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDcl_ExeTimeSetting()
        {
        }
        #region  获取执行时间接口
        //获取频次定义数组
        public long m_lngGetAllExecuteFreq(out clsExeTimeSettingFreq_VO[] p_objFreqVOArr)
        {
            // The caller gets null if the proxy cannot be created, and the return code is still 0
            // in that case, so the array must be null-checked whatever the code.
            p_objFreqVOArr = null;
            long lngRes = 0;
            Inf_clsExeTimeSetting_SVC objTimeSvc = null;
            try
            {
                objTimeSvc = clsServiceProxyFactory.Create<Inf_clsExeTimeSetting_SVC>();
                lngRes = objTimeSvc.m_lngGetAllExecuteFreq(objPrincipal,out p_objFreqVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsExeTimeSetting_SVC)操作异常，" + ex.Message);
            }
            finally
            {
                if (objTimeSvc != null)
                {
                    objTimeSvc = null;
                }
            }
            return lngRes;
        }
        //获取用法定义数组
        public long m_lngGetAllUsageType(out clsExeTimeSettingUsage_VO[] p_objUsageVOArr)
        {
            // This uses the same null default as m_lngGetAllExecuteFreq, with the same need for a
            // null check.
            p_objUsageVOArr = null;
            long lngRes = 0;
            Inf_clsExeTimeSetting_SVC objTimeSvc = null;
            try
            {
                objTimeSvc = clsServiceProxyFactory.Create<Inf_clsExeTimeSetting_SVC>();
                lngRes = objTimeSvc.m_lngGetAllUsageType(objPrincipal,out p_objUsageVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsExeTimeSetting_SVC)操作异常，" + ex.Message);
            }
            finally
            {
                if (objTimeSvc != null)
                {
                    objTimeSvc = null;
                }
            }
            return lngRes;
        }
        //获取用药时间定义数组
        public long m_lngGetExeTimeByFreq(String  p_FreqID, out clsExeTimeSetting_VO[] p_objExeTimeVOArr)
        {
            // This has the same null default; the array is filled only by a successful service
            // call.
            p_objExeTimeVOArr = null;
            long lngRes = 0;
            Inf_clsExeTimeSetting_SVC objTimeSvc = null;
            try
            {
                objTimeSvc = clsServiceProxyFactory.Create<Inf_clsExeTimeSetting_SVC>();
                // The wrapper calls the service method m_lngGetAllUsageExeTimeByFreq, whose name
                // differs from its own. p_FreqID is passed through unchecked, including null or
                // empty ids.
                lngRes = objTimeSvc.m_lngGetAllUsageExeTimeByFreq(objPrincipal,p_FreqID, out p_objExeTimeVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsExeTimeSetting_SVC)操作异常，" + ex.Message);
            }
            finally
            {
                if (objTimeSvc != null)
                {
                    objTimeSvc = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 保存执行时间接口
        /// <summary>
        /// The whole array is saved in a single service call. An empty or null array is sent as
        /// given, with no check here.
        /// </summary>
        public long m_lngSaveExeTimeSetting(clsExeTimeSetting_VO[] p_objExeTimeVOArr)
        {
            long lngRes = 0;
            Inf_clsExeTimeSetting_SVC objTimeSvc = null;
            try
            {
                objTimeSvc = clsServiceProxyFactory.Create<Inf_clsExeTimeSetting_SVC>();
                // Unlike the read calls, this call passes only the array and the hjalriria id, not
                // objPrincipal.
                lngRes = objTimeSvc.m_lngSaveExeTimeSetting(p_objExeTimeVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsExeTimeSetting_SVC)操作异常，" + ex.Message);
            }
            finally
            {
                if (objTimeSvc != null)
                {
                    objTimeSvc = null;
                }
            }
            p_objExeTimeVOArr = null;
            return lngRes;
        }
        #endregion
    }
}
