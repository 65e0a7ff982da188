using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 报告单
    /// </summary>
    [Serializable]
    public class clsReports_VO : clsJALMEDOR_BaseVO
    {
		///报告Id 
		public string m_strReportID;
		///归档日期 
		public string m_strdate;
		///文件类型 
		public int m_intCatType;
		///病历组ID 
        public string m_strGroupID;
    }
}
