/*
 * Fetches a clinical statistics table for a time range and a type string from
 * Inf_clsClinicalStatisticsSvc. The single method creates a proxy and forwards the caller's values
 * with objPrincipal and the global hjalriria ID. It then passes back the service's code and table,
 * while exceptions are logged, not rethrown, and leave the return value at 0.
 */
using System;
using jalmeDor;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject.Patient;
namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    /// <summary>
    /// 表述重症臨床統計報表，分页报表相关信息的Gui域控制器
    /// </summary>
    public class clsDcl_RptClinicalStatistics : clsDomainController_Base
    {
        #region 重症統計
        /// <summary>
        /// 重症統計
        /// </summary>
        /// <param name="p_dtmStartTime">開始時間</param>
        /// <param name="p_dtmEndTime">截至時間</param>
        /// <param name="p_strClinicalType">統計類型</param>
        /// <param name="p_dtbResult">結果集</param>
        /// <returns>執行CODE</returns>
        public long m_lngRptAllClinicalStatistics_Obdatix(DateTime p_dtmStartTime, DateTime p_dtmEndTime, string p_strClinicalType
            , out DataTable p_dtbResult)
        {
            long longReturn = 0;

            // Starts as an empty DataTable, so if the proxy cannot be created the caller still
            // gets a non-null table with no rows.
            p_dtbResult = new DataTable();

            WcfInterface.Inf_clsClinicalStatisticsSvc o_Dcl_Svc = null;

            try
            {
                o_Dcl_Svc = clsServiceProxyFactory.Create<WcfInterface.Inf_clsClinicalStatisticsSvc>();
                // p_strClinicalType is forwarded without any check, and the service decides which
                // statistic it selects. The hjalriria ID is appended as in every report query.
                longReturn = o_Dcl_Svc.m_lngRptAllClinicalStatistics_Obdatix(this.objPrincipal, p_dtmStartTime, p_dtmEndTime, p_strClinicalType
                    , out p_dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The log text names the statistics service, so failures of this report can be
                // picked out in the error log.
                clsLogText o_err = new clsLogText();
                o_err.LogError("连接中间件iCare.Ipd.Nurse.Rpt.Svc.clsClinicalStatisticsSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (o_Dcl_Svc != null)
                {
                    o_Dcl_Svc = null;
                }
            }

            // 0 after a caught exception, otherwise the code from the service.
            return longReturn;
        }
        #endregion
    }
}
