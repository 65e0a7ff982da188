/*
 * Wraps the report service calls for the nurse report GUI: YB type lookup, patient selection by
 * creation date, and saving, updating, deleting and listing lend-bed records. Each method gets a
 * fresh proxy from clsServiceProxyFactory for its own interface, then forwards its arguments
 * together with objPrincipal and the global hjalriria ID. Errors are caught and logged with the
 * service name, so callers see only the result code and must check it before using any out value.
 * No state is kept between calls, and the proxy reference is dropped in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// Client-side wrapper around the report services. Each method creates a WCF proxy, passes the
    /// current principal and the logged-in hjalriria ID, and returns the service's result code. If
    /// the call throws, the error is logged and 0 is returned.
    /// </summary>
    public class clsDcl_Report : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDcl_Report()
        {
        }
        /// <summary>
        /// Loads every YB type for the current hjalriria. On failure it returns 0 and dt stays null.
        /// </summary>
        public Int64 m_lngGetALLYBType(out DataTable dt)
        {
            dt = null;
            Int64 lngRes = 0;
            // Uses the d_bih report interface, unlike the lend-bed methods below, which use the
            // report and common-query interfaces.
            jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsReport_d_bihSvc sevice = null;
            try
            {
                sevice = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsReport_d_bihSvc>();

                // lngRes stays 0 if Create or the call throws, so a 0 here covers both a caught
                // failure and any zero the service itself returns.
                lngRes = sevice.m_lngGetALLYBType(objPrincipal, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (sevice != null)
                {
                    // This only clears the local reference; the proxy is not closed or disposed in
                    // this method.
                    sevice = null;
                }
            }               
            return lngRes;
        }
        /// <summary>
        /// Passes the start, end and status strings to the doctor-advice service without parsing
        /// them, so the caller owns their format.
        /// </summary>
        public long m_lngOrderSelectPatientWithCreatDate(string p_strStart, string p_strEnd,
                        string p_strStatus, out DataTable p_dtbResutl)
        {
            long lngRes = 0;
            // Starts as an empty table rather than null, unlike the out values of the other
            // methods.
            p_dtbResutl = new DataTable();
            jalmeDor.Ipd.Nurse.Rpt.Gui .WcfInterface .Inf_clsHISDoctorAdviceNoTransation_Svc objManage = null;
            try
            {
                objManage = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc >();
                lngRes = objManage.m_lngOrderSelectPatientWithCreatDate(objPrincipal, p_strStart, p_strEnd, p_strStatus, out p_dtbResutl, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objManage != null)
                {
                    objManage = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存陪护床位记录
        /// </summary>
        /// <param name="p_objLendBedInfo">借床信息</param>
        /// <param name="p_strIndex">主键</param>
        /// <returns></returns>
        public Int64 m_lngSaveLendBedInfo(jalmeDor.Ipd.ValueObject.clsLendBedRecord_VO p_objLendBedInfo, out string p_strIndex)
        {
            // Null before the call, so a caller sees null when the save throws before the service
            // returns.
            p_strIndex = null;
            Int64 lngRes = 0;
            jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsReportSvc sevic = null;
            try
            {
                sevic = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsReportSvc>();

                // The service returns the key of the saved record through p_strIndex.
                lngRes = sevic.m_lngSaveLendBedInfo(objPrincipal, p_objLendBedInfo, out p_strIndex, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsReportSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (sevic != null)
                {
                    sevic = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 更新陪护床位记录
        /// </summary>
        /// <param name="p_objLendBedInfo">借床信息</param>
        /// <returns></returns>
        public Int64 m_lngModifyLendBedInfo(jalmeDor.Ipd.ValueObject.clsLendBedRecord_VO p_objLendBedInfo)
        {
            // Returns 0 on an exception; with no out value, the result code is the only sign of
            // success.
            Int64 lngRes = 0;
            jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsReportSvc sevic = null;
            try
            {
                sevic = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsReportSvc>();

                lngRes = sevic.m_lngModifyLendBedInfo(objPrincipal, p_objLendBedInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsReportSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (sevic != null)
                {
                    sevic = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 删除陪护床位记录
        /// </summary>
        /// <param name="p_objLendBedInfo">借床信息</param>
        /// <returns></returns>
        public Int64 m_lngdeleteLendBedInfo(jalmeDor.Ipd.ValueObject.clsLendBedRecord_VO p_objLendBedInfo)
        {
            // Passes the whole record object rather than a key, and the service decides which
            // fields identify the row.
            Int64 lngRes = 0;
            jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsReportSvc sevic = null;
            try
            {
                sevic = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface.Inf_clsReportSvc>();

                lngRes = sevic.m_lngdeleteLendBedInfo(objPrincipal, p_objLendBedInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsReportSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (sevic != null)
                {
                    sevic = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询陪护床位记录
        /// </summary>
        /// <param name="p_strDeptID">科室编码</param>
        /// <param name="p_strStartDate">开始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_lstObjLendBedArr">输出参数：查询的结果集</param>
        /// <returns></returns>
        public Int64 m_lngSelectLendBedInfo(string p_strDeptID, string p_strStartDate, string p_strEndDate, out List<jalmeDor.Ipd.ValueObject.clsLendBedRecord_VO> p_lstObjLendBedArr)
        {
            // Null before the call, and the list comes only from the service, so check lngRes
            // before iterating.
            p_lstObjLendBedArr = null;
            Int64 lngRes = 0;
            // Uses the shared common-query interface, not the report service used by save, modify
            // and delete.
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery sevic = null;
            try
            {
                sevic = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();

                // The dates are passed as strings in whatever format the caller uses, and this
                // method does not check them.
                lngRes = sevic.m_lngSelectLendBedInfo(objPrincipal, p_strDeptID, p_strStartDate, p_strEndDate, out p_lstObjLendBedArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsCommonQuery)操作异常，" + objEx.Message);
            }
            finally
            {
                if (sevic != null)
                {
                    sevic = null;
                }
            }
            return lngRes;
        }
    }

}
