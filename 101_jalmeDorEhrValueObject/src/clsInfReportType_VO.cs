using System;

using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 传染病报告类型VO
    /// </summary>
    [System.Serializable]
    public class clsInfReportType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 报告类型名称
        /// </summary>
        public string m_strReportTypeName;
        /// <summary>
        /// 报告类型
        /// </summary>
        public ReportType m_emuReportType;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="p_strReportTypeName">报告类型名称</param>
        /// <param name="p_emuReportType">报告类型</param>
        public clsInfReportType_VO(string p_strReportTypeName, ReportType p_emuReportType)
        {
            // This is the only constructor, so the type has no parameterless one and every
            // instance gets its name and type here. A null name is stored as given.
            m_strReportTypeName = p_strReportTypeName;
            m_emuReportType = p_emuReportType;
        }
    }
}
