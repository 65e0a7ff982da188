namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Insured-person details. resultcode and resulttext are redeclared with the base types, so a
    /// reference typed as IYBApiDataResponse reads the hidden inherited pair, not these. ydbz uses
    /// 0/1 while mzddbz uses Y/N, so one flag test cannot serve both. Every field, sex and dates
    /// included, is a string.
    /// </summary>
    [Serializable]
    public class query_basic_info_res : IYBApiDataResponse
    {
        /// <summary>
        /// 调用结果 0：成功、非0：失败
        /// </summary>
        public int resultcode { get; set; }

        /// <summary>
        /// 结果消息 调用成功时返回成功，否则返回具体的提示消息
        /// </summary>
        public string resulttext { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string xm { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string sfzhm { get; set; }

        /// <summary>
        /// 性别 1-男 2-女
        /// </summary>
        public string xb { get; set; }

        /// <summary>
        /// 个人编号
        /// </summary>
        public string grbh { get; set; }

        public string zfbz { get; set; }

        public string zfsm { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string dwmc { get; set; }

        /// <summary>
        /// 人员类别编码
        /// </summary>
        public string ylrylbcode { get; set; }

        /// <summary>
        /// 人员类别
        /// </summary>
        public string ylrylb { get; set; }

        /// <summary>
        /// 异地结算标志 （0否 1是）
        /// </summary>
        public string ydbz { get; set; }

        /// <summary>
        /// 门诊待遇经办所 格式：namecode 分隔符||
        /// </summary>
        public string mzdbjbs { get; set; }

        /// <summary>
        /// 门诊待遇标志 格式： flag 分隔符||
        /// </summary>
        public string mzdbbz { get; set; }

        /// <summary>
        /// 社保机构编号
        /// </summary>
        public string sbjgbh { get; set; }

        public string zhzybz { get; set; }

        public string zhzysm { get; set; }

        public string zcyymc { get; set; }

        public string zccyrq { get; set; }

        /// <summary>
        /// 人群类别
        /// </summary>
        public string rqlb { get; set; }

        /// <summary>
        /// 出生日期
        /// </summary>
        public string csrq { get; set; }

        public string yfdxbz { get; set; }

        public string yfdxlb { get; set; }

        public string cbdsbh { get; set; }

        /// <summary>
        /// 参保机构名称
        /// </summary>
        public string cbjgmc { get; set; }

        public string multisbj { get; set; }
        /// <summary>
        /// Newtonsoft.Json leaves this list null when the key is absent, so check for null before
        /// iterating.
        /// </summary>
        public List<multisbjds_data> multisbjds { get; set; }

        /// <summary>
        /// 慢病门诊待遇 (Y-享受 N-不享受)
        /// </summary>
        public string mzddbz { get; set; }

        /// <summary>
        /// 慢病门诊待遇说明
        /// </summary>
        public string mzddsm { get; set; }

        /// <summary>
        /// 账户余额
        /// </summary>
        public string ye { get; set; }

        /// <summary>
        /// 居住人员类别
        /// </summary>
        public string jzrylb { get; set; }

        public string pkrkbz { get; set; }

        /// <summary>
        /// 单位险种名称
        /// </summary>
        public string dwxzmc { get; set; }

        public string gsjcxx { get; set; }

        /// <summary>
        /// 补充人员类别 5041 灵活就业补充医疗保险人员 4966 困难户补充医疗保险人员 6184 特殊人群优惠政策人员 5042 困难员工补充医疗保险人员 4970 门慢补充补充医疗保险人员 5232 被征地农民参加企业养老退休人员 5231 老破小补充 5509 康复人员 4968 困难特检补充医疗保险人员
        /// </summary>
        public string bcrylb { get; set; }
    }
}
