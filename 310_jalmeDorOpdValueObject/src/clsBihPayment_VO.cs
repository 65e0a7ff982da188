using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 计价单预交记录金额
    /// </summary>
    [Serializable]
    public class clsBihPayment_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>计价单号</summary>
        public string ChargeNo = "";
        /// <summary>交款金额</summary>
        public decimal PaySum;
        /// <summary>退款金额</summary>
        public decimal RefuSum;
        /// <summary>欠费金额</summary>
        public decimal ArrearageSum;
        /// <summary>付款方式索引</summary>
        public int PayType = -1;
        /// <summary>付款方式ID</summary>
        public string PayTypeId=string.Empty; 
        /// <summary>支付卡类型</summary>
        public int PayCardType = -1;
        /// <summary>支付卡号</summary>
        public string PayCardNo = "";

    }
}
