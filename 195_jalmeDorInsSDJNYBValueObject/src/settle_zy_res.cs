namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;

    /// <summary>
    /// Result of discharge settlement. Its string resultcode hides the inherited Int32 resultcode.
    /// Code holding a settle_zy_res reads the string, while code holding an IYBApiDataResponse
    /// reads the integer, so read the code through this type. Every amount is a string, so parse it
    /// before adding or comparing. For example, "0.10" and "0.1" are equal as numbers but not as
    /// strings. A key missing from the reply leaves its property null, so check for null before
    /// parsing.
    /// </summary>
    [Serializable]
    public class settle_zy_res : IYBApiDataResponse
    {
        /// <summary>
        /// 结算返回码
        /// </summary>
        public string resultcode { get; set; }

        /// <summary>
        /// 结算ID(结算唯一流水号)
        /// </summary>
        public string jshid { get; set; }

        /// <summary>
        /// 病人负担金额
        /// </summary>
        public string brfdje { get; set; }

        /// <summary>
        /// 医保承担费用
        /// </summary>
        public string ybfdje { get; set; }

        /// <summary>
        /// 医院承担费用
        /// </summary>
        public string yyfdje { get; set; }

        /// <summary>
        /// 医疗保障费用
        /// </summary>
        public string ylbzje { get; set; }

        /// <summary>
        /// 个人账户支付
        /// </summary>
        public string grzhzf { get; set; }

        /// <summary>
        /// 发票号
        /// </summary>
        public string fph { get; set; }

        /// <summary>
        /// 病人结算日期
        /// </summary>
        public string brjsrq { get; set; }

        public string cgxjje { get; set; }

        public string cbcwf { get; set; }

        /// <summary>
        /// 本次起付线
        /// </summary>
        public string bcqfx { get; set; }

        /// <summary>
        /// 本次纳入统筹范围
        /// </summary>
        public string bcnrtcfw { get; set; }

        /// <summary>
        /// 本年已纳入统筹范围
        /// </summary>
        public string bnynrtcfw { get; set; }

        /// <summary>
        /// 其他统筹支付
        /// </summary>
        public string qttczf { get; set; }

        /// <summary>
        /// 统筹支付
        /// </summary>
        public string tczf { get; set; }

        /// <summary>
        /// 总金额
        /// </summary>
        public string zje { get; set; }

        /// <summary>
        /// 减免金额
        /// </summary>
        public string jmje { get; set; }

        /// <summary>
        /// 本年统筹支付费用
        /// </summary>
        public string bntczfje { get; set; }

        /// <summary>
        /// 本年住院次数
        /// </summary>
        public string bnzycs { get; set; }

        public string czlz { get; set; }

        public string desybx { get; set; }

        public string dezf { get; set; }

        public string gwybz { get; set; }

        /// <summary>
        /// 大病保障基金支付
        /// </summary>
        public string dbbzje { get; set; }

        public string fpryyljgjm { get; set; }

        public string pkrkbcbxje { get; set; }

        public string wjbfje { get; set; }

        /// <summary>
        /// 民政兜底支付金额
        /// </summary>
        public string mzbzje { get; set; }

        public string yfbzy { get; set; }

        public string pkryzjzje { get; set; }

        /// <summary>
        /// 补充保险支付
        /// </summary>
        public string bczf { get; set; }

        /// <summary>
        /// 帐户支付（仅门特取药）
        /// </summary>
        public string zhzf { get; set; }

        /// <summary>
        /// 帐户余额（仅门特显示）
        /// </summary>
        public string kye { get; set; }

        public string gjzhxfje { get; set; }

        public string gjzhye { get; set; }

        /// <summary>
        /// 消息提示
        /// </summary>
        public string report { get; set; }

        public string bfzf { get; set; }
    }
}
