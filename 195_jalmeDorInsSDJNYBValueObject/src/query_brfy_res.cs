namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Fee totals plus per-item rows in brfy_ds, which stays null if the key is absent. The
    /// hjalriria amount here is spelled yydfje, while the settlement results use yyfdje. Each is its
    /// own key, so keep each spelling.
    /// </summary>
    [Serializable]
    public class query_brfy_res : IYBApiDataResponse
    {
        /// <summary>
        /// brfy_ds
        /// </summary>
        public List<query_brfy_data> brfy_ds { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        public string zje { get; set; }
        /// <summary>
        /// 医保负担金额
        /// </summary>
        public string ybfdje { get; set; }
        /// <summary>
        /// 医院自付金额
        /// </summary>
        public string yydfje { get; set; }
        /// <summary>
        /// 病人负担金额
        /// </summary>
        public string brfdje { get; set; }
        /// <summary>
        /// 个人账户支付
        /// </summary>
        public string grzhzf { get; set; }
        /// <summary>
        /// 医疗机构减免金额
        /// </summary>
        public string yljmje { get; set; }
        /// <summary>
        /// 医疗救助金额
        /// </summary>
        public string ylbzje { get; set; }
        /// <summary>
        /// 病人结算日期
        /// </summary>
        public string brjsrq { get; set; }
        /// <summary>
        /// 待遇类型
        /// </summary>
        public string yltclb { get; set; }

    }

    /// <summary>
    /// One fee line. All numbers, including sxzfbl, arrive as strings, so parse them before
    /// comparing. For example, "0.035" and "0.0350" differ as text but are equal as numbers.
    /// </summary>
    public class query_brfy_data
    {
        /// <summary>
        /// 总金额
        /// </summary>
        public string zje { get; set; }
        /// <summary>
        /// 医药项目编码
        /// </summary>
        public string yyxmbm { get; set; }
        /// <summary>
        /// 医药项目名称
        /// </summary>
        public string yyxmmc { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public string dj { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string gg { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string sl { get; set; }
        /// <summary>
        /// 全额统筹
        /// </summary>
        public string qetc { get; set; }
        /// <summary>
        /// 部分统筹
        /// </summary>
        public string bftc { get; set; }
        /// <summary>
        /// 全额自付
        /// </summary>
        public string qezf { get; set; }
        /// <summary>
        /// 部分自付
        /// </summary>
        public string bfzf { get; set; }
        public string cgxjje { get; set; }
        /// <summary>
        /// 首先自付比例 如：100%为1，3.5%为0.035
        /// </summary>
        public string sxzfbl { get; set; }
        /// <summary>
        /// 首先自付金额
        /// </summary>
        public string sxzfje { get; set; }
        public string pdfssj { get; set; }
        public string fyfssj { get; set; }
    }
}
