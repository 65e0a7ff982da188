/*
 * Runs admission report queries through middleware service proxies: reports over a date range,
 * lookups of old-system patients by name and sex or by a single id, and per-doctor patient totals.
 * Every method follows one shape. It nulls the out table, creates a proxy, calls the matching
 * service method with objPrincipal and the hjalriria id from global settings, logs any exception
 * and returns the service's long status. Nothing is cached between calls, and each method creates
 * and drops its own proxy. Rows are passed through with no column processing.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// Report queries. Each method opens a fresh proxy, passes objPrincipal and the current
    /// hjalriria id, and turns any failure into a log line instead of an exception.
    /// </summary>
    class clsDcl_Report:clsDomainController_Base
    {
        #region 统计分析

        /// <summary>
        /// 病人入院日报查询
        /// </summary>
        /// <param name="p_dtFromTime">起始时间</param>
        /// <param name="p_dtToTime">结束时间</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>成功/失败</returns>
        public long m_lngPatientInHjalririaReport(DateTime p_dtFromTime, DateTime p_dtToTime, out DataTable p_dtbResult)
        {
           
            // Assigned before the try so the out parameter is definitely set even when proxy
            // creation throws.
            p_dtbResult = null;
            // 0 here means the call never completed; otherwise this becomes whatever status the
            // report service returned.
            long lngRes = 0;
            //创建：报表统计信息查询中间件
            Inf_clsReportSvc svcreport = null;
            // Results are scoped to the hjalriria id from global settings, which is appended as the
            // last argument of every call in this class.
            try
            {
                //实例化
                svcreport = (Inf_clsReportSvc)clsServiceProxyFactory.Create<Inf_clsReportSvc>();
                //获取数据
                lngRes = svcreport.m_lngPatientInHjalririaReport(objPrincipal, p_dtFromTime, p_dtToTime, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
    
            }
            catch (Exception e)
            {
                // The exception is swallowed. The caller sees the initial 0 in lngRes and has to
                // check that value, because nothing propagates out of this method.
                clsLogText LogErr = new clsLogText();//异常处理日志
                LogErr.LogError("连接中间件clsReportSvc.m_lngPatientInHjalririaReport操作异常，" + e.Message);

            }
            finally
            {
                if (svcreport != null)
                {
                    svcreport = null;
                }
            }


            // Unlike the register detail log query, the result table is handed back untouched,
            // with no decryption or per-row work.
            return lngRes;
        }

        /// <summary>
        /// 婴儿每日入院情况查询
        /// </summary>
        /// <param name="p_dtFromTime">起始时间</param>
        /// <param name="p_dtToTime">结束时间</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>成功/失败</returns>
        public long m_lngBabyRegisterReport(DateTime p_dtFromTime, DateTime p_dtToTime, out DataTable p_dtbResult)
        {

            p_dtbResult = null;
            long lngRes = 0;
            //创建：报表统计信息查询中间件
            Inf_clsReportSvc svcreport = null;
            // Same date-range contract as the inpatient report. Both dates are forwarded
            // unchanged, so ordering and inclusiveness of the range are decided by the service.
            try
            {
                //实例化
                svcreport = (Inf_clsReportSvc)clsServiceProxyFactory.Create<Inf_clsReportSvc>();
                //获取数据
                lngRes = svcreport.m_lngBabyRegisterReport(objPrincipal, p_dtFromTime, p_dtToTime, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText LogErr = new clsLogText();//异常处理日志
                LogErr.LogError("连接中间件clsReportSvc.m_lngBabyRegisterReport操作异常，" + e.Message);

            }
            finally
            {
                if (svcreport != null)
                {
                    svcreport = null;
                }
            }


            return lngRes;
        }

        /// <summary>
        /// 查询新老系统对比
        /// </summary>
        /// <param name="p_strName">姓名</param>
        /// <param name="p_strSex">性别</param>
        /// <param name="dt">病人</param>
        /// <returns></returns>
        public long m_lngGetOLDSystemPatient(string p_strName, string p_strSex, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            //创建：报表统计信息查询中间件
            Inf_clsReportSvc serpatient = null;
            // Name and sex are passed as given, with no trimming or empty check here, so empty
            // strings reach the service unchanged.
            try
            {
                //实例化
                serpatient = (Inf_clsReportSvc)clsServiceProxyFactory.Create<Inf_clsReportSvc>();
                //获取数据
                lngRes = serpatient.m_lngGetOLDSystemPatient(objPrincipal, p_strName, p_strSex, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText LogErr = new clsLogText();//异常处理日志
                // The log line names the service method, which is the only way to tell this
                // lookup's failures apart from the by-id lookup below.
                LogErr.LogError("连接中间件clsReportSvc.m_lngGetOLDSystemPatient操作异常，" + e.Message);

            }
            finally
            {
                if (serpatient != null)
                {
                    serpatient = null;
                }
            }


            return lngRes;

        }

        /// <summary>
        /// Looks up old-system patients by p_strBlh instead of by name and sex. It follows the same
        /// contract as the other queries: dt is set to null first and the status is 0 when the call
        /// fails.
        /// </summary>
        public long m_lngGetOLDSystemPatientByID(string p_strBlh, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            //创建：报表统计信息查询中间件
            Inf_clsReportSvc serpatient = null;
            try
            {
                //实例化
                serpatient = (Inf_clsReportSvc)clsServiceProxyFactory.Create<Inf_clsReportSvc>();
                //获取数据
                lngRes = serpatient.m_lngGetOLDSystemPatientByID(objPrincipal, p_strBlh, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText LogErr = new clsLogText();//异常处理日志
                LogErr.LogError("连接中间件clsReportSvc.m_lngGetOLDSystemPatientByID操作异常，" + e.Message);

            }
            finally
            {
                if (serpatient != null)
                {
                    serpatient = null;
                }
            }


            return lngRes;
        }

        #endregion 统计分析
        #region 医生工作量统计

        /// <summary>
        /// Doctor workload comes from Inf_clsHISBeInHjalririaNoTransation_Svc rather than the report
        /// service, though the flow is the same.
        /// </summary>
        public long m_lngGetDoctorPatientSuminfo(DateTime p_StartDate, DateTime p_EndDate, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            //创建：报表统计信息查询中间件
            Inf_clsHISBeInHjalririaNoTransation_Svc serviceHISBeInHjalririaTrans = null;
            // The proxy is typed to the HIS no-transaction interface, so this query's status and
            // table come from that service even though the arguments follow the report pattern.
            try
            {
                //实例化
                serviceHISBeInHjalririaTrans = (Inf_clsHISBeInHjalririaNoTransation_Svc)clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                //获取数据
                lngRes = serviceHISBeInHjalririaTrans.m_lngGetDoctorPatientSum(objPrincipal, p_StartDate, p_EndDate, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText LogErr = new clsLogText();//异常处理日志
                // The message names the HIS service interface and method, which keeps these
                // failures distinguishable from report-service failures in the same log.
                LogErr.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetDoctorPatientSum操作异常，" + e.Message);

            }
            finally
            {
                if (serviceHISBeInHjalririaTrans != null)
                {
                    serviceHISBeInHjalririaTrans = null;
                }
            }


            // The service's status is returned unchanged, and dtResult is not checked for rows, so
            // an empty table with a non-zero status reaches the caller as is.
            return lngRes;
        }

        #endregion 
    }
}
