/*
 * Sends a string date range to Inf_clsHISReportZy_Supported_Svc through
 * m_lngMZDoctorInpatientCount and returns the service's code and table. Any exception is logged
 * and swallowed, leaving 0 as the return value.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and usable only within its own
    /// assembly.
    /// </summary>
    class clsDcl_RptInpatientSearch : clsDomainController_Base
    {
        #region 门诊对入院数查询

        /// <summary>
        /// 门诊代入院数查询
        /// </summary>
        /// <param name="p_strSartDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_dtbResult">结果</param>
        /// <returns></returns>
        public long m_lngMZDoctorInpatientCount(string p_strSartDate, string p_strEndDate
            , out DataTable p_dtbResult)
        {
            // A caught exception before the service assigns this leaves it null, which callers
            // need to handle.
            p_dtbResult = null;
            long longReturn = 0;

            WcfInterface.Inf_clsHISReportZy_Supported_Svc o_Dcl_Svc = null;

            try
            {
                o_Dcl_Svc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsHISReportZy_Supported_Svc>();

                // The dates are passed as strings without parsing, so their format is whatever the
                // service accepts.
                longReturn = o_Dcl_Svc.m_lngMZDoctorInpatientCount(this.objPrincipal, p_strSartDate, p_strEndDate, out p_dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText o_err = new clsLogText();
                o_err.LogError("连接中间件clsHISReportZy_Supported_Svc )操作异常，" + ex.Message);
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
