using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 样本组明细
    /// </summary>
    [Serializable]
    public class clsSampleGroupDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 样本组编码
        /// </summary>
        public string strSampleGroupID;
        /// <summary>
        /// 检验项目编码
        /// </summary>
        public string strCheckItemID;
        /// <summary>
        /// 打印顺序
        /// </summary>
        public string strPrintSeq;
    }
}
