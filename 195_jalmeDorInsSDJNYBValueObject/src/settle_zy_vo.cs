namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// Discharge settlement request that carries the card number p_kh. Otherwise it has the same
    /// fields as settle_zy_nocard_vo. Every value, dates included, is a string, so its format is
    /// whatever the caller puts in; nothing here checks or converts it.
    /// </summary>
    public class settle_zy_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 病历号/住院号
        /// </summary>
        public string p_blh { get; set; }

        /// <summary>
        /// 出院诊断
        /// </summary>
        public string p_cyzd { get; set; }

        /// <summary>
        /// 出院日期
        /// </summary>
        public string p_cyrq { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        public string p_kh { get; set; }

        /// <summary>
        /// 治疗方式
        /// </summary>
        public string p_zlfs { get; set; }

        /// <summary>
        /// 出院方式
        /// </summary>
        public string p_cyfs { get; set; }

        /// <summary>
        /// 是否需要打印结算单
        /// </summary>
        public string p_needjsd { get; set; }

        /// <summary>
        /// 设备码
        /// </summary>
        public string p_sbm { get; set; }

        public string p_sybfz { get; set; }

        /// <summary>
        /// 计划生育政策
        /// </summary>
        public string p_jhsysslb { get; set; }

        /// <summary>
        /// 个人账户支付
        /// </summary>
        public string p_grzhzf { get; set; }

        public string p_yecssj { get; set; }

        public string p_ycq { get; set; }

        public string p_hysj { get; set; }

        /// <summary>
        /// 生育套餐
        /// </summary>
        public string p_sytc { get; set; }

        public string p_tegs { get; set; }

        /// <summary>
        /// 配偶姓名
        /// </summary>
        public string p_poxm { get; set; }

        /// <summary>
        /// 配偶身份证号
        /// </summary>
        public string p_posfzhm { get; set; }

        /// <summary>
        /// 二维码
        /// </summary>
        public string p_ewm { get; set; }

        public string p_jtgjxfbz { get; set; }

        public string p_syhbz { get; set; }

        /// <summary>
        /// Shares "settle_zy" with settle_zy_nocard_vo. Keep the two in step if either value
        /// changes.
        /// </summary>
        public string infno { get; set; } = "settle_zy";
    }
}
