namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// jsxx_ds stays null when the key is absent.
    /// </summary>
    [Serializable]
    public class query_jsxx_res : IYBApiDataResponse
    {
        /// <summary>
        /// jsxx_ds
        /// </summary>
        public List<query_jsxx_data> jsxx_ds { get; set; }
    }

    /// <summary>
    /// One settlement. jshid is the settlement ID that print_jsfp_vo sends as p_jshid. Amounts are
    /// strings and must be parsed before arithmetic.
    /// </summary>
    public class query_jsxx_data
    {
        /// <summary>
        /// 结算ID(结算唯一流水号)
        /// </summary>
        public string jshid { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        public string zje { get; set; }
        /// <summary>
        /// 医保承担费用
        /// </summary>
        public string ybfdje { get; set; }
        /// <summary>
        /// 个人账户支付
        /// </summary>
        public string grzhzf { get; set; }
        /// <summary>
        /// 现金支付
        /// </summary>
        public string xjzf { get; set; }
        /// <summary>
        /// 医疗机构减免金额
        /// </summary>
        public string yljmje { get; set; }
        /// <summary>
        /// 医疗保障费用
        /// </summary>
        public string ylbzje { get; set; }
        public string qzjbzhzf { get; set; }
        /// <summary>
        /// 病人结算日期
        /// </summary>
        public string brjsrq { get; set; }
        /// <summary>
        /// 个人编号
        /// </summary>
        public string grbh { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string xm { get; set; }
        /// <summary>
        /// 待遇类型
        /// </summary>
        public string yltclb { get; set; }
        /// <summary>
        /// 险种标志
        /// </summary>
        public string xzbz { get; set; }
        /// <summary>
        /// 结算标志
        /// </summary>
        public string jsbz { get; set; }
    }
}
