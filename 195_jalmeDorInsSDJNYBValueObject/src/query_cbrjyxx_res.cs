namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// jyxx_ds stays null when the reply has no such key.
    /// </summary>
    [Serializable]
    public class query_cbrjyxx_res : IYBApiDataResponse
    {
        /// <summary>
        /// jyxx_ds
        /// </summary>
        public List<query_cbrjyxx_data> jyxx_ds { get; set; }
    }

    /// <summary>
    /// One treatment record. It holds separate code and name pairs for the drug (yyxm), the medical
    /// item (ylxm) and family planning (jsxm). The family-planning code is spelled jsxmbh, not
    /// jsxmbm, and the key must match exactly.
    /// </summary>
    public class query_cbrjyxx_data
    {
        /// <summary>
        /// 医院编码
        /// </summary>
        public string yybm { get; set; }
        /// <summary>
        /// 医院名称
        /// </summary>
        public string yymc { get; set; }
        /// <summary>
        /// Same key as jbbm in query_mmty_baxx_data, where it is documented as the disease code.
        /// </summary>
        public string jbbm { get; set; }
        /// <summary>
        /// 待遇类型
        /// </summary>
        public string yltclb { get; set; }
        /// <summary>
        /// 医药项目编码
        /// </summary>
        public string yyxmbm { get; set; }
        /// <summary>
        /// 医药项目名称
        /// </summary>
        public string yyxmmc { get; set; }
        /// <summary>
        /// 医疗项目编码
        /// </summary>
        public string ylxmbm { get; set; }
        /// <summary>
        /// 医疗项目名称
        /// </summary>
        public string ylxmmc { get; set; }
        /// <summary>
        /// 计生项目编码
        /// </summary>
        public string jsxmbh { get; set; }
        /// <summary>
        /// 计生项目名称
        /// </summary>
        public string jsxmmc { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; }
        /// <summary>
        /// 剂型
        /// </summary>
        public string jxm { get; set; }
        /// <summary>
        /// 商品名
        /// </summary>
        public string spm { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string gg { get; set; }
        /// <summary>
        /// 病人结算日期
        /// </summary>
        public string brjsrq { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public string dj { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string sl { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        public string zje { get; set; }
        public string yyts { get; set; }
        public string ysxm { get; set; }
        public string yysm { get; set; }
        public string jsdd { get; set; }
        /// <summary>
        /// 病人结算号
        /// </summary>
        public string brjsh { get; set; }
    }
}
