using System;

namespace com.obsania.jalmeDor.ValueObject
{
  /// <summary>
    /// 配血结果单详细信息集合VO
  /// </summary>
    [Serializable()]
    public class clsBloodMatchReportInfoVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 配血结果单主表信息
        /// </summary>
        public clsBloodMatchReportVO m_objBseInfo;
        /// <summary>
        /// 配血结果单明细表信息
        /// </summary>
        public clsBloodMatchReportDetailVO[] m_objDetailArr;
    }
}
