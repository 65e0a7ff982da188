using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 病人检验结果集
    /// </summary>
    [Serializable]
    public class clsLISPatientCheckResultInfoVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// clsLisApplMainVO
        /// </summary>
        public clsLisApplMainVO m_objApp;
        /// <summary>
        /// clsT_OPR_LIS_APP_REPORT_VO
        /// </summary>
        public clsT_OPR_LIS_APP_REPORT_VO m_objAppReport;
        /// <summary>
        /// clsCheckResult_VO []
        /// </summary>
        public clsCheckResult_VO [] m_objResults;
    }
}
