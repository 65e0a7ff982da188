/*
 * Wraps the patient age-distribution query to the report service, and adds a helper that reports
 * whether an examination is confirmed. The domain class creates a service proxy, passes the
 * filters plus the global hjalriria ID, and turns any exception into a logged error with a -1
 * result. clsCtl_Pe_Utility asks clsDcl_ResultInput for the confirmation record and sets a 1/0
 * flag from its first row.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using Pe.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pe.Rpt.Gui
{
    #region DomainController

    /// <summary>
    /// 患者年龄分布报表打印
    /// </summary>
    public class clsDcl_PatientAgeDistribution:clsDomainController_Base
    {
        /// <summary>
        /// 获取患者年龄分布
        /// </summary>
        /// <param name="p_strEncode">单位编号</param>
        /// <param name="p_strRegBegDate">起始时间</param>
        /// <param name="p_strRegEndDate">截止时间</param>
        /// <param name="p_dtResult">查询结果</param>
        /// <returns>>0 成功／<0 失败</returns>
        public long m_lngGetPatientAgeDistribution(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate, out DataTable p_dtResult)
        {
            // Defaults: -1 and a null table are what the caller sees if creating the proxy or
            // calling the service throws.
            long lngRes = -1;
            p_dtResult = null;
            Inf_clsReportSvc clsSva = null;

            try
            {
                //建立连接
                clsSva = clsServiceProxyFactory.Create<Inf_clsReportSvc>();
                // The hjalriria ID from the global login data is passed along with the filter
                // values.
                lngRes = clsSva.m_lngGetPatientAgeDistribution(p_strEncode,p_strRegBegDate,p_strRegEndDate, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception err)
            {
                // The exception is logged and swallowed, so callers learn of the failure only
                // through the -1 return value.
                clsLogText clsErrorLog = new clsLogText();
                clsErrorLog.LogError("连接中间件clsReportSvc)操作异常，" + err.Message);
            }
            finally
            {
                // Clearing the local reference is the only release step taken here.
                if (clsSva != null)
                {
                    //释放
                    clsSva = null;
                }
            }

            return lngRes;
        }


    }



    #endregion


    #region clsCtl_Pe_Utility
    /// <summary>
    /// Static helper class; it keeps no state between calls.
    /// </summary>
    public class clsCtl_Pe_Utility
    {
        /// <summary>
        /// 得到确诊信息
        /// </summary>
        /// <param name="p_strNo">体检号</param>
        /// <param name="p_intConfirmFlag">确诊，返回（1确诊/0未确诊）</param>
        /// <returns>>0成功/<0失败</returns>
        public static long m_lngGetConfirmInfo(string p_strNo, out int p_intConfirmFlag)
        {
            long lngRes = -1;
            p_intConfirmFlag = 0;
            // A null or empty number returns -1 with the flag left at 0, without any query.
            if (string.IsNullOrEmpty(p_strNo))
            {
                return lngRes;
            }

            DataTable dtbResult = null;

            clsDcl_ResultInput objDomain = new clsDcl_ResultInput();
            lngRes = objDomain.m_lngGetConfirmInfo(p_strNo,out dtbResult);
            // The flag becomes 1 only when the first row's confirmstatus_int parses to exactly 1.
            // Any other value leaves it at 0, and Int32.Parse throws if the value is empty or not
            // an integer.
            if (lngRes > 0)
            {
                DataRow drResult = null;
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    drResult = dtbResult.Rows[0];
                    if (Int32.Parse(drResult["confirmstatus_int"].ToString()) == 1)
                    {
                        p_intConfirmFlag = 1;
                    }
                }
            }

            // Returns the domain call's result code, so success with no rows still gives a
            // positive result and a flag of 0.
            return lngRes;
        }
    }

    #endregion
}
