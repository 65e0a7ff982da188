/*
 * Forwards an entity code and registration date range to a report service reached through a proxy
 * from clsServiceProxyFactory, and returns the service's status code with its DataTable through
 * the out parameter. Exceptions are logged rather than rethrown, so callers learn of failure only
 * from the return value.
 */
using System;
using System.Data;

using jalmeDor.Pub.Utility;
using Pe.Rpt.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 招聘体检报表服务
    /// </summary>
    public class clsDcl_RecruitmentExam : clsDomainController_Base
    {
        /// <summary>
        /// 构创造
        /// </summary>
        public clsDcl_RecruitmentExam()
        {
        }

        /// <summary>
        /// 返回对照信息
        /// </summary>
        /// <param name="m_dtResult">返回对照信息</param>
        /// <returns></returns>
        public long m_lngGetDatatablePetypeCount(string strEntCode, string strRegBegDate, string strRegEndDate, out DataTable m_dtResult)
        {
            // Stays -1 when proxy creation or the service call throws, because only a completed
            // call overwrites it.
            long m_lngRes = -1;
            // The out parameter must be assigned on every path, so on failure the caller gets
            // null.
            m_dtResult = null;

            global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc SAPeTransSupported = null;
            try
            {
                SAPeTransSupported = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc>();
                // The hjalriria scope comes from the global current hjalriria, not from the caller's
                // arguments.
                m_lngRes = SAPeTransSupported.m_lngGetDatatablePetypeCount(strEntCode, strRegBegDate, strRegEndDate, out m_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // The exception is swallowed here, so callers should check the returned value and
                // the table for null.
                objLog.LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + ex.Message);
            }

            finally
            {
                if (SAPeTransSupported != null)
                    SAPeTransSupported = null;
            }
            // Returns whatever code the service gave, or -1 after an exception.
            return m_lngRes;

        }
    }
}
