using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// Card details. Every field is text, including the balance straac002 and the counter
    /// strbka026, so parse them before comparing or adding. Each name is a card code with a str
    /// prefix. clsJSYBPatientInfo_VO uses the same codes without the prefix, so map the two field
    /// by field.
    /// </summary>
    [Serializable]
    public class clsInsZHYBCardInfo_VO
    {
        /// <summary>
        /// 专属机构编码
        /// </summary>
        public string straac001 = string.Empty;
        /// <summary>
        /// 个人电脑号
        /// </summary>
        public string straac003 = string.Empty;
        /// <summary>
        /// 待遇类别
        /// </summary>
        public string strbka004 = string.Empty;
        /// <summary>
        /// 激活状态
        /// </summary>
        public string straac013 = string.Empty;
        /// <summary>
        /// 药店账户挂失标志
        /// </summary>
        public string strbka005 = string.Empty;
        /// <summary>
        /// 个人账户余额
        /// </summary>
        public string straac002 = string.Empty;
        /// <summary>
        /// 险种类型
        /// </summary>
        public string strbaa027 = string.Empty;
        /// <summary>
        /// 单位编码
        /// </summary>
        public string straab001 = string.Empty;
        /// <summary>
        /// 备用标志
        /// </summary>
        public string strbka008 = string.Empty;
        /// <summary>
        /// 地区编码
        /// </summary>
        public string straae140 = string.Empty;
        /// <summary>
        /// 重大疾病累计已使用总额
        /// </summary>
        public string strbka888 = string.Empty;
        /// <summary>
        /// 社会保障号
        /// </summary>
        public string straaa027 = string.Empty;
        /// <summary>
        /// 异地身份
        /// </summary>
        public string straaz267 = string.Empty;
        /// <summary>
        /// 门诊慢性病标志位
        /// </summary>
        public string strbka006 = string.Empty;
        /// <summary>
        /// 安全认证失败次数
        /// </summary>
        public string strbka026 = string.Empty;
        /// <summary>
        /// 计划生育特殊人群类别
        /// </summary>
        public string straae030 = string.Empty;
        /// <summary>
        /// 失效时间 年月日
        /// </summary>
        public string straae031 = string.Empty;
        /// <summary>
        /// 完美2.00身份标识。为 0_ 医保卡，1_社保卡，2_省农保，3_地市农保
        /// </summary>
        public string strIC_reg_permit = string.Empty;
    }
}
