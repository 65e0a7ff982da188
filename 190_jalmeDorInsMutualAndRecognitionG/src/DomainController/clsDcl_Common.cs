using System;
using jalmeDor.Base.Global.Info;//全局类
using System.Windows.Forms;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.MutualAndRecognition.Common;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.MutualAndRecognition.Gui.DomainController
{
    /// <summary>
    /// Every method here creates a service proxy, adds the logged-in hjalriria's ID from
    /// clsGlobalValueTool and catches any exception after logging it. A connection failure
    /// therefore returns 0 instead of throwing, so callers must treat 0 as failure along with
    /// negative codes.
    /// </summary>
    public class clsDcl_Common : clsDomainController_Base
    {
        /// <summary>
        /// 获取医保相关配置数据
        /// </summary>
        /// <param name="p_strTypes">医保相关类型 多个用逗号分隔 类型：1医嘱系统 3功能配置 4规则设置</param>
        /// <param name="p_dtConfig">配置数据</param>
        /// <returns>数据标志 正确>0 错误<0</returns>
        public long m_lngGetYBConfig(string p_strTypes, out DataTable p_dtConfig)
        {
            // This must be set before the try because the catch path leaves before the service
            // call returns, and C# requires the out parameter to be assigned on every path.
            p_dtConfig = null;
            long lngRes = 0;

            Inf_clsInMutualAndRecognition svcMR = null;
            try
            {
                svcMR = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // A comma-separated list such as "1,4" is passed to the service whole, without
                // being split here.
                lngRes = svcMR.m_lngGetYBConfig(p_strTypes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtConfig);
            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件Inf_clsInExamineAndRemindQuery操作异常，" + exp.Message);
            }
            finally
            {
                if (svcMR != null)
                {
                    svcMR = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取医保相关字典表数据
        /// </summary>
        /// <param name="p_strType">字典类型</param>
        /// <param name="p_dtDictItems">字典数据</param>
        /// <returns>数据标志 正确>0 错误<0</returns>
        public long m_lngGetYBDictItems(string p_strType, out DataTable p_dtDictItems)
        {
            p_dtDictItems = null;
            long lngRes = 0;

            Inf_clsInMutualAndRecognition svcMR = null;
            try
            {
                svcMR = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                lngRes = svcMR.m_lngGetYBDictItems(p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtDictItems);
            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetYBDictItems操作异常，" + exp.Message);
            }
            finally
            {
                if (svcMR != null)
                {
                    svcMR = null;
                }
            }

            return lngRes;
        }
    }
}
