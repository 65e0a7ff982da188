/*
 * Report layout records: which exam item fills which named control, and the report definitions
 * themselves.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 报告项定义-项目对应表信息实体类[clsPEDefReportItem_VO]
    /// <summary>
    /// 报告项定义-项目对应表信息实体
    /// </summary>
    [Serializable]
    public class clsPEDefReportItem_VO : clsJALMEDOR_BaseVO
    {
        public string m_strItemid = "";
        public string m_strControlName = "";
        public string m_strNote = "";
        public int m_intReporttype = 0;
        public int m_intStatus = 0;
        //关联查询
        public string m_strItemcode = "";
        public string m_strItemName = "";
        /// <summary>
        /// Matches clsPEReport_VO.m_strReportID.
        /// </summary>
        public string m_strReportID = "";
    }
    #endregion

    #region 报告格式信息实体类[clsPEReport_VO]
    /// <summary>
    /// 报告格式信息实体
    /// </summary>
    [Serializable]
    public class clsPEReport_VO : clsJALMEDOR_BaseVO
    {
        public string m_strReportID = "";
        public string m_strReportName = "";
        public string m_strReportObj = "";
        /// <summary>
        /// Starts at 1, while clsPEDefReportItem_VO.m_intStatus starts at 0.
        /// </summary>
        public int m_intStatus = 1;
    }
    #endregion
}
