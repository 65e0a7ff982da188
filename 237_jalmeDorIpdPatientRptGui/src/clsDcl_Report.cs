/*
 * Forwards patient report queries from the GUI to remote report services and hands the results
 * back as DataTables. Each public method builds a fresh service proxy through
 * clsServiceProxyFactory. It then calls the service method of the same name with the inherited
 * objPrincipal, the caller's filters and the hjalriria ID read from the global settings at call
 * time, and passes back the service's return code and out table. Any exception is logged and
 * swallowed, so the caller gets a return value of 0 instead of an exception. The class keeps no
 * fields of its own, so its methods can be called in any order.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    /// <summary>
    /// 表述病人注册报表，分页报表相关信息的Gui域控制器
    /// </summary>
    public class clsDcl_Report : clsDomainController_Base
    {
        #region 病人注册查询
        /// <summary>
        /// 病人注册查询
        /// </summary>
        /// <param name="p_dtFromTime">起始时间</param>
        /// <param name="p_dtToTime">截至时间</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>执行CODE</returns>
        public long m_lngBabyRegisterReport(DateTime p_dtFromTime, DateTime p_dtToTime, out DataTable p_dtbResult)
        {
            // The out table starts as null here, unlike the later queries that start with an empty
            // DataTable. If the factory or the call throws before the service assigns the table,
            // the caller receives null.
            p_dtbResult = null;
            // This stays 0 when an exception is caught, so callers cannot tell a caught failure
            // apart from a service that itself returned 0.
            long longReturn = 0;
            WcfInterface.Inf_clsReportSvc o_Dcl_Svc = null;

            try
            {
                // A new proxy is created on every call, and none is reused between calls or
                // between the methods of this class.
                o_Dcl_Svc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsReportSvc>();
                // The current hjalriria's ID is always sent as the last argument, so results are
                // limited to the hjalriria held in the global settings at call time.
                longReturn = o_Dcl_Svc.m_lngBabyRegisterReport(this.objPrincipal, p_dtFromTime, p_dtToTime
                    , out p_dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                // The exception message is appended to a fixed text and written to the error log.
                // The exception is not rethrown, so control falls through to the finally block and
                // the return.
                clsLogText o_err = new clsLogText();
                o_err.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // Only the local reference is cleared; this block makes no call on the proxy
                // itself.
                if (o_Dcl_Svc != null)
                {
                    o_Dcl_Svc = null;
                }
            }
            // Returns the service's code, or 0 if anything in the try block threw.
            return longReturn;
        }
        #endregion

        #region 科室查询
        /// <summary>
        /// 科室查询
        /// </summary>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>执行CODE</returns>
        public long m_lngGetDept(out DataTable p_dtbResult)
        {
            // As in m_lngBabyRegisterReport, the out table is null until the service assigns it.
            p_dtbResult = null;
            long longReturn = 0;
            WcfInterface.Inf_clsReportSvc o_Dcl_Svc = null;

            try
            {
                // Uses the same interface type as the register query, again with a new proxy for
                // each call.
                o_Dcl_Svc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsReportSvc>();
                // The hjalriria ID is the only filter sent; there is no date or department
                // argument.
                longReturn = o_Dcl_Svc.m_lngGetDept(this.objPrincipal
                    , out p_dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText o_err = new clsLogText();
                o_err.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (o_Dcl_Svc != null)
                {
                    o_Dcl_Svc = null;
                }
            }
            return longReturn;
        }
        #endregion      
        
        #region 出院登记查询
        /// <summary>
        /// 出院登记查询
        /// </summary>
        /// <param name="p_dtmStartTime">开始时间</param>
        /// <param name="p_dtmEndTime">结束时间</param>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_dtbResult">结果</param>
        /// <returns>执行CODE</returns>
        public long m_lngRptAllOutHjalririaRegByDate(DateTime p_dtmStartTime, DateTime p_dtmEndTime, string p_strDeptID, int intType, out DataTable p_dtbResult)
        {
            long longReturn = 0;

            // Starts as an empty table and keeps that value if the proxy cannot be created, so
            // callers then see zero rows rather than null.
            p_dtbResult = new DataTable();

            WcfInterface.Inf_clsReportSvc o_Dcl_Svc = null;

            try
            {
                o_Dcl_Svc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsReportSvc>();
                // The dates, department ID and intType go to the service unchanged. Nothing here
                // checks that the start precedes the end or that the department ID is set, and the
                // hjalriria ID is appended last.
                longReturn = o_Dcl_Svc.m_lngRptAllOutHjalririaRegByDate(this.objPrincipal, p_dtmStartTime, p_dtmEndTime, p_strDeptID, intType, out p_dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText o_err = new clsLogText();
                o_err.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (o_Dcl_Svc != null)
                {
                    o_Dcl_Svc = null;
                }
            }

            // Returns 0 after a caught exception, otherwise the service's code.
            return longReturn;
        }
        #endregion

        #region 出院登记查询
        /// <summary>
        /// 出院登记查询
        /// </summary>
        /// <param name="p_dtmStartTime">开始时间</param>
        /// <param name="p_dtmEndTime">结束时间</param>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_dtbResult">结果</param>
        /// <returns>执行CODE</returns>
        public long m_lngRptAllOutHjalririaRegByDate_Obdatix(DateTime p_dtmStartTime, DateTime p_dtmEndTime, string p_strDeptID, int intType, out DataTable p_dtbResult)
        {
            long longReturn = 0;

            // Starts with the same empty table as the method above, with the same outcome when the
            // proxy cannot be created.
            p_dtbResult = new DataTable();

            WcfInterface.Inf_clsReportSvc o_Dcl_Svc = null;

            try
            {
                o_Dcl_Svc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsReportSvc>();
                // Takes exactly the same arguments as m_lngRptAllOutHjalririaRegByDate; only the
                // service method called differs.
                longReturn = o_Dcl_Svc.m_lngRptAllOutHjalririaRegByDate_Obdatix(this.objPrincipal, p_dtmStartTime, p_dtmEndTime, p_strDeptID, intType, out p_dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText o_err = new clsLogText();
                o_err.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (o_Dcl_Svc != null)
                {
                    o_Dcl_Svc = null;
                }
            }

            return longReturn;
        }
        #endregion
        
        #region 出院查询
        /// <summary>
        /// 出院查询
        /// </summary>
        /// <param name="p_strInPatientId">病人ID</param>
        /// <param name="p_intPstatus">病人状态</param>
        /// <param name="p_dtmStarDate">开始日期</param>
        /// <param name="p_dtmEndDate">结束日期</param>
        /// <param name="p_strDeptId">病人科室id</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>执行CODE</returns>
        public long m_lngGetOutHjalririaPatientInfo(string p_strInPatientId, int p_intPstatus, DateTime p_dtmStarDate, DateTime p_dtmEndDate, string p_strDeptId, out DataTable p_dtbResult)
        {
            long longReturn = 0;

            // Starts with an empty table again, so a failure before the call leaves zero rows
            // rather than null.
            p_dtbResult = new DataTable();

            WcfInterface.Inf_clsReportSvc o_Dcl_Svc = null;

            try
            {
                o_Dcl_Svc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsReportSvc>();
                // Patient ID, status code, date range and department ID are passed through in that
                // order with no checks. How p_intPstatus values are read is left entirely to the
                // service.
                longReturn = o_Dcl_Svc.m_lngGetOutHjalririaPatientInfo(this.objPrincipal, p_strInPatientId, p_intPstatus, p_dtmStarDate, p_dtmEndDate, p_strDeptId, out p_dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText o_err = new clsLogText();
                o_err.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (o_Dcl_Svc != null)
                {
                    o_Dcl_Svc = null;
                }
            }

            return longReturn;
        }
        #endregion

        #region HIS统计-入院
        /// <summary>
        /// HIS统计-入院
        /// </summary>
        /// <param name="p_dtmStartTime">开始时间</param>
        /// <param name="p_dtmEndTime">结束时间</param>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_dtbResult">结果</param>
        /// <returns></returns>
        public long m_lngRptInHjalririaRegByDate(DateTime p_dtmStartTime, DateTime p_dtmEndTime, string p_strDeptID, out DataTable p_dtbResult)
        {
            long longReturn = 0;

            p_dtbResult = new DataTable();

            // Unlike the queries above, this method and the two after it use
            // Inf_clsHISReportZy_Supported_Svc instead of Inf_clsReportSvc.
            WcfInterface.Inf_clsHISReportZy_Supported_Svc o_Dcl_Svc = null;

            try
            {
                o_Dcl_Svc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsHISReportZy_Supported_Svc>();
                // m_enmHjalriria is sent in addition to the hjalriria ID string. Both are read from
                // the same global hjalriria object at call time.
                longReturn = o_Dcl_Svc.m_lngRptInHjalririaRegByDate(this.objPrincipal, p_dtmStartTime, p_dtmEndTime, p_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out p_dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // Failures are handled as in the other queries: logged with the exception message
                // and swallowed, with 0 returned.
                clsLogText o_err = new clsLogText();
                o_err.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISReportZy_Supported_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (o_Dcl_Svc != null)
                {
                    o_Dcl_Svc = null;
                }
            }

            return longReturn;
        }
        #endregion

        #region 住院号入院查询

        /// <summary>
        /// 住院号登记查询
        /// </summary>
        /// <param name="p_strStartID">住院号起始</param>
        /// <param name="p_strEndID">住院号截至</param>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_dtbResult">结果</param>
        /// <returns></returns>
        public long m_lngRptInHjalririaRegByInpatID(string p_strStartID, string p_strEndID, string p_strDeptID, out DataTable p_dtbResult)
        {
            long longReturn = 0;

            // Starts as an empty table, so the caller gets no rows rather than null if the proxy
            // cannot be created.
            p_dtbResult = new DataTable();

            WcfInterface.Inf_clsHISReportZy_Supported_Svc o_Dcl_Svc = null;

            try
            {
                o_Dcl_Svc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsHISReportZy_Supported_Svc>();
                // The inpatient number range is sent as two strings that this method neither
                // compares nor checks for format. It adds the global m_enmHjalriria before the out
                // table, as the date-based admission query does.
                longReturn = o_Dcl_Svc.m_lngRptInHjalririaRegByInpatID(this.objPrincipal, p_strStartID, p_strEndID, p_strDeptID
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria
                    , out p_dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText o_err = new clsLogText();
                o_err.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISReportZy_Supported_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (o_Dcl_Svc != null)
                {
                    o_Dcl_Svc = null;
                }
            }

            return longReturn;
        }
        #endregion

        #region 出院登记统计
        /// <summary>
        /// 出院登记统计（医疗保险/自费人数）
        /// </summary>
        /// <returns></returns>
        public long m_lngRptOutHjalririaRegByDate(DateTime p_dtmDate, out DataTable p_dtbResult)
        {
            long longReturn = 0;

            // Starts as an empty table until the service sets it, so a failed connection still
            // yields a non-null table.
            p_dtbResult = new DataTable();

            WcfInterface.Inf_clsHISReportZy_Supported_Svc o_Dcl_Svc = null;

            try
            {
                // A proxy is created per call here too.
                o_Dcl_Svc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsHISReportZy_Supported_Svc>();
                // Only one date is sent. Unlike the other register queries, there is no start/end
                // range, department or hjalriria enum.
                longReturn = o_Dcl_Svc.m_lngRptOutHjalririaRegByDate(this.objPrincipal, p_dtmDate, out p_dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText o_err = new clsLogText();
                o_err.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISReportZy_Supported_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (o_Dcl_Svc != null)
                {
                    o_Dcl_Svc = null;
                }
            }

            // Returns 0 after a caught exception, otherwise the code from the service.
            return longReturn;
        }
        #endregion
    }
}
