namespace jalmeDor.Ipd.ValueObject
{
    using System;
    using jalmeDor.Base.ValueObject;

    /// <summary>
    /// 发票（费用）分类汇总：分类ID、名称、金额。住院收费各界面（Ins.CPPJ3YB.Gui clsCtl_MainControl、Ipd.Charge.Gui）按分类统计费用时使用。
    /// </summary>
    [Serializable]
    public class clsInvoiceCat_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 分类ID
        /// </summary>
        public string CatID = string.Empty;
        /// <summary>
        /// 分类名称
        /// </summary>
        public string CatName = string.Empty;
        /// <summary>
        /// 分类金额
        /// </summary>
        public decimal CatSum;
    }
}
