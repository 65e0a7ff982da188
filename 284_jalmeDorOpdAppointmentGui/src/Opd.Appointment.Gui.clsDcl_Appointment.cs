/*
 * Wraps the appointment screens' service calls: reservation reads and saves, cancellations,
 * reports, patient lookups, and a nucleic-acid section for visits and visit records. Save, delete,
 * cancel, check-in, refund and update calls go through Inf_clsAppointPlatUpdateSvc. The rest,
 * m_lngSetYYNo included, go through Inf_clsAppointPlatSvc. The class declares no fields of its
 * own. The only shared input is the global hjalriria object, read again on every call, so no
 * method depends on another having run first. Results come back as a long, a bool or a string,
 * with data in out parameters that callers must check before use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Appointment.Gui
{
    /// <summary>
    /// Client-side controller that forwards each request to the appointment services. Each call
    /// creates a new proxy and adds the hjalriria ID from the global hjalriria settings. Methods
    /// outside the nucleic-acid region catch every exception, log only its message and return the
    /// initial value (0, false or an empty string), leaving out values at their defaults. In the
    /// nucleic-acid region, every method except m_lngDelVisitInfo lets exceptions reach the caller.
    /// </summary>
    public class clsDcl_Appointment : clsDomainController_Base
    {
        /// <summary>
        /// Looks up by card number and hands back one clsAppointment_VO rather than a table. If
        /// creating the proxy or reading the hjalriria ID throws, the caller gets p_objOrderVO as
        /// null and a return of 0.
        /// </summary>
        public long m_lngGetPatInfo(string cardNo, out clsAppointment_VO p_objOrderVO)
        {
            // The out parameter is given a value first so that it is assigned on every path,
            // including the catch path, as C# requires before an out method returns.
            p_objOrderVO = null;
            long lngRes = 0;
            // proxy starts as null because the finally block reads it, and Create may throw before
            // any assignment happens.
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                // Nothing is cached between calls, so a failure here does not carry over: the next
                // call starts from a fresh Create.
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                // The hjalriria ID is read inside the try, so a missing global hjalriria object is
                // logged like a service failure instead of being thrown.
                lngRes = proxy.m_lngGetPatInfo(cardNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objOrderVO);
            }
            catch (Exception ex)
            {
                // The fixed prefix is the same text in every method that uses this interface. The
                // log line alone therefore names the interface but not which wrapper method
                // failed, and the method then falls through to return lngRes still at 0.
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // Clearing the local only drops this method's reference. No close or dispose call
                // is made on the proxy here.
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            // 0 comes back both when the call throws and when the service itself returns 0, so a 0
            // alone does not say which of the two happened.
            return lngRes;
        }

        /// <summary>
        /// Same create, call and log flow as m_lngGetPatInfo, but the card number yields a
        /// DataTable. dtResult stays null if the proxy or the global read fails before the call.
        /// </summary>
        public long m_lngGetComboPrescription(string cardNo,out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngGetComboPrescription(cardNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Keyed by prescription ID instead of card number. Otherwise identical in flow, with
        /// dtResult null when the call is never reached.
        /// </summary>
        public long m_lngGetPackagedItems(string p_strPrescriptionID, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngGetPackagedItems(p_strPrescriptionID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// p_strPerioad is forwarded unchanged between the date and the hjalriria ID; dtResult is
        /// null on failure.
        /// </summary>
        public long m_lngGetExpertDayPlan(DateTime p_date, string p_strPerioad, out System.Data.DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                // p_date goes to the service as a full DateTime, time part included. Nothing here
                // trims it to a date, so any day matching is done by the service.
                lngRes = proxy.m_lngGetExpertDayPlan(p_date, p_strPerioad, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// m_lngGetExpert and m_lngGetAllExpert take no filter besides the hjalriria ID; which rows
        /// each returns is decided by the service.
        /// </summary>
        public long m_lngGetExpert(out System.Data.DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngGetExpert(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetAllExpert(out System.Data.DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngGetAllExpert(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// freeMinNo is set to 0 before the call, so after a logged failure it reads 0. Check the
        /// returned long as well, since 0 is also what a failure leaves here.
        /// </summary>
        public long m_lngGetFreeYYNo(DateTime yydate, string period, string empId, out int freeMinNo)
        {
            freeMinNo = 0;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                // period and empId are forwarded as given, with no trimming or empty check, ahead
                // of the hjalriria ID.
                lngRes = proxy.m_lngGetFreeYYNo(yydate, period, empId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out freeMinNo);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Takes the same date, period and employee triple as m_lngGetFreeYYNo and
        /// m_lngGetDocReserveNo, and goes through Inf_clsAppointPlatSvc rather than the update
        /// interface. It yields two outs: yyN0Interval stays null and maxyyno 0 when the call
        /// fails.
        /// </summary>
        public long m_lngSetYYNo(DateTime yydate, string period, string empId, out string yyN0Interval,out int maxyyno)
        {
            yyN0Interval = null;
            long lngRes = 0;
            maxyyno = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngSetYYNo(yydate, period, empId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out yyN0Interval, out maxyyno);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The literal true is always sent as the service's second argument, so callers of this
        /// wrapper cannot pass false. m_lngSaveReserveInfoByImport calls a separate service method
        /// and sends no such flag.
        /// </summary>
        public long m_lngSaveReserveInfo(List<clsAppointment_VO> p_lstReserveVO)
        {
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
                lngRes = proxy.m_lngSaveReserveInfo(p_lstReserveVO, true, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatUpdateSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// All three lists are null on failure, so check them before iterating. m_blnIsDoctorWork
        /// is sent after the hjalriria ID, not in its own position.
        /// </summary>
        public long m_lngGetDocReserveNo(DateTime yydate, string period, string empId, bool m_blnIsDoctorWork, out  List<string> p_lstNoReserveNo, out List<string> p_lstReserveNo, out List<string> p_lstAllNo)
        {
            p_lstNoReserveNo = null;
            p_lstReserveNo = null;
            p_lstAllNo = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngGetDocReserveNo(yydate, period, empId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_blnIsDoctorWork, out p_lstNoReserveNo, out p_lstReserveNo, out p_lstAllNo);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        #region "预约挂号"
        /// <summary>
        /// 导入数据后保存预约信息
        /// </summary>
        /// <param name="p_lstReserveVO"></param>
        /// <returns></returns>
        public long m_lngSaveReserveInfoByImport(List<clsAppointment_VO> p_lstReserveVO)
        {
            // The list goes to the service unchecked. A null or empty list is not rejected here,
            // and what the service does with it decides the return value.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
                lngRes = proxy.m_lngSaveReserveInfoByImport(p_lstReserveVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatUpdateSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 导入删除预约
        /// </summary>
        /// <param name="p_lstReserveVO"></param>
        /// <returns></returns>
        public long m_lngDeleteReserveInfoByImport(List<clsAppointment_VO> p_lstReserveVO)
        {
            // Takes whole clsAppointment_VO objects rather than IDs. Which of their fields select
            // the rows to delete is decided by the service, and a failure returns 0 like the
            // import save.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
                lngRes = proxy.m_lngDeleteReserveInfoByImport(p_lstReserveVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatUpdateSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        #endregion 预约挂号
        #region "预约查询"
        /// <summary>
        /// 挂号模块查询
        /// </summary>
        /// <param name="date"></param>
        /// <param name="p_dtmDateEnd"></param>
        /// <param name="p_strPatCard"></param>
        /// <param name="p_strIDCard"></param>
        /// <param name="period"></param>
        /// <param name="p_strDocId"></param>
        /// <param name="strStatus"></param>
        /// <param name="p_dtbReserve"></param>
        /// <param name="p_blnIsQueryReserveTime"></param>
        /// <param name="p_dtbReserveTime"></param>
        /// <returns></returns>
        public long m_lngQryReserve(DateTime date, DateTime p_dtmDateEnd, string p_strPatCard, string p_strIDCard, string period, string p_strDocId, string strStatus, out DataTable p_dtbReserve, bool p_blnIsQueryReserveTime, out DataTable p_dtbReserveTime)
        {
            // Both tables are given null first. p_blnIsQueryReserveTime is only forwarded: this
            // wrapper does not itself skip or clear p_dtbReserveTime when the flag is false, so
            // whether that table is filled is up to the service.
            p_dtbReserve = null;
            p_dtbReserveTime = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                // The hjalriria ID goes between p_strDocId and strStatus, and
                // p_blnIsQueryReserveTime sits between the two out tables. Keep this order in step
                // if either signature changes.
                lngRes = proxy.m_lngQryReserve(date, p_dtmDateEnd, p_strPatCard, p_strIDCard, period, p_strDocId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strStatus, out p_dtbReserve, p_blnIsQueryReserveTime, out p_dtbReserveTime);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 导出预约信息
        /// </summary>
        /// <param name="p_lstReserveId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngQryExportReserve(List<string> p_lstReserveId, out DataTable dt)
        {
            // dt stays null on failure. The ID list is passed through as given, with no check for
            // null, empty or duplicate entries.
            dt = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngQryExportReserve(p_lstReserveId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the service's bool directly. A caught exception also leaves false, so a false
        /// result may be either the service's answer or a logged failure.
        /// </summary>
        public bool m_blnQryByOrderNo(List<string> p_lstOrderNo)
        {
            bool lngRes = false;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_blnQryByOrderNo(p_lstOrderNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }


        #region "网络预约"
        /// <summary>
        /// 获取网络预约信息
        /// </summary>
        /// <param name="p_strReserveId"></param>
        /// <param name="p_strCardNo"></param>
        /// <param name="p_strReserveOrderNo"></param>
        /// <param name="p_decExpectFee"></param>
        /// <returns></returns>
        public long m_lngGetNetReserveOrderNo(string p_strReserveId, out string p_strCardNo, out string p_strReserveOrderNo, out decimal p_decExpectFee)
        {
            // The three outs are given values first: card number and order number null, expected
            // fee 0. After a failure, the fee therefore reads 0 rather than being unassigned.
            p_strCardNo = null;
            p_decExpectFee = 0;
            p_strReserveOrderNo = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                // The reserve ID goes before the hjalriria ID, and the outs follow in card number,
                // order number, fee order. That matches this method's own parameter order.
                lngRes = proxy.m_lngGetNetReserveOrderNo(p_strReserveId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strCardNo, out p_strReserveOrderNo, out p_decExpectFee);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region "预约操作(挂号模块)"

        /// <summary>
        /// 取消预约
        /// </summary>
        /// <param name="p_strReserveId"></param>
        /// <param name="canceldate"></param>
        /// <param name="canceluser"></param>
        /// <returns></returns>
        public long m_lngCancleReserve(string p_strReserveId, DateTime canceldate, string canceluser, int p_intIsTranException)
        {
            // p_intIsTranException is forwarded unchanged, just before the hjalriria ID, and the
            // same holds for check-in and refund below.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
                // canceldate and canceluser come from the caller, not from the clock or the
                // logged-in user here, so the recorded cancel time and user are whatever the GUI
                // passes.
                lngRes = proxy.m_lngCancleReserve(p_strReserveId, canceldate, canceluser, p_intIsTranException, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatUpdateSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 预约报到(挂号模块)报到后状态变成"3",并且添加预约费用
        /// </summary>
        /// <param name="p_strReserveId"></param>
        /// <param name="p_decGhFee"></param>
        /// <param name="p_decZlFee"></param>
        /// <param name="p_decGbFee"></param>
        /// <returns></returns>
        public long m_lngRegReserve(string p_strReserveId, decimal p_decGhFee, decimal p_decZlFee, decimal p_decGbFee, int p_intIsTranException)
        {
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
                // The three fees are forwarded separately, in the order p_decGhFee, p_decZlFee,
                // p_decGbFee, with no sum, rounding or sign check here. For example, 10.5, 0 and 2
                // reach the service as three values, not as 12.5.
                lngRes = proxy.m_lngRegReserve(p_strReserveId, p_decGhFee, p_decZlFee, p_decGbFee, p_intIsTranException, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatUpdateSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 退号操作(挂号模块)回执为"0"状态
        /// </summary>
        /// <param name="p_strReserveId"></param>
        /// <param name="canceldate"></param>
        /// <param name="canceluser"></param>
        /// <returns></returns>
        public long m_lngRegBackReserve(string p_strReserveId, DateTime canceldate, string canceluser, int p_intIsTranException)
        {
            // Has the same parameters in the same order as m_lngCancleReserve but calls a separate
            // service method, so the caller must choose the right one. Both return 0 after a
            // logged failure.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
                lngRes = proxy.m_lngRegBackReserve(p_strReserveId, canceldate, canceluser, p_intIsTranException, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatUpdateSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }


        #endregion 预约操作

        #endregion 预约查询
        #region "报表"
        /// <summary>
        /// 预约人数统计报表
        /// </summary>
        /// <param name="dtBegin"></param>
        /// <param name="dtend"></param>
        /// <param name="companyid"></param>
        /// <param name="period"></param>
        /// <param name="expertNo"></param>
        /// <param name="yyemployNo"></param>
        /// <param name="status"></param>
        /// <param name="way"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngRptTable(DateTime dtBegin, DateTime dtend, string companyid, string period, string expertNo, string yyemployNo, string status, string way, out DataTable dt)
        {
            // companyid is a separate argument from the hjalriria ID, which is appended after way;
            // dt is null on failure.
            dt = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngRptTable(dtBegin, dtend, companyid, period, expertNo, yyemployNo, status, way, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 预约人数统计报表(复诊专家各个时间段统计人数)
        /// </summary>
        /// <param name="dtBegin"></param>
        /// <param name="dtend"></param>
        /// <param name="companyid"></param>
        /// <param name="period"></param>
        /// <param name="expertNo"></param>
        /// <param name="yyemployNo"></param>
        /// <param name="status"></param>
        /// <param name="way"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngRptTable_Sollavio(DateTime dtBegin, DateTime dtend, string companyid, string period, string expertNo, string yyemployNo, string status, string way, out DataTable dt)
        {
            // Shares m_lngRptTable's parameters and their order exactly; only the service method
            // called differs. Keep the two in step when editing either signature.
            dt = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngRptTable_Sollavio(dtBegin, dtend, companyid, period, expertNo, yyemployNo, status, way, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        #endregion 报表

        #region "门诊信息"

        /// <summary>
        /// 获取病人类型
        /// </summary>
        /// <param name="p_dtbPatType"></param>
        /// <returns></returns>
        public long m_lngGetPatType(out DataTable p_dtbPatType)
        {
            // Sends only the hjalriria ID, so the table returned depends on no caller input.
            p_dtbPatType = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngGetPatType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbPatType);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 通过就诊卡号获取病人信息
        /// </summary>
        /// <param name="p_strPatientCard">就诊卡号</param>
        /// <param name="p_strPatientName">姓名</param>
        /// <param name="p_strPatientSex">性别</param>
        /// <param name="p_strPatientBirth">出身日期</param>
        /// <returns></returns>
        public long m_lngGetPatByCardID(string p_strPatientCard, out string p_strPatientId, out string p_strPatientName, out string p_strPatientSex, out string p_strPatientBirth, out string p_strPaientAddress , out bool p_blnIsZlk)
        {
            // Five string outs start as null, but p_blnIsZlk starts as true. If the call is never
            // reached, the flag reads true, not false, so check the returned long before trusting
            // it.
            p_strPatientSex = null;
            p_strPatientId = null;
            p_strPatientBirth = null;
            p_strPatientName = null;
            p_strPaientAddress = null;
            p_blnIsZlk = true;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                // p_strPatientId is the first out in both signatures, ahead of name, sex, birth
                // and address. Birth comes back as a string, not a DateTime.
                lngRes = proxy.m_lngGetPatByCardID(p_strPatientCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strPatientId, out p_strPatientName, out p_strPatientSex, out p_strPatientBirth, out p_strPaientAddress, out  p_blnIsZlk);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region "预约挂号类型关系表(就诊序号加载)"

        /// <summary>
        /// 通过诊间类型表获取诊间序号
        /// </summary>
        /// <param name="p_strDate"></param>
        /// <param name="p_strPrior"></param>
        /// <param name="p_strRegisterTypeid"></param>
        /// <param name="p_strDeptId"></param>
        /// <param name="p_strEmpid"></param>
        /// <returns></returns>
        public string m_strGetDiagAddress(string p_strDate, string p_strPrior, string p_strRegisterTypeid, string p_strDeptId, string p_strEmpid)
        {
            // Starts from string.Empty rather than null, so a failure returns an empty string. The
            // date is a string passed through without parsing or format checks here.
            string strReturn = string.Empty;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                strReturn = proxy.m_strGetDiagAddress(p_strDate, p_strPrior, p_strRegisterTypeid, p_strDeptId, p_strEmpid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return strReturn;
        }
        #endregion

        #region  "根据医疗组别ID查询对应的预约单号的标记"

        /// <summary>
        /// 根据医疗组别ID查询对应的预约单号的标记
        /// </summary>
        /// <param name="p_strCompanyId"></param>
        /// <param name="p_strOrderNoFlag"></param>
        /// <returns></returns>
        public long m_lngGetOrderNoFlagByCompanyId(string p_strCompanyId, out string p_strOrderNoFlag)
        {
            // The flag is a string set to null first, so after a logged failure callers see null
            // rather than an empty string.
            p_strOrderNoFlag = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngGetOrderNoFlagByCompanyId(p_strCompanyId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strOrderNoFlag);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region "预约患者"

        /// <summary>
        /// Declared internal, so only code in the same assembly can call it. Unlike the other
        /// string outs here, strPatientID starts as string.Empty, so a failure leaves an empty
        /// string rather than null.
        /// </summary>
        internal long m_lngGetPatientIdByCardID(string p_strCarID,out string strPatientID)
        {
            strPatientID = string.Empty;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngGetPatientIdByCardID(p_strCarID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strPatientID);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns a table for the card number instead of a single ID. dtResult is null if proxy
        /// creation or the global read throws.
        /// </summary>
        internal long m_lngGetPatientInfoCardID(string p_strCarID, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngGetPatientInfoCardID(p_strCarID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Same flow as m_lngGetPatientInfoCardID, with a name in place of the card number. No
        /// trimming or wildcard handling is done here.
        /// </summary>
        internal long m_lngGetPatientInfoByName(string p_strName, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
                lngRes = proxy.m_lngGetPatientInfoByName(p_strName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsAppointPlatSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region "核酸检测"

        /// <summary>
        /// 修改核酸检测状态
        /// </summary>
        /// <param name="p_strBegin"></param>
        /// <param name="p_strEnd"></param>
        /// <returns></returns>
        public long m_lngUpdateStatus(string p_strBegin,string p_strEnd)
        {
            // The range bounds are strings sent without parsing. Their format, and whether begin
            // precedes end, are left to the service.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
            lngRes = proxy.m_lngUpdateStatus(p_strBegin,p_strEnd, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 获取数据库患者信息
        /// </summary>
        /// <param name="p_strCard"></param>
        /// <returns></returns>
        public long m_lngGetPatientFromBase( string p_strCard,out DataTable dtResult)
        {
            // dtResult gets no starting value here. The proxy call's out argument is its only
            // assignment, which C# accepts because the method either returns that call's result or
            // throws.
            Inf_clsAppointPlatSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
            return proxy.m_lngGetPatientFromBase(p_strCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
        }

        /// <summary>
        /// 通过人名进行查询
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetPatientFromBaseByName(string p_strName, out DataTable dtResult)
        {
            // Name-based counterpart of m_lngGetPatientFromBase, with the same direct return and
            // the same lack of a starting value for dtResult.
            Inf_clsAppointPlatSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
            return proxy.m_lngGetPatientFromBaseByName(p_strName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
        }
        /// <summary>
        /// 核酸检测保存
        /// </summary>
        /// <param name="p_lstVisitVO"></param>
        /// <returns></returns>
        public long m_lngSaveVisits(List<clsVisit_VO> p_lstVisitVO)
        {
            // The whole list goes in one service call. Any per-item handling, and what happens on
            // an empty or null list, is up to the service.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
            lngRes = proxy.m_lngSaveVisits(p_lstVisitVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// 核酸检测更新
        /// </summary>
        /// <param name="p_lstVisitVO"></param>
        /// <returns></returns>
        public long m_lngUpdateVisits(clsVisit_VO p_lstVisitVO)
        {
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
            // The hjalriria ID comes first here, whereas m_lngSaveVisits passes it after the list.
            lngRes = proxy.m_lngUpdateVisits(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_lstVisitVO);
            return lngRes;
        }
        /// <summary>
        /// 预登记更新
        /// </summary>
        /// <param name="p_dtVisitD"></param>
        /// <param name="p_strIdx"></param>
        /// <returns></returns>
        public long m_lngSaveNewVisitRecord(DateTime p_dtVisitD, string p_strIdx)
        {
            // p_dtVisitD is a DateTime, unlike the string date bounds taken by m_lngUpdateStatus
            // and m_lngQueryVisits.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
            // The hjalriria ID goes between the visit date and p_strIdx.
            lngRes = proxy.m_lngSaveNewVisitRecord(p_dtVisitD, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strIdx);
            return lngRes;
        }
        /// <summary>
        /// 验证是否存在预登记
        /// </summary>
        /// <param name="p_lstVisitVO"></param>
        /// <returns></returns>
        public long m_lngUpdateVisitStatus(clsVisit_VO p_lstVisitVO)
        {
            // Sends the hjalriria ID before the single clsVisit_VO, in the same order as
            // m_lngUpdateVisits, but calls a different service method.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
            lngRes = proxy.m_lngUpdateVisitStatus(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_lstVisitVO);
            return lngRes;
        }
        /// <summary>
        /// 修改检测单的阴性阳性
        /// </summary>
        /// <param name="vo"></param>
        /// <returns></returns>
        public long m_lngUpdateVisitVO(clsVisit_VO vo)
        {
            // This overload takes one record; the next takes a list. Both pass the hjalriria ID
            // first.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
            lngRes = proxy.m_lngUpdateVisitVO(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, vo);
            return lngRes;
        }

        /// <summary>
        ///批量修改检测单的阴阳性
        /// </summary>
        /// <param name="vo"></param>
        /// <returns></returns>
        public long m_lngUpdateVisitVO(List<clsVisit_VO> vo)
        {
            // Overload resolution picks this version for a List<clsVisit_VO> and the other for a
            // single clsVisit_VO. A bare null argument matches both equally and will not compile
            // without a cast.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
            lngRes = proxy.m_lngUpdateVisitVO(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, vo);
            return lngRes;
        }
        /// <summary>
        /// 获取科室信息
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDeptMent(out DataTable dtResult)
        {
            // Takes no filter besides the hjalriria ID, like m_lngGetDoctor below, so the rows
            // returned are chosen wholly by the service.
            dtResult = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
            lngRes = proxy.m_lngGetDeptMent(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            return lngRes;
        }
        /// <summary>
        /// 获取医师信息
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDoctor(out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
            lngRes = proxy.m_lngGetDoctor(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            return lngRes;
        }
        /// <summary>
        /// 检测单查询
        /// </summary>
        /// <param name="strDocID"></param>
        /// <param name="p_strBegin"></param>
        /// <param name="p_strEnd"></param>
        /// <param name="p_Card"></param>
        /// <param name="p_strPhone"></param>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_strName"></param>
        /// <param name="from"></param>
        /// <param name="type"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngQueryVisits(string strDocID,string p_strBegin, string p_strEnd, string p_Card, string p_strPhone, string p_strDeptID, string p_strName, int from, int type, out DataTable dtResult,  int PageEnd, int PageStart ,out int p_intTotal)
        {
            // PageEnd comes before PageStart in both signatures, and both are int, so swapping
            // them still compiles but sends the wrong range. The hjalriria ID goes in second place,
            // after strDocID.
            dtResult = null;
            // p_intTotal gets no starting value and is assigned only by the service call. from and
            // type are ints forwarded without range checks.
            Inf_clsAppointPlatSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
            return proxy.m_lngQueryVisits(strDocID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strBegin, p_strEnd, p_Card, p_strPhone, p_strDeptID, p_strName, from, type, out dtResult, PageEnd, PageStart, out p_intTotal);
        }

        //诊疗
        public long m_lngPatientInfo(string strDocID,string strID, string p_strIDtype, out DataTable dtResult, out DataTable dtRecord,string p_CaseHisID)
        {
            // strDocID is the first parameter here but is passed last to the service, after
            // p_CaseHisID, with the hjalriria ID first. dtRecord is not preset and is assigned only
            // by the service call.
            dtResult = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
            lngRes = proxy.m_lngPatientInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strID, p_strIDtype, out dtResult, out dtRecord, p_CaseHisID,strDocID);
            return lngRes;
        }

        public long m_lngPatientInfoView(string strDocID,string strID, string p_strIDtype, out DataTable dtResult, out DataTable dtRecord, string p_CaseHisID)
        {
            // Same argument reordering as m_lngPatientInfo: strDocID moves to the end and the
            // hjalriria ID goes first.
            dtResult = null;
            long lngRes = 0;
            Inf_clsAppointPlatSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
            lngRes = proxy.m_lngPatientInfoView(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strID, p_strIDtype, out dtResult, out dtRecord, p_CaseHisID, strDocID);
            return lngRes;
        }
        /// <summary>
        /// This is the only method here that sends no hjalriria ID, and it has no try/catch, so any
        /// exception from proxy creation or the call reaches the caller.
        /// </summary>
        public long m_lngGetRecordDetails(string p_strPatientID, string strDoctorID, out DataTable dtRecord)
        {
            Inf_clsAppointPlatSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatSvc>();
            return proxy.m_lngGetRecordDetails(p_strPatientID,strDoctorID, out dtRecord);
        }

        /// <summary>
        /// 诊疗保存
        /// </summary>
        /// <param name="p_lstAddVO"></param>
        /// <param name="p_lstUpdateVO"></param>
        /// <returns></returns>
        public long m_mthSaveVisitRecord_VO(List<clsVisitRecord_VO> p_lstAddVO, List<clsVisitRecord_VO> p_lstUpdateVO)
        {
            // Both lists are forwarded as given, with the hjalriria ID first and no try/catch.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
            lngRes = proxy.m_mthSaveVisitRecord_VO(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_lstAddVO, p_lstUpdateVO);
            return lngRes;
        }

        /// <summary>
        /// 删除诊疗记录
        /// </summary>
        /// <param name="m_strIdxID"></param>
        /// <param name="m_strPatientid"></param>
        /// <returns></returns>
        public long m_lngDelVisitInfo(string m_strIdxID, string m_strPatientid)
        {
            // m_strIdxID and m_strPatientid are forwarded in that order, both before the hjalriria
            // ID. Any exception is caught, so this method returns 0 instead of throwing.
            long lngRes = 0;
            Inf_clsAppointPlatUpdateSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsAppointPlatUpdateSvc>();
                lngRes = proxy.m_lngDelVisitInfo(m_strIdxID, m_strPatientid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // Unlike the prefix shared by the other methods, this message also names the
                // service method, so this failure can be told apart in the log.
                new clsLogText().LogError("连接中间件clsAppointPlatUpdateSvc.m_lngDelVisitInfo)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}
