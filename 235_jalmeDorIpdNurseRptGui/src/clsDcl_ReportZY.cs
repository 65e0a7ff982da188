/*
 * Client-side data access for nursing reports and lend-bed records. Each public method creates a
 * WCF service proxy through clsServiceProxyFactory and calls the remote method of the same name.
 * It passes the inherited objPrincipal, the caller's arguments, and the global value
 * m_strHJALRIRIAID_CHR, then returns that method's long result. Report queries go to
 * Inf_clsHISDoctorAdviceNoTransation_Svc, and lend-bed save, modify, delete and query go to
 * Inf_clsReportSvc. Every method catches any exception, logs it with clsLogText and does not
 * rethrow, so a failed call returns 0. No state is kept between calls; each call builds and drops
 * its own proxy.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// 报表（护理）_数据部件 [clsDcl_ReportZY] 
    /// </summary>
    public class clsDcl_ReportZY : clsDomainController_Base
    {
        /// <summary>
        /// Only forwards to the base controller, which supplies objPrincipal used by every call
        /// below; this class adds no fields of its own.
        /// </summary>
        public clsDcl_ReportZY():base()
        {
        }

        /// <summary>
        /// 获取住院病人取药打印信息
        /// </summary>
        /// <param name="p_intType">1为医嘱打印,2为患者打印</param>
        /// <param name="p_strQuery">条件语句,允许为空,null</param>
        /// <param name="dtmBegin">开药起始时间</param>
        /// <param name="dtmEnd">开药截止时间</param>
        /// <param name="dtResult">返回结果</param>
        public long m_lngGetPreItem(int p_intType, string p_strQuery, DateTime dtmBegin, DateTime dtmEnd, out DataTable dtResult)
        {
            // Starts at 0 and is only replaced by a successful remote return, so 0 is what the
            // caller sees when proxy creation or the call throws.
            long re = 0;
            // Presetting an empty table keeps the out value non-null if the factory throws before
            // the remote call is reached.
            dtResult = new DataTable();
            // Declared outside the try so the finally block can reach it.
            WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_svcReportSvc = null;
            try
            {
                // A new proxy is created on every call; nothing is cached on the instance.
                m_svcReportSvc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();

                // p_intType is passed unchanged; per the summary, 1 means print by order and 2
                // means print by patient. p_strQuery may be null or empty and is not checked here.
                // The global value is always the last argument, after the out table.
                re = m_svcReportSvc.m_lngGetPreItem(this.objPrincipal, p_intType, p_strQuery, dtmBegin, dtmEnd, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so callers must treat a return of 0 as a
                // possible failure rather than expect an exception.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                // Only clears the local reference to the proxy before returning.
                if (m_svcReportSvc != null)
                {
                    m_svcReportSvc = null;
                }
            }
            return re;
        }

        /// <summary>
        /// 获取我院住院患者常见指标及数字生命信息采集情况
        /// </summary>
        public long m_lngGetRptNursingLog(DateTime dtmTmp, string DeptID, out DataTable dt)
        {
            // Same default-0 result as the other methods; stays 0 on any caught exception.
            long re = 0;
            dt = new DataTable();
            WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_svcReportSvc = null;
            try
            {
                m_svcReportSvc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();

                // Takes one date and a single department id string, unlike the range-based queries
                // below.
                re = m_svcReportSvc.m_lngGetRptNursingLog(this.objPrincipal, dtmTmp, DeptID, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_svcReportSvc != null)
                {
                    m_svcReportSvc = null;
                }
            }
            return re;
        }

        /// <summary>
        /// 行动护理内涵查询
        /// </summary>
        public long m_lngGetRptNursingLogForCP(DateTime dtmStart, DateTime dtmEnd, ArrayList DeptID, out DataTable dt,int intHaocai)
        {
            // Stays 0 if the proxy or the remote call throws.
            long re = 0;
            dt = new DataTable();
            WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_svcReportSvc = null;
            try
            {
                m_svcReportSvc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();

                // Argument order must match the remote signature: intHaocai is passed after the
                // out table and before the global value, and DeptID is an untyped ArrayList
                // forwarded as is.
                re = m_svcReportSvc.m_lngGetRptNursingLogForCP(this.objPrincipal, dtmStart, dtmEnd, DeptID, out dt, intHaocai, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_svcReportSvc != null)
                {
                    m_svcReportSvc = null;
                }
            }
            return re;
        }
        /// <summary>
        /// 护理工作量统计
        /// </summary>
        public long m_lngGetRptNusingPatientCount(DateTime dtmStart, DateTime dtmEnd, ArrayList DeptID, out DataTable dt)
        {
            // Stays 0 if the proxy or the remote call throws.
            long re = 0;
            dt = new DataTable();
            WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_svcReportSvc = null;
            try
            {
                m_svcReportSvc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();

                // This overload covers a date range across the departments in the ArrayList; the
                // overload below takes a single date and one department string. C# picks between
                // them by argument types.
                re = m_svcReportSvc.m_lngGetRptNusingPatientCount(this.objPrincipal, dtmStart, dtmEnd, DeptID, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_svcReportSvc != null)
                {
                    m_svcReportSvc = null;
                }
            }
            return re;
        }

        /// <summary>
        /// Single-day, single-department form of the workload query; it forwards to the matching
        /// remote overload with dtmTmp and DeptID.
        /// </summary>
        public long m_lngGetRptNusingPatientCount(DateTime dtmTmp, string DeptID, out DataTable dt)
        {
            // Stays 0 if the proxy or the remote call throws.
            long re = 0;
            dt = new DataTable();
            WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc m_svcReportSvc = null;
            try
            {
                m_svcReportSvc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();

                re = m_svcReportSvc.m_lngGetRptNusingPatientCount(this.objPrincipal, dtmTmp, DeptID, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_svcReportSvc != null)
                {
                    m_svcReportSvc = null;
                }
            }
            return re;
        }       
       
        /// <summary>
        /// 保存借床单信息
        /// </summary>
        public long m_lngSaveLendBedInfo(clsLendBedRecord_VO p_objLendBedInfo, out string p_strIndex)
        {
            long re = 0;
            // Starts as null and is only filled by the remote save, so a caught failure leaves the
            // caller with a null index.
            p_strIndex = null;
            // Lend-bed methods use Inf_clsReportSvc rather than the doctor-advice service used by
            // the report queries above.
            WcfInterface.Inf_clsReportSvc m_svcReportSvc = null;
            try
            {
                m_svcReportSvc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsReportSvc>();

                // Uses the inherited objPrincipal, the same member as this.objPrincipal in the
                // report methods.
                re = m_svcReportSvc.m_lngSaveLendBedInfo(objPrincipal, p_objLendBedInfo, out p_strIndex,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.Inf_clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_svcReportSvc != null)
                {
                    m_svcReportSvc = null;
                }
            }
            return re;
        }

        /// <summary>
        /// 修改借床单信息
        /// </summary>
        public long m_lngModifyLendBedInfo(clsLendBedRecord_VO p_objLendBedInfo)
        {
            // Stays 0 if the proxy or the remote call throws.
            long re = 0;
            WcfInterface.Inf_clsReportSvc m_svcReportSvc = null;
            try
            {
                m_svcReportSvc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsReportSvc>();

                // The whole record object is sent. Which record is changed is decided by the
                // remote side from the object's contents.
                re = m_svcReportSvc.m_lngModifyLendBedInfo(objPrincipal, p_objLendBedInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_svcReportSvc != null)
                {
                    m_svcReportSvc = null;
                }
            }
            return re;
        }

        /// <summary>
        /// 删除借床单信息
        /// </summary>
        public long m_lngdeleteLendBedInfo(clsLendBedRecord_VO p_objLendBedInfo)
        {
            // Stays 0 if the proxy or the remote call throws.
            long re = 0;
            WcfInterface.Inf_clsReportSvc m_svcReportSvc = null;
            try
            {
                m_svcReportSvc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsReportSvc>();

                // Deletion also takes the full record object rather than only a key.
                re = m_svcReportSvc.m_lngdeleteLendBedInfo(objPrincipal, p_objLendBedInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_svcReportSvc != null)
                {
                    m_svcReportSvc = null;
                }
            }
            return re;
        }

        /// <summary>
        /// 查询借床单信息
        /// </summary>
        public long m_lngSelectLendBedInfo(string p_strDeptID,string p_strStartDate, string p_strEndDate,
            out List<clsLendBedRecord_VO> p_lstObjLendBedArr)
        {
            // Preset to null, not an empty list, so callers must check for null when the call
            // fails.
            p_lstObjLendBedArr = null;
            long re = 0;
            WcfInterface.Inf_clsReportSvc m_svcReportSvc = null;
            try
            {
                m_svcReportSvc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsReportSvc>();

                // The date bounds are sent as strings. No parsing or format check is done here, so
                // their format must suit the remote query.
                re = m_svcReportSvc.m_lngSelectLendBedInfo(objPrincipal, p_strDeptID,p_strStartDate,p_strEndDate, out p_lstObjLendBedArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_svcReportSvc != null)
                {
                    m_svcReportSvc = null;
                }
            }
            return re;
        }
		
    }
}
