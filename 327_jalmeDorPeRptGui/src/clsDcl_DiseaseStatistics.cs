/*
 * Provides client methods for the disease-statistics report screens. Each method gets a proxy from
 * clsServiceProxyFactory to either the report service or the transfer-support service, forwards
 * its arguments plus the global hjalriria ID, and hands back the service's return code along with
 * the table it filled. The methods share no state and can be called in any order. The first three
 * let exceptions from proxy creation or from the call reach the caller, while the last two catch
 * them, log the message and return 0.
 */
using System;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Data;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// Client-side wrapper over the report services. Every call creates a new proxy and passes the
    /// current hjalriria ID as the last argument, which scopes each query to that hjalriria.
    /// </summary>
    public class clsDcl_DiseaseStatistics : clsDomainController_Base
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDcl_DiseaseStatistics()
        { }

        #region 疾病统计

        /// <summary>
        /// 获取疾病统计数据集
        /// </summary>
        /// <param name="p_strEncode"></param>
        /// <param name="p_strRegBegDate"></param>
        /// <param name="p_strRegEndDate"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDiseaseStatistics(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate,
                                             out DataTable p_dtResult)
        {
            // Starts at -1, but the service result always replaces it once the call returns; if an
            // exception is thrown, nothing is returned.
            long lngRes = -1;
            // Set to null up front; the service call then replaces it through its own out
            // parameter.
            p_dtResult = null;

            global::Pe.Rpt.Svc.Inf_clsReportSvc m_objServer =
                    clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
            // The two date strings are passed through as given; they are not parsed or checked
            // here.
            lngRes = m_objServer.m_lngGetDiseaseStatistics(p_strEncode, p_strRegBegDate, p_strRegEndDate,
                                             out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objServer = null;
            return lngRes;
        }

        /// <summary>
        /// 获取体检企业体检人数
        /// </summary>
        /// <param name="p_strEntCode"></param>
        /// <param name="p_strRegBegDate"></param>
        /// <param name="p_strRegEndDate"></param>
        /// <param name="m_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetPyExamEntCount(string p_strEntCode, string p_strRegBegDate, string p_strRegEndDate,
                                             out DataTable m_dtResult)
        {
            // Unlike the other methods, this one does not set the out table beforehand; the
            // service's out parameter assigns it.
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsReportSvc m_objServer =
                    clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
            lngRes = m_objServer.m_lngGetPyExamEntCount(p_strEntCode, p_strRegBegDate, p_strRegEndDate,
                                             out m_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objServer = null;
            return lngRes;
        }

        /// <summary>
        /// 获取企业体检信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetEnterpriseList(out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;

            global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc m_objServer =
                    clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc>();
            // Calls the service operation m_lngGetEnterpriseList2, which differs from this
            // method's own name.
            lngRes = m_objServer.m_lngGetEnterpriseList2(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objServer = null;
            return lngRes;
        }

        /// <summary>
        /// 获取疾病数
        /// </summary>
        /// <param name="m_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetMedicalDisease(out DataTable m_dtResult)
        {
            m_dtResult = null;
            // Stays 0 when proxy creation or the call throws, so after such a failure the caller
            // gets 0 and a null table.
            long lngRes = 0;

            global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc m_objServer = null;
            try
            {
                m_objServer =
                        clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc>();
                lngRes = m_objServer.m_lngGetMedicalDisease(out m_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception err)
            {
                // The error is only logged; the exception is not passed on to the caller.
                Pub.Utility.clsLogText m_objLog = new Pub.Utility.clsLogText();
                m_objLog.LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + err.Message);
            }
            finally
            {
                // Drops the local proxy reference on both the success path and the failure path.
                if (m_objServer != null)
                {
                    m_objServer = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取疾病统计结果集
        /// </summary>
        /// <param name="p_strEntCode"></param>
        /// <param name="p_strDisease"></param>
        /// <param name="p_strRegBegDate"></param>
        /// <param name="p_strRegEndDate"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetSingleDeaSta(string p_strEntCode, string p_strDisease, string p_strRegBegDate, string p_strRegEndDate, out DataTable dtbResult)
        {
            dtbResult = null;
            // Returns 0 on failure, like m_lngGetMedicalDisease; dtbResult stays null when proxy
            // creation throws.
            long lngRes = 0;

            global::Pe.Rpt.Svc.Inf_clsReportSvc m_objServer = null;
            try
            {
                m_objServer =
                        clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
                // Adds a disease filter to the enterprise and date-range arguments that the other
                // report queries take.
                lngRes = m_objServer.m_lngGetSingleDeaSta(p_strEntCode, p_strDisease, p_strRegBegDate, p_strRegEndDate, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception err)
            {
                Pub.Utility.clsLogText m_objLog = new Pub.Utility.clsLogText();
                // Logs only the exception message, tagged with the report service name, before 0
                // is returned.
                m_objLog.LogError("连接中间件clsReportSvc)操作异常，" + err.Message);
            }
            finally
            {
                if (m_objServer != null)
                {
                    m_objServer = null;
                }
            }
            return lngRes;
        }

        #endregion
    }
}
