/*
 * Forwards one report query, with year and date bounds plus two integer type codes, to
 * Inf_clsHISDoctorAdviceNoTransation_Svc and returns its code and result table. A proxy is created
 * for each call, and any exception is logged and becomes a return of 0.
 */
using System;
using jalmeDor;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    /// <summary>
    /// 表述病人注册报表，分页报表相关信息的Gui域控制器
    /// </summary>
    public class clsDcl_ReportZY: clsDomainController_Base
    {
        #region 注射输液安全率
        /// <summary>
        /// All four bounds are strings, and p_intDateType and p_intDiagnoseType are plain ints.
        /// None of them is parsed or checked here before being forwarded.
        /// </summary>
        public long m_lngHemodialysisReport(string p_strBeginYear, string p_strEndYear, string p_strBeginDate, string p_strEndDate
            , int p_intDateType, int p_intDiagnoseType, out DataTable p_dtbResult)
        {
            // Null until the service assigns it, so an exception before that leaves the caller
            // holding null.
            p_dtbResult = null;
            long longReturn = 0;
            WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc o_Dcl_Svc = null;

            try
            {
                o_Dcl_Svc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();
                longReturn = o_Dcl_Svc.m_lngHemodialysisReport(this.objPrincipal, p_strBeginYear, p_strEndYear, p_strBeginDate, p_strEndDate
                    , p_intDateType, p_intDiagnoseType, out p_dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText o_err = new clsLogText();
                o_err.LogError("连接中间件(clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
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
    }
}
