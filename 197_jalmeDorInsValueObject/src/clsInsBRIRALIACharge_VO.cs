using System;


namespace jalmeDor.Ins.ValueObject
{

    /// <summary>
    /// Does not derive from clsJALMEDOR_BaseVO but is still serializable. Every amount is a string
    /// that starts empty.
    /// </summary>
    [Serializable()]
    public class clsInsBRIRALIACharge_VO
    {
        public string straaz216 = string.Empty;        //  医保交易号 
        public string straka030 = string.Empty;        //  个人账户支付金额 
        public string stryka054 = string.Empty;        //  总费用 
        public string stryka326 = string.Empty;        //  部分自付金额   （ykk 071）
        public string stryka316 = string.Empty;        //  个人按比例支付金额（医院支付金额）  
        public string strykb037 = string.Empty;        //  大额附加支付金额  （个人支付） 
        public string strakc264 = string.Empty;        //  医保统筹支付金额
        public string strakc228 = string.Empty;        //  公务员补助支付金额                (大额保险支付(个人年度起付线补助)
        public string strakb081 = string.Empty;        //  对应自付类型     无
        /// <summary>
        /// Holds JSON text. An empty string must be handled before deserialising it.
        /// </summary>
        public string strake034 = string.Empty;        //  个人负担明细(JSON格式)
        public string strgrxjzf = string.Empty;        //  个人现金支付
        public string straaz217 = string.Empty;        //  医保结算号
        public string strykb065 = string.Empty;        //  医保类别                                       
        public string straka130 = string.Empty;        //  是否发放医保卡     0是1否                      
    }

}
