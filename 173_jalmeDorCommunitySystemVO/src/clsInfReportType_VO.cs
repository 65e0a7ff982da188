/*
 * Pairs a report name with a ReportType value, both set through the only constructor.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 报表类型设置
    /// </summary>
    [Serializable()]
    public class clsInfReportType_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        //报表名称
        public string m_strReportTypeName;
        //填报周期类型
        public ReportType m_emuReportType;
        #endregion

        #region 构造函数和析构函数
        /// <summary>
        /// With no parameterless constructor, callers must supply both values; the fields stay
        /// public and can change later.
        /// </summary>
        public clsInfReportType_VO(string p_strReportTypeName, ReportType p_emuReportType)
        {
            m_strReportTypeName = p_strReportTypeName;
            m_emuReportType = p_emuReportType;
        }
        #endregion
    }
}
