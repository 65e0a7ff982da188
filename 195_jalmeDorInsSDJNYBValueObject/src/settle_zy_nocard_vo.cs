namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// Discharge settlement request without a card. It lacks only p_kh compared with settle_zy_vo,
    /// and both send infno "settle_zy", so the server can tell them apart only by whether p_kh is
    /// present. No attribute renames these properties, so with Newtonsoft.Json each property name
    /// is the key sent; renaming a property changes the request.
    /// </summary>
    public class settle_zy_nocard_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 病人唯一编号/住院号
        /// </summary>
        public string p_blh { get; set; }

        /// <summary>
        /// 出院诊断疾病编码
        /// </summary>
        public string p_cyzd { get; set; }

        /// <summary>
        /// 出院时间
        /// </summary>
        public string p_cyrq { get; set; }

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
        /// 设备编码
        /// </summary>
        public string p_sbm { get; set; }

        public string p_sybfz { get; set; }

        /// <summary>
        /// 计划生育服务类别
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
        /// Defaults to the same value as settle_zy_vo. It is settable, so a caller can overwrite it
        /// before sending.
        /// </summary>
        public string infno { get; set; } = "settle_zy";
    }
}
