using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    ///报告组明细
    /// </summary>
    [Serializable]
    public class clsReportGroupDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 样本组编码
        /// </summary>
        public string strSampleGroupID;
        /// <summary>
        /// 报告组编码
        /// </summary>
        public string strReportGroupID;
        /// <summary>
        /// 打印顺序
        /// </summary>
        public string strPrintSeq;
    }
}
