using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 报告组VO
    /// </summary>
    [Serializable]
    public class clsReportGroup_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        ///报告组编码
        /// </summary>
        public string strReportGroupID;
        /// <summary>
        /// 报告组名称
        /// </summary>
        public string strReportGroupName;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string strPYCode;
        /// <summary>
        /// 报告单标题
        /// </summary>
        public string strPrintTitle;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string strWBCode;
        /// <summary>
        /// 助记码1
        /// </summary>
        public string strAssistCode01;
        /// <summary>
        /// 助记码2
        /// </summary>
        public string strAssistCode02;
        /// <summary>
        /// 报告单类型
        /// </summary>
        public string strPrintCategoryID;
        ///<summary>
        ///样本组成员
        ///</summary>
        public clsSampleGroup_VO[] objSampleGroupVO;

        /// <summary>
        /// Lists that show items through ToString display the report group name.
        /// </summary>
        public override string ToString()
        {
            // A null group name gives null here, not "".
            return this.strReportGroupName;
        }
    }
}
