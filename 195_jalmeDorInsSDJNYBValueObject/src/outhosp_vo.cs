namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// Pre-discharge request with infno "outhosp". It carries p_kh like settle_zy_vo but has
    /// p_needcyd where the settlement requests have p_needjsd. Keep the key spelling exact, because
    /// each property name is sent as its key.
    /// </summary>
    public class outhosp_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 病人唯一编号/住院号
        /// </summary>
        public string p_blh { get; set; }

        /// <summary>
        /// 治疗方式
        /// </summary>
        public string p_zlfs { get; set; }

        /// <summary>
        /// 预出院方式
        /// </summary>
        public string p_cyfs { get; set; }

        /// <summary>
        /// 预出院诊断
        /// </summary>
        public string p_cyzd { get; set; }

        /// <summary>
        /// 预出院时间
        /// </summary>
        public string p_cyrq { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        public string p_kh { get; set; }

        public string p_needcyd { get; set; }

        /// <summary>
        /// 个人账户支付
        /// </summary>
        public string p_grzhzf { get; set; }

        public string p_sybfz { get; set; }

        /// <summary>
        /// 计划生育服务类别
        /// </summary>
        public string p_jhsysslb { get; set; }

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
        /// 配偶身份证编号
        /// </summary>
        public string p_posfzhm { get; set; }

        public string p_yecssj { get; set; }

        /// <summary>
        /// 设备编码
        /// </summary>
        public string p_sbm { get; set; }

        /// <summary>
        /// 二维码
        /// </summary>
        public string p_ewm { get; set; }

        public string p_jtgjxfbz { get; set; }

        public string p_syhbz { get; set; }

        /// <summary>
        /// Default operation name for this payload. It is settable, so a caller may replace it
        /// before sending.
        /// </summary>
        public string infno { get; set; } = "outhosp";
    }
}
