/*
 * Client-side wrappers over two middleware service interfaces for extended-monitoring data: a
 * query interface for parameter entries and per-analysis records, optionally limited by a
 * begin/end date, and an update interface for saving and deleting records. Each method follows the
 * same pattern: create a proxy through clsServiceProxyFactory, forward its arguments together with
 * the hjalriria ID taken from global state, and hand results back through out parameters. Any
 * exception, including a failure to create the proxy, is caught, written to the text log with the
 * interface and method name, and turned into a -1 return. The methods keep no state of their own,
 * so they can be called in any order.
 */
using System;

using jalmeDor;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// [功能描述]:拓展监测的条目内容
    /// </summary>
    class clsDcl_ExtendMonitorsAnalysis : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获取拓展监测的条目内容
        /// </summary>
        /// <param name="p_objVOArr"></param>
        /// <returns></returns>
        public long m_lngGetExtendMonitorParameter(out Ana.ValueObject.clsVO_ExtendMonitorParameter[] p_objVOArr)
        {
            // C# requires the out parameter to be assigned on every path, including the catch
            // path, so callers receive null when the proxy cannot be created.
            p_objVOArr = null;
            // The result code starts at -1, the same value the catch block sets on failure.
            long lngRes = -1;

            // Declared outside the try so that the finally block can still reach it after an
            // exception.
            Inf_clsSvc_ExtendMonitorAnalysis_Query objSvc = null;
            // The hjalriria ID is read from global state inside the try. If no current hjalriria is
            // set, the resulting exception is logged here and the method returns -1 instead of
            // throwing to the caller.
            try
            {
                //取得服务对象
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ExtendMonitorAnalysis_Query>();

                //调用服务方法
                objSvc.m_lngGetExtendMonitorParameter(out p_objVOArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // A new logger is made for each failure, and only ex.Message is written, so the
                // stack trace and any inner exceptions are not recorded.
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_ExtendMonitorAnalysis_Query）的方法（m_lngGetExtendMonitorParameter）失败。"
                    + "\r\n" + ex.Message);
                objLogger = null;

                lngRes = -1;
            }
            finally
            {
                // Setting the local to null only drops this method's reference, and the proxy is
                // not disposed or closed here.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取拓展监测项目记录
        /// </summary>
        /// <param name="p_lngAnaId"></param>
        /// <param name="p_objVOArr"></param>
        /// <returns></returns>
        public long m_lngGetExtendMonitorAnalysis(long p_lngAnaId, out Ana.ValueObject.clsVO_ExtendMonitorAnalysis[] p_objVOArr)
        {
            // This overload forwards p_lngAnaId to the query call that takes no date range, in
            // contrast to the p_dtmBegin/p_dtmEnd overload below.
            p_objVOArr = null;
            long lngRes = -1;

            Inf_clsSvc_ExtendMonitorAnalysis_Query objSvc = null;
            try
            {
                //取得服务对象
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ExtendMonitorAnalysis_Query>();

                //调用服务方法
                objSvc.m_lngGetExtendMonitorAnalysis(p_lngAnaId, out p_objVOArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_ExtendMonitorAnalysis_Query）的方法（m_lngGetExtendMonitorAnalysis）失败。"
                    + "\r\n" + ex.Message);
                objLogger = null;

                lngRes = -1;
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取拓展监测项目记录
        /// </summary>
        /// <param name="p_lngAnaId"></param>
        /// <param name="p_dtmBegin"></param>
        /// <param name="p_dtmEnd"></param>
        /// <param name="p_objVOArr"></param>
        /// <returns></returns>
        public long m_lngGetExtendMonitorAnalysis(long p_lngAnaId, DateTime p_dtmBegin, DateTime p_dtmEnd, out Ana.ValueObject.clsVO_ExtendMonitorAnalysis[] p_objVOArr)
        {
            // p_dtmBegin and p_dtmEnd are passed as given, and nothing here checks that the begin
            // date comes before the end date.
            p_objVOArr = null;
            long lngRes = -1;

            Inf_clsSvc_ExtendMonitorAnalysis_Query objSvc = null;
            try
            {
                //取得服务对象
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ExtendMonitorAnalysis_Query>();

                //调用服务方法
                objSvc.m_lngGetExtendMonitorAnalysis(p_lngAnaId, p_dtmBegin, p_dtmEnd, out p_objVOArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                // This log text is identical to the one in the other overload, so the log alone
                // does not show which overload failed.
                objLogger.LogError("访问中间件（Inf_clsSvc_ExtendMonitorAnalysis_Query）的方法（m_lngGetExtendMonitorAnalysis）失败。"
                    + "\r\n" + ex.Message);
                objLogger = null;

                lngRes = -1;
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存拓展监测项目记录
        /// </summary>
        /// <param name="p_objAddVOArr"></param>
        /// <param name="p_objModifyVOArr"></param>
        /// <param name="p_strDeleteSeqIdArr"></param>
        /// <param name="p_strSeqIdArr"></param>
        /// <returns></returns>
        public long m_lngSaveExtendMonitorAnalysis(Ana.ValueObject.clsVO_ExtendMonitorAnalysis[] p_objAddVOArr, Ana.ValueObject.clsVO_ExtendMonitorAnalysis[] p_objModifyVOArr, string[] p_strDeleteSeqIdArr, out string[] p_strSeqIdArr)
        {
            // Save sends three arrays in one service call: records to add, records to modify and
            // sequence IDs to delete, and none of them is checked for null or emptiness here.
            p_strSeqIdArr = null;
            // Unlike in the query methods, this value is overwritten by the update service's
            // return code when the call completes, so a successful call passes the service's own
            // code back to the caller.
            long lngRes = -1;

            // Save and delete go through the update interface, while the three reads go through
            // the query interface.
            Inf_clsSvc_ExtendMonitorAnalysis_Update objSvc = null;
            try
            {
                //取得服务对象
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ExtendMonitorAnalysis_Update>();

                //调用服务方法
                lngRes = objSvc.m_lngSaveExtendMonitorAnalysis(p_objAddVOArr, p_objModifyVOArr, p_strDeleteSeqIdArr, out p_strSeqIdArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_ExtendMonitorAnalysis_Update）的方法（m_lngSaveExtendMonitorAnalysis）失败。"
                    + "\r\n" + ex.Message);
                objLogger = null;

                lngRes = -1;
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除拓展监测项目记录
        /// </summary>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        public long m_lngDeleteExtendMonitorAnalysis(string[] p_lngSeqIdArr)
        {
            // The same result pattern as save applies: the service's return code on success, and
            // -1 reset in the catch block.
            long lngRes = -1;

            Inf_clsSvc_ExtendMonitorAnalysis_Update objSvc = null;
            // The ID array is handed to the service unchecked, whether it is null, empty or holds
            // duplicates. Every record is scoped by the current hjalriria ID.
            try
            {
                //取得服务对象
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ExtendMonitorAnalysis_Update>();

                //调用服务方法
                lngRes = objSvc.m_lngDeleteExtendMonitorAnalysis(p_lngSeqIdArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The log entry names the update interface and this method, which separates delete
                // failures from save failures that go through the same interface.
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError("访问中间件（Inf_clsSvc_ExtendMonitorAnalysis_Update）的方法（m_lngDeleteExtendMonitorAnalysis）失败。"
                    + "\r\n" + ex.Message);
                objLogger = null;

                lngRes = -1;
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

    }
}
