using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 功能描述：评分组明细
    /// </summary>
    [Serializable]
    public class clsGroupDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Report and group IDs match those on clsReportDetail_VO; intFlag defaults to 0.
        /// </summary>
        public string strReportID; //报告ID
        public string strGroupID;  //组ID
        public string strTypeID;   //类型ID
        public int intFlag; //全局标识
    }
}
