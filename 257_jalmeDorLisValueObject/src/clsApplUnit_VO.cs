using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 医嘱项目VO
    /// </summary>
    [Serializable]
    public class clsApplUnit_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单编码
        /// </summary>
        public string strApplUnitID;
        /// <summary>
        /// 申请单名称
        /// </summary>
        public string strApplUnitName;
        /// <summary>
        /// 别名
        /// </summary>
        public string strOtherName;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string strPYCode;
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
        /// 大类编码
        /// </summary>
        public string strCheckCategoryID;
        /// <summary>
        /// 禁食
        /// </summary>
        public string strIsNoFoodRequired;
        /// <summary>
        /// 体检
        /// </summary>
        public string strIsPhysicsExamRequired;
        /// <summary>
        /// 预约
        /// </summary>
        public string strIsReservationRequired;
        /// <summary>
        /// 价格
        /// </summary>
        public string strPrice;
        /// <summary>
        /// 成本
        /// </summary>
        public string strCost;
        /// <summary>
        /// 样本编码
        /// </summary>
        public string strSampleTypeID;
        /// <summary>
        /// 备注
        /// </summary>
        public string strSummary;
        /// <summary>
        /// 是否危急值
        /// </summary>
        public string strOutCheckFlag;

        /// <summary>
        /// The print order is text, so an ordinal sort puts "10" before "9". Parse it to an integer
        /// for numeric order.
        /// </summary>
        public string strPrintSort;

        /// <summary>
        /// This is separate from strSampleTypeID above, though the names differ only in letter
        /// case; nothing in this class keeps the two in step.
        /// </summary>
        public string strSampletype;
    }
}
