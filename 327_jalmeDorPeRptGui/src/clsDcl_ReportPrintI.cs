/*
 * Fetches report data (result tables, summaries, patient rows, hearing records and photos) and
 * writes print information by forwarding each call to one of three remote service interfaces built
 * by clsServiceProxyFactory. The class keeps no state of its own. The only shared input is the
 * hjalriria ID read from clsGlobalValueTool on every call, so that global must be populated before
 * any method runs. Calls are independent and may be made in any order. Failure shows up only as
 * the returned code and as null or unchanged tables, so callers must check the result rather than
 * wait for an exception.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Text;
using Base.Gui;
using Pe.Rpt.Svc;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// Client wrapper for report printing. Each method creates a new service proxy for the call,
    /// passes the current hjalriria ID, logs any exception and returns the result code instead of
    /// rethrowing.
    /// </summary>
    public class clsDcl_ReportPrintI
    {
        /// <summary>
        /// No fields are set, so a fresh instance per call and a single shared instance behave the
        /// same.
        /// </summary>
        public clsDcl_ReportPrintI() { }

        /// <summary>
        /// 获取体检报告。
        /// </summary>
        /// <param name="p_strRegNo">登记号。</param>
        /// <returns>成功返回：１，不成功返回：－１。</returns>
        public long m_lngGetReportByRegNo(string p_strRegNo, ref DataTable dt1, ref DataTable dtsummary, ref DataTable dtPatient,string strCommName)
        {
            // Starts at -1, so an exception during the service call returns -1 to the caller.
            long lngRes = -1;
            Inf_clsPE_GetPatientReport_Svc svcPeSvc = null;
            int intPrintDept = 0;

            #region 判断是否启用申请科室
            // This read happens before the try block, so an exception thrown while reading setting
            // "1411" is not logged here and propagates to the caller. The int is passed unchanged
            // to the service as its print-department argument.
            intPrintDept = clsPePublicMethod.m_intGetSysSettingValue("1411");
            #endregion
            try
            {
                svcPeSvc = clsServiceProxyFactory.Create<Inf_clsPE_GetPatientReport_Svc>();
                // dt1, dtsummary and dtPatient are passed by ref, so the service may replace the
                // caller's tables. If the call throws, they keep whatever the caller passed in.
                lngRes = svcPeSvc.m_lngGetReportByRegNo(p_strRegNo, ref dt1, ref dtsummary, ref dtPatient, strCommName,
                     intPrintDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText lobj_Error = new clsLogText();
                // Only ex.Message is logged; the exception type and stack trace are dropped, and
                // the exception is not rethrown.
                lobj_Error.LogError("连接中间件clsPE_GetPatientReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPeSvc != null)
                {
                    // This clears only the local reference; no close or dispose call is made on
                    // the proxy here.
                    svcPeSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 从数据库中获取登记号对应的病人照片
        /// </summary>
        /// <param name="strRegNo"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetPatientPicture(string strRegNo, out DataTable dtbResult)
        {
            // Starts at 0, unlike the report lookup's -1, so when the call throws this method
            // returns 0 with dtbResult still null.
            long lngRes = 0;
            // An out parameter must be assigned on every path. Nulling it first means a thrown
            // call leaves the caller holding null rather than an unassigned value.
            dtbResult = null;
            Inf_clsPE_GetPatientReport_Svc svcPeSvc = null;
            try
            {
                svcPeSvc = clsServiceProxyFactory.Create<Inf_clsPE_GetPatientReport_Svc>();
                lngRes = svcPeSvc.m_lngGetPatientPicture(strRegNo, out dtbResult, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText lobj_Error = new clsLogText();
                lobj_Error.LogError("连接中间件clsPE_GetPatientReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPeSvc != null)
                {
                    svcPeSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取听力记录
        /// </summary>
        /// <param name="strRegno"></param>
        /// <param name="dtAudition"></param>
        /// <returns></returns>
        public long m_lngGetAudition(string strRegno, out DataTable dtAudition)
        {
            // Starts at -1, as in the report lookup, so a caught exception returns -1 and
            // dtAudition stays null.
            long lngRes = -1;
            dtAudition = null;
            Inf_clsPE_GetPatientReport_Svc svcPeSvc = null;
            try
            {
                svcPeSvc = clsServiceProxyFactory.Create<Inf_clsPE_GetPatientReport_Svc>();
                lngRes = svcPeSvc.m_lngGetAudition(strRegno, out dtAudition, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText lobj_Error = new clsLogText();
                lobj_Error.LogError("连接中间件clsPE_GetPatientReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPeSvc != null)
                {
                    svcPeSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 更新打印信息
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns> 
        public long m_lngUpdateReporter(clsPEAudition p_objVO)
        {
            // Defaults to 0, so a caught exception returns 0. Otherwise whatever the service
            // returns is passed through unchanged.
            long lngRes = 0;           
            Inf_clsPE_UpdatePrintInfo_Svc svcPeSvc = null;

            try
            {
                svcPeSvc = clsServiceProxyFactory.Create<Inf_clsPE_UpdatePrintInfo_Svc>();
                // p_objVO is forwarded as given with no checks in this wrapper, so a null object
                // reaches the service as null.
                lngRes = svcPeSvc.m_lngUpdateReporter(p_objVO, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText lobj_Error = new clsLogText();
                lobj_Error.LogError("连接中间件clsPE_UpdatePrintInfo_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPeSvc != null)
                {
                    svcPeSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取打印数据
        /// </summary>
        /// <param name="RegNo"></param>
        /// <param name="dtPatient"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns> 
        public long m_lngGetReportData(string RegNo, out DataTable dtPatient, out DataTable dtResult,string strCommName)
        {
            // Both out tables are nulled up front, so after a failed call dtPatient and dtResult
            // are null and the method returns 0.
            dtPatient = null;
            dtResult = null;
            long lngRes = 0;
            Inf_clsResultInput svcPeSvc = null;

            try
            {
                // This method and m_lngPersonalResult go through Inf_clsResultInput rather than
                // the report service, but they pass the hjalriria ID last in the same way.
                svcPeSvc = clsServiceProxyFactory.Create<Inf_clsResultInput>();
                lngRes = svcPeSvc.m_lngGetReportData(RegNo, 
                    out dtPatient, out dtResult, strCommName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText lobj_Error = new clsLogText();
                lobj_Error.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPeSvc != null)
                {
                    svcPeSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取个人总检建议
        /// </summary>
        /// <param name="RegNo"></param>
        /// <param name="dtResult"></param>
        /// <param name="dtSummary"></param>
        /// <param name="dtPatient"></param>
        /// <param name="dtAudion"></param>
        /// <param name="dtLisResult"></param>
        /// <returns></returns> 
        public long m_lngPersonalResult(string RegNo, out DataTable dtResult, out DataTable dtSummary, out DataTable dtPatient, out DataTable dtAudion, out DataTable dtLisResult)
        {
            dtResult = null;
            dtSummary = null;
            dtPatient = null;
            dtAudion = null;
            dtLisResult = null;
            // Starts at -1, so a caught exception returns -1 with all five out tables still null.
            long lngRes = -1;
            Inf_clsResultInput svcPeSvc = null;

            try
            {
                svcPeSvc = clsServiceProxyFactory.Create<Inf_clsResultInput>();
                // The five out tables share one type, so the compiler cannot catch a swap. The
                // order here must stay result, summary, patient, audition, lab result, then the
                // ID, to match the service signature.
                lngRes = svcPeSvc.m_lngPersonalResult(RegNo, out dtResult, out dtSummary, out dtPatient, out dtAudion, 
                    out dtLisResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText lobj_Error = new clsLogText();
                lobj_Error.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcPeSvc != null)
                {
                    svcPeSvc = null;
                }
            }

            return lngRes;
        }

    }
}
