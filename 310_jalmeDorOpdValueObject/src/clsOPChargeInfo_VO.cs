using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Receipt summary where every amount, including change, is a string that starts empty rather
    /// than 0, so amounts must be parsed before arithmetic. Only two payment modes fit.
    /// </summary>
    [Serializable]
    public class clsOPChargeInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName = "";
        /// <summary>
        /// 发票号
        /// </summary>
        public string InvoiceNo = "";
        /// <summary>
        /// 费用总额
        /// </summary>
        public string TotalSum = "";
        /// <summary>
        /// 补充类费用金额
        /// </summary>
        public string SbSum = "";
        /// <summary>
        /// 欠款总额
        /// </summary>
        public string ArrearageSum = "";
        /// <summary>
        /// 实收款
        /// </summary>
        public string AcctSum = "";
        /// <summary>
        /// 支付方式1名称
        /// </summary>
        public string PayModeName1 = "";
        /// <summary>
        /// 支付方式1实付款
        /// </summary>
        public string PayModeMoney1 = "";
        /// <summary>
        /// 支付方式2名称
        /// </summary>
        public string PayModeName2 = "";
        /// <summary>
        /// 支付方式2实付款
        /// </summary>
        public string PayModeMoney2 = "";
        /// <summary>
        /// 找零
        /// </summary>
        public string ChangeMoney = "";
    }
}
