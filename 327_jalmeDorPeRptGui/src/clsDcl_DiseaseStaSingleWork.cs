/*
 * Wraps four reads from the Inf_clsPeTransSupported_Svc middleware service as local calls, each
 * returning a long status and handing back a DataTable through an out parameter. Each method
 * creates a fresh proxy through clsServiceProxyFactory, forwards its arguments plus the current
 * hjalriria ID from clsGlobalValueTool, and clears the proxy reference in finally. The class keeps
 * no state between calls, so the lookups can run in any order. Failures are logged and reported as
 * -1 instead of being thrown.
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
    /// Declares no fields, and its constructor does nothing, so a new instance can serve any of the
    /// lookups right away.
    /// </summary>
    public class clsDcl_DiseaseStaSingleWork : clsDomainController_Base
    {
        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDcl_DiseaseStaSingleWork()
        {

        }

        /// <summary>
        /// 取得团体单位名称信息
        /// </summary>
        /// <returns></returns>
        public long m_lngGetEnterpriseList(out DataTable p_dtResult)
        {
            // -1 is the failure status. It stays as is when creating the proxy or making the
            // service call throws; otherwise the service's own return value replaces it.
            long returnValue = -1;
            // Cleared up front so the out table is definitely assigned, and is null when the proxy
            // cannot be created.
            p_dtResult = null;
            Inf_clsPeTransSupported_Svc clsGetPatientReport_SvcBN = null;
            try
            {
                // A new proxy is created on every call, and none is cached in the class.
                clsGetPatientReport_SvcBN = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();

                // Calls m_lngGetEnterpriseList2, not m_lngGetEnterpriseList, and passes the
                // current hjalriria's ID.
                returnValue = clsGetPatientReport_SvcBN.m_lngGetEnterpriseList2(out p_dtResult
                                                                            , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                // Only the exception message goes to the text log, and the exception is not
                // rethrown, so callers must check the return value for -1.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objE.Message);
            }
            finally
            {
                if (clsGetPatientReport_SvcBN != null)
                {
                    // Only the local reference is cleared here; no Dispose or close call is made
                    // on the proxy.
                    clsGetPatientReport_SvcBN = null;
                }
            }

            return returnValue;
        }





        /// <summary>
        /// 获取人员工种信息
        /// </summary>
        /// <param name="m_dtWork">工种信息</param>
        public long m_lngGetWorktypeTable(out DataTable m_dtWork)
        {
            long returnValue = -1;
            m_dtWork = null;
            Inf_clsPeTransSupported_Svc clsGetPatientReport_SvcBN = null;
            try
            {
                clsGetPatientReport_SvcBN = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();

                // The job-type list is limited only by the current hjalriria ID; no other filter
                // is sent.
                returnValue = clsGetPatientReport_SvcBN.m_lngGetWorktypeTable(out m_dtWork
                                                                            , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objE.Message);
            }
            finally
            {
                if (clsGetPatientReport_SvcBN != null)
                {

                    clsGetPatientReport_SvcBN = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 获取企业人数信息
        /// </summary>
        /// <param name="strEntCode">企业编号</param>
        /// <param name="strRegBegDate">开始日期</param>
        /// <param name="strRegEndDate">结束日期</param>
        /// <param name="m_dtResult"></param>
        public long m_lngGetEntPyexamCount(string strEntCode, string strRegBegDate, string strRegEndDate, out DataTable m_dtResult)
        {

            long returnValue = -1;
            m_dtResult = null;
            Inf_clsPeTransSupported_Svc clsGetPatientReport_SvcBN = null;
            try
            {
                clsGetPatientReport_SvcBN = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();

                // The date bounds are strings passed on without parsing or checking here, so their
                // format, and any empty or reversed range, are left to the service.
                returnValue = clsGetPatientReport_SvcBN.m_lngGetEntPyexamCount(strEntCode, strRegBegDate, strRegEndDate, out m_dtResult
                                                                            , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objE.Message);
            }
            finally
            {
                if (clsGetPatientReport_SvcBN != null)
                {
                    clsGetPatientReport_SvcBN = null;
                }
            }

            return returnValue;

        }

        /// <summary>
        /// 获取项目
        /// </summary>
        /// <param name="p_strEntCode">企业编号</param>
        /// <param name="p_strWtCode">工种编号</param>
        /// <param name="p_strRegBegDate">开始日期</param>
        /// <param name="p_strRegEndDate">结束日期</param>
        /// <returns></returns>

        public long m_lngGetWorktypeDeaTable(string p_strEntCode, string p_strWtCode, string p_strRegBegDate, string p_strRegEndDate, out DataTable dtbResult)
        {

            long returnValue = -1;
            dtbResult = null;
            Inf_clsPeTransSupported_Svc clsGetPatientReport_SvcBN = null;
            try
            {
                clsGetPatientReport_SvcBN = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();

                // Findings are filtered by company, job type and registration date range together.
                // All four strings are forwarded unchanged along with the hjalriria ID.
                returnValue = clsGetPatientReport_SvcBN.m_lngGetWorktypeDeaTable(p_strEntCode, p_strWtCode, p_strRegBegDate, p_strRegEndDate, out dtbResult
                                                                            , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + objE.Message);
            }
            finally
            {
                if (clsGetPatientReport_SvcBN != null)
                {
                    clsGetPatientReport_SvcBN = null;
                }
            }
            // A caller gets -1 and a null dtbResult when the proxy could not be created.
            return returnValue;
        }
        #endregion
    }
}
