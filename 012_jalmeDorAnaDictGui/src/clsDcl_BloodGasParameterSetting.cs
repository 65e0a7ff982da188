/*
 * Reads, adds and modifies blood gas parameter definitions through a query proxy and an update
 * proxy. Each method catches any exception, writes it to the text log with the interface and
 * method name, and returns -1 instead of throwing. Out values are preset first, to a null array or
 * an empty ID string, so they have a defined value if the proxy cannot be created. The class keeps
 * no state between calls, so no call order is needed.
 */
using System;
using System.Windows.Forms;

using jalmeDor;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// 血气参数定义数据表示层
    /// </summary>
    class clsDcl_BloodGasParameterSetting
    {
        /// <summary>
        /// 获取血气参数定义情况
        /// </summary>
        /// <param name="p_objVOArr">血气参数定义数组</param>
        /// <param name="p_blnValidOnly">只返回有效的结果</param>
        /// <returns></returns>
        public long m_lngGetBloodGasParameterSetting(out jalmeDor.Ana.ValueObject.clsVO_BloodGasParameter[] p_objVOArr, bool p_blnValidOnly)
        {
            p_objVOArr = null;
            // -1 stays as the result whenever the call throws; otherwise it takes the service's
            // value.
            long lngRes = -1;
            Inf_clsSvc_BloodGasParameterSetting_Query objInf = null;
            try
            {
                objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BloodGasParameterSetting_Query>();
                // p_blnValidOnly and the current hjalriria ID are passed through unchanged.
                // Filtering happens in the service.
                lngRes = objInf.m_lngGetBloodGasParameterSetting(out p_objVOArr, p_blnValidOnly, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception errMsg)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("访问中间件(Inf_clsSvc_BloodGasParameterSetting_Query)的方法(m_lngGetBloodGasParameterSetting)失败。\r\n\r\n" + errMsg.Message);
                objLog = null;
            }
            finally
            {
                // This only drops the local reference; nothing is disposed or closed here.
                if (objInf != null) { objInf = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// 增加血气参数定义
        /// </summary>
        /// <param name="p_objVO">血气参数定义信息</param>
        /// <param name="p_strParamId">血气参数ID</param>
        /// <returns></returns>
        public long m_lngAddBloodGasParameterSetting(jalmeDor.Ana.ValueObject.clsVO_BloodGasParameter p_objVO, out string p_strParamId)
        {
            p_strParamId = "";
            long lngRes = -1;
            Inf_clsSvc_BloodGasParameterSetting_Update objInf = null;
            try
            {
                objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BloodGasParameterSetting_Update>();
                // On success, the service writes the parameter's ID into p_strParamId for the
                // caller.
                lngRes = objInf.m_lngAddBloodGasParameterSetting(p_objVO, out p_strParamId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception errMsg)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The log line names the update interface and this method, so the log shows which
                // of the three calls failed.
                objLog.LogError("访问中间件(Inf_clsSvc_BloodGasParameterSetting_Update)的方法(m_lngAddBloodGasParameterSetting)失败。\r\n\r\n" + errMsg.Message);
                objLog = null;
            }
            finally
            {
                if (objInf != null) { objInf = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// 修改血气参数定义
        /// </summary>
        /// <param name="p_objVO">血气参数定义信息</param>
        /// <returns></returns>
        public long m_lngModifyBloodGasParameterSetting(jalmeDor.Ana.ValueObject.clsVO_BloodGasParameter p_objVO)
        {
            long lngRes = -1;
            Inf_clsSvc_BloodGasParameterSetting_Update objInf = null;
            try
            {
                objInf = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BloodGasParameterSetting_Update>();
                // There is no out value here, so the result code is the only sign of success.
                lngRes = objInf.m_lngModifyBloodGasParameterSetting(p_objVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception errMsg)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("访问中间件(Inf_clsSvc_BloodGasParameterSetting_Update)的方法(m_lngModifyBloodGasParameterSetting)失败。\r\n\r\n" + errMsg.Message);
                // Clearing objLog only drops the local reference after the write.
                objLog = null;
            }
            finally
            {
                if (objInf != null) { objInf = null; }
            }
            // Returns -1 if an exception was caught, and otherwise the service's value.
            return lngRes;
        }
    }
}
