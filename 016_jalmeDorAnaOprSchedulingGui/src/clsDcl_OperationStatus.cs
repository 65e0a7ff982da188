/*
 * Wraps each operation-status middleware call for the scheduling screens: every method asks
 * clsServiceProxyFactory for a query or update proxy and forwards its arguments along with the
 * current hjalriria id from clsGlobalValueTool. It then hands the proxy's long result and out
 * values back to the caller. The class keeps no state of its own; the only shared input is that
 * global hjalriria object, which is read again on each call. Any exception is caught, logged
 * through clsLogText with the service and method names, and reported as -1, so callers must check
 * the return value rather than expect exceptions. Reads go through
 * Inf_clsSvc_OperationStatus_Query, while saving a status and editing the status dictionary go
 * through Inf_clsSvc_OperationStatus_Update.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.Scheduling.Gui
{
    /// <summary>
    /// 手术状态维护适配器层
    /// </summary>
    internal class clsDcl_OperationStatus
    {
        /// <summary>
        /// 获取手术状态记录
        /// </summary>
        /// <param name="p_dtmStart">起始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="p_strDeptId">科室编号</param>
        /// <param name="p_strInpatientId">住院号</param>
        /// <param name="p_strPatientName">患者姓名</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <param name="p_emnHjalriria">医院常量</param>
        /// <returns>返回大于0：功能执行正常</returns>
        public long m_lngGetOperationStatus_All(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strDeptId,
                                                string p_strInpatientId, string p_strPatientName,
                                                out DataTable p_dtbResult, enmHjalriria p_emnHjalriria)
        {
            // An out parameter must be assigned on every path, including the catch path, so the
            // result table starts as null; the caller sees null here when the proxy is never
            // reached, for example when creating it throws.
            p_dtbResult = null;
            // -1 is the failure value: it is returned unchanged when proxy creation or the call
            // throws; otherwise the proxy's own return value is passed back as is.
            long lngRes = -1;
            Inf_clsSvc_OperationStatus_Query VMNotifyQuery = null;

            try
            {
                // A fresh proxy is created for each call and held only in this local; nothing is
                // cached between calls or shared with the other methods.
                VMNotifyQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OperationStatus_Query>();
                // The hjalriria id is read from global state on every call and sent as the last
                // argument. If m_OblGlobalHjalriria has not been set, the resulting
                // NullReferenceException is thrown inside the try, logged, and turned into a -1
                // return like any other failure.
                lngRes = VMNotifyQuery.m_lngGetOperationStatus_All(
                    p_dtmStart,
                    p_dtmEnd,
                    p_strDeptId,
                    p_strInpatientId,
                    p_strPatientName,
                    out p_dtbResult,
                    p_emnHjalriria,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                // Only the exception's Message is logged, prefixed by the interface and method
                // name; the stack trace and inner exceptions are not written, and the exception
                // does not reach the caller.
                objLogText.LogError("访问中间件(Inf_clsSvc_OperationStatus_Query)的方法(m_lngGetOperationStatus_All)失败。\r\n\r\n" + objException.Message);
                objLogText = null;
            }
            finally
            {
                // Clearing the local only drops this method's reference to the proxy; the return
                // value and out table are already set by this point.
                if (VMNotifyQuery != null)
                {
                    VMNotifyQuery = null;
                }
            }

            // Example: if the proxy returns 1 with a filled table, the caller gets 1 and that
            // table; if it throws, the caller gets -1 and the message is in the log.
            return lngRes;
        }

        /// <summary>
        /// 界面显示的手术状态记录
        /// </summary>
        /// <param name="p_intCurrentPageBeginIndex">当前页开始索引</param>
        /// <param name="p_intAPageMaxRowCount">一页显示的最大行数</param>
        /// <param name="p_dtmStart">起始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <param name="p_emnHjalriria">医院常量</param>
        /// <returns>返回大于0：功能执行正常</returns>
        public long m_lngGetOperationStatus_ShowInScreen(ref int p_intCurrentPageBeginIndex, int p_intAPageMaxRowCount,
                                                DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, enmHjalriria p_emnHjalriria)
        {
            // Unlike m_lngGetOperationStatus_All this takes no department, inpatient or name
            // filter; only the time range, the paging values and the enum constant go to the
            // service.
            p_dtbResult = null;
            long lngRes = -1;
            Inf_clsSvc_OperationStatus_Query VMNotifyQuery = null;

            try
            {
                VMNotifyQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OperationStatus_Query>();
                // The page start index is passed by ref straight through to the service, so any
                // value the service writes back becomes the caller's index; p_intAPageMaxRowCount
                // is only forwarded and not checked here.
                lngRes = VMNotifyQuery.m_lngGetOperationStatus_ShowInScreen(
                    ref p_intCurrentPageBeginIndex,
                    p_intAPageMaxRowCount,
                    p_dtmStart,
                    p_dtmEnd,
                    out p_dtbResult,
                    p_emnHjalriria,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("访问中间件(Inf_clsSvc_OperationStatus_Query)的方法(m_lngGetOperationStatus_ShowInScreen)失败。\r\n\r\n" + objException.Message);
                objLogText = null;
            }
            finally
            {
                if (VMNotifyQuery != null)
                {
                    VMNotifyQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 手术状态维护界面【5-4（5）手术状态通知】初始化显示手术状态字典
        /// </summary>
        /// <param name="p_dtbResult">查询结果集</param>
        /// <param name="p_blnValidOnly">是否只看有效字典</param>
        /// <returns>返回小于0：程序执行出错</returns>
        public long m_lngGetOpsStatusDict(out DataTable p_dtbResult, bool p_blnValidOnly)
        {
            p_dtbResult = null;
            long lngRes = -1;
            Inf_clsSvc_OperationStatus_Query VMNotifyQuery = null;

            try
            {
                // p_blnValidOnly is forwarded unchanged; any filtering of invalid dictionary
                // entries happens in the service, not here.
                VMNotifyQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OperationStatus_Query>();

                // 访问中间件调用数据库查询函数
                lngRes = VMNotifyQuery.m_lngGetOpsStatusDict(
                    out p_dtbResult,
                    p_blnValidOnly,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("访问中间件(Inf_clsSvc_OperationStatus_Query)的方法(m_lngGetOpsStatusDict)失败。\r\n\r\n" + objException.Message);
                objLogText = null;
            }
            finally
            {
                if (VMNotifyQuery != null)
                {
                    VMNotifyQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 【5-4（5）手术状态通知】查询科室信息
        /// </summary>
        /// <param name="p_dtbResult">查询结果集</param>
        /// <returns>返回小于0：程序执行出错</returns>
        public long m_lngQueryDeptInfo(out DataTable p_dtbResult)
        {
            // Department lookup takes no filter arguments of its own; the hjalriria id from global
            // state is the only value sent besides the out table.
            p_dtbResult = null;
            long lngRes = -1;
            Inf_clsSvc_OperationStatus_Query VMNotifyQuery = null;

            try
            {
                VMNotifyQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OperationStatus_Query>();

                // 访问中间件调用数据库查询函数
                lngRes = VMNotifyQuery.m_lngQueryDeptInfo(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("访问中间件(Inf_clsSvc_OperationStatus_Query)的方法(m_lngQueryDeptInfo)失败。\r\n\r\n" + objException.Message);
                objLogText = null;
            }
            finally
            {
                if (VMNotifyQuery != null)
                {
                    VMNotifyQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 保存手术状态
        /// </summary>
        /// <param name="p_strAnaId">手术申请号</param>
        /// <param name="p_strOpsStatusId">手术状态Id</param>
        /// <returns>返回大于0：功能执行正常</returns>
        public long m_lngSaveOpsStatus(string p_strAnaId, string p_strOpsStatusId)
        {
            // There is no out parameter here, so nothing needs initialising besides the -1 failure
            // value; a save that throws leaves the caller with only that -1.
            long lngRes = -1;
            Inf_clsSvc_OperationStatus_Update VMNotifyQuery = null;

            try
            {
                // Saving uses the update interface, a separate proxy type from the one the read
                // methods create, and passes the application id and status id unchanged.
                VMNotifyQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OperationStatus_Update>();
                lngRes = VMNotifyQuery.m_lngSaveOpsStatus(p_strAnaId, p_strOpsStatusId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("访问中间件(Inf_clsSvc_OperationStatus_Update)的方法(m_lngSaveOpsStatus)失败。\r\n\r\n" + objException.Message);
                objLogText = null;
            }
            finally
            {
                if (VMNotifyQuery != null)
                {
                    VMNotifyQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 手术状态维护界面【5-4（5）手术状态通知】在字典增加一条记录
        /// </summary>
        /// <param name="p_strOpsStatusDesc">手术状态描述</param>
        /// <param name="p_blnStatus">是否有效：0是1否</param>
        /// <param name="p_blnIsShowInScreen">是否显示在屏幕上：0是1否</param>
        /// <param name="p_strForeColor">显示背景颜色</param>
        /// <param name="p_strOpsStatusId">返回的新记录的手术状态记录Id</param>
        /// <returns>返回小于0：程序执行出错</returns>
        public long m_lngAddOpsStatusDict(string p_strOpsStatusDesc, bool p_blnStatus, bool p_blnIsShowInScreen, string p_strForeColor, out string p_strOpsStatusId)
        {
            // The new record id is set before the call so the out parameter has a value on the
            // failure path; a caller should use the id only after checking the return value.
            p_strOpsStatusId = "";
            long lngRes = -1;
            Inf_clsSvc_OperationStatus_Update VMNotifyQuery = null;

            try
            {
                // The description, the two flags and the colour string are forwarded as given; no
                // check on them, such as for an empty description, is done here.
                VMNotifyQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OperationStatus_Update>();

                // 访问中间件调用数据库查询函数
                lngRes = VMNotifyQuery.m_lngAddOpsStatusDict(
                    p_strOpsStatusDesc,
                    p_blnStatus,
                    p_blnIsShowInScreen,
                    p_strForeColor,
                    out p_strOpsStatusId,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("访问中间件(Inf_clsSvc_OperationStatus_Update)的方法(m_lngAddOpsStatusDict)失败。\r\n\r\n" + objException.Message);
                objLogText = null;
            }
            finally
            {
                if (VMNotifyQuery != null)
                {
                    VMNotifyQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 手术状态维护界面【5-4（5）手术状态通知】修改手术状态字典
        /// </summary>
        /// <param name="p_strOpsStatusId">手术状态Id</param>
        /// <param name="p_strOpsStatusDesc">手术状态描述</param>
        /// <param name="p_blnStatus">是否有效：0是1否</param>
        /// <param name="p_blnIsShowInScreen">是否显示在屏幕上：0是1否</param>
        /// <param name="p_strForeColor">显示背景颜色</param>
        /// <returns>返回小于0：程序执行出错</returns>
        public long m_lngModifyOpsStatusDict(string p_strOpsStatusId, string p_strOpsStatusDesc, bool p_blnStatus, bool p_blnIsShowInScreen, string p_strForeColor)
        {
            // Modifying takes the existing status id as input instead of returning one and has no
            // out parameter, so only the -1 default needs setting.
            long lngRes = -1;
            Inf_clsSvc_OperationStatus_Update VMNotifyQuery = null;

            try
            {
                // The dictionary update sends the same hjalriria id as the query methods, taken
                // from the global hjalriria object when the call is made.
                VMNotifyQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OperationStatus_Update>();

                // 访问中间件调用数据库查询函数
                lngRes = VMNotifyQuery.m_lngModifyOpsStatusDict(
                    p_strOpsStatusId,
                    p_strOpsStatusDesc,
                    p_blnStatus,
                    p_blnIsShowInScreen,
                    p_strForeColor,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("访问中间件(Inf_clsSvc_OperationStatus_Update)的方法(m_lngModifyOpsStatusDict)失败。\r\n\r\n" + objException.Message);
                objLogText = null;
            }
            finally
            {
                if (VMNotifyQuery != null)
                {
                    VMNotifyQuery = null;
                }
            }

            // As in the other methods, -1 here can mean either a thrown exception or a -1 returned
            // by the service itself; only the thrown case leaves an entry in the log.
            return lngRes;
        }
    }
}
