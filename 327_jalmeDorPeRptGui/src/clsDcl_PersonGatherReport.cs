/*
 * Fetches a report by registration number, and doctor details, through the
 * Inf_clsPE_GetPatientReport_Svc middleware proxy. Both methods create a proxy per call and add
 * the current hjalriria ID to the caller's arguments. When an exception is caught, they log its
 * message and return -1. The report method gets its tables back through ref parameters filled by
 * the service. The doctor lookup uses an out table and skips the service when the condition is
 * empty.
 */
using System;
using System.Data;
using Pe.Rpt.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// Keeps no state; each method stands alone and can be called in any order.
    /// </summary>
    public class clsDcl_PersonGatherReport : clsDomainController_Base
    {
        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDcl_PersonGatherReport()
        {

        }

        /// <summary>
        /// 根据登记号取得报告
        /// </summary>
        /// <param name="p_strRegNo">登记号</param>
        /// <param name="dt1">检验项目内容</param>
        /// <param name="dtsummary">检验小结内容</param>
        /// <param name="dtPatient">病人基本信息</param>
        /// <param name="strCommName">
        /// 通用名称
        /// 通用名称和项目名称分开显示
        /// 请在下一步程序中区别显示
        /// </param>
        /// <returns></returns>
        public long m_lngGetReportByRegNo(string p_strRegNo, ref DataTable dt1, ref DataTable dtsummary, ref DataTable dtPatient, string strCommName)
        {
            // The system setting read just below is fetched outside the try block, so an exception
            // from it is not caught or logged here and reaches the caller.
            long returnValue = -1;
            //---体检结果报告单显示医师建议，诊疗意见
            int iPrintDoctorNote = clsPePublicMethod.m_intGetSysSettingValue("1411");
            Inf_clsPE_GetPatientReport_Svc clsSvc = null;
            try
            {
                // The setting value and the current hjalriria's ID are passed along with the
                // caller's arguments.
                clsSvc = clsServiceProxyFactory.Create<Inf_clsPE_GetPatientReport_Svc>();
                //---报告单体检结果医师建议打印
                returnValue = clsSvc.m_lngGetReportByRegNo(p_strRegNo, ref dt1, ref dtsummary, ref dtPatient, strCommName, iPrintDoctorNote, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPE_GetPatientReport_Svc)操作异常，" + objE.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }

            // dt1, dtsummary and dtPatient are ref parameters, so if the proxy cannot be created
            // they keep whatever tables the caller passed in.
            return returnValue;
        }




        /// <summary>
        /// 获取打印医生信息
        /// </summary>
        /// <param name="intType"> 0:体检接待医生  1:检查医生 )</param>
        /// <param name="p_strCondition">医生工号 （体检接待医生的工号、检查医生的医生编号）</param>
        /// <param name="objDtResult">医生信息</param>
        internal long m_mthGetProperRecord(int intType, string p_strCondition, out DataTable objDtResult)
        {
            long lngRes = -1;
            objDtResult = null;

            // A null or empty condition returns 0 with a null table and creates no proxy, so
            // callers see 0 here rather than the -1 of a caught exception.
            if (string.IsNullOrEmpty(p_strCondition))
            {
                return lngRes = 0;
            }
            Inf_clsPE_GetPatientReport_Svc clsGetPatientReport_SvcBN = null;
            try
            {
                clsGetPatientReport_SvcBN = clsServiceProxyFactory.Create<Inf_clsPE_GetPatientReport_Svc>();
                // intType is forwarded without any check, so values other than the two the doc
                // comment lists are left to the service.
                lngRes = clsGetPatientReport_SvcBN.m_mthGetProperRecord(intType, p_strCondition, out objDtResult
                                                                            , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPE_GetPatientReport_Svc)操作异常，" + objE.Message);
            }
            finally
            {
                if (clsGetPatientReport_SvcBN != null)
                {
                    clsGetPatientReport_SvcBN = null;
                }
            }

            return lngRes;

        }

        #endregion
    }
}
