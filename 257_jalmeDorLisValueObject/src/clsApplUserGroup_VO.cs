using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 报告单类型
    /// </summary>
    [Serializable]
    public class clsApplUserGroup_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 大类编码
        /// </summary>
        public string strUserGroupID;
        /// <summary>
        /// 大类名称
        /// </summary>
        public string strUserGroupName;
        /// <summary>
        /// 是否有子组
        /// </summary>
        public string strHasChildGroup;
        ///<summary>
        ///拼音码
        ///</summary>
        public string strPYCode;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string strWBCode;
        /// <summary>
        /// 助记码
        /// </summary>
        public string strAssistCode01;
        /// <summary>
        /// 助记码2
        /// </summary>
        public string strAssistCode02;
        /// <summary>
        ///组标志
        /// </summary>
        public string strGroupFlag;
        /// <summary>
        /// 操作员
        /// </summary>
        public string strOperatorID;
        /// <summary>
        ///备注
        /// </summary>
        public string strSummary;
    }
}
