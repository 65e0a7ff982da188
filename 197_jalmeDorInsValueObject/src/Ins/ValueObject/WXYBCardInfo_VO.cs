/*
 * Holds one reading of a medical insurance card as a serializable value object derived from
 * clsJALMEDOR_BaseVO. It carries the holder's identity, employer, insured status, and the balances
 * and year-to-date accumulations that a charge settles against. Every member is a string
 * auto-property tagged with StringSortLength. The attribute's first argument numbers the
 * properties 1 to 29 in declaration order, and its second argument is 30 on every one.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Ins.ValueObject
{
    /// <summary>
    /// For runtime serialization to work, the base class clsJALMEDOR_BaseVO must also be
    /// serializable.
    /// </summary>
    [Serializable]
    public class WXYBCardInfo_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The empty constructor leaves every property null until a caller fills it.
        /// </summary>
        public WXYBCardInfo_VO() { }

        [StringSortLength(1, 30)]
        public string 卡号 { get; set; }
        [StringSortLength(2, 30)]
        public string 个人编号 { get; set; }
        [StringSortLength(3, 30)]
        public string 姓名 { get; set; }
        [StringSortLength(4, 30)]
        public string 性别 { get; set; }
        [StringSortLength(5, 30)]
        public string 出生日期 { get; set; }
        [StringSortLength(6, 30)]
        public string 证件号码 { get; set; }
        [StringSortLength(7, 30)]
        public string 证件种类 { get; set; }
        [StringSortLength(8, 30)]
        public string 在院状态 { get; set; }
        [StringSortLength(9, 30)]
        public string 单位编号 { get; set; }
        [StringSortLength(10, 30)]
        public string 单位名称 { get; set; }
        [StringSortLength(11, 30)]
        public string 医疗人员类别 { get; set; }
        [StringSortLength(12, 30)]
        public string 人员状态 { get; set; }
        [StringSortLength(13, 30)]
        public string 公务员标志 { get; set; }
        [StringSortLength(14, 30)]
        public string 医疗照顾人员标识 { get; set; }
        [StringSortLength(15, 30)]
        public string 个人身份 { get; set; }
        [StringSortLength(16, 30)]
        public string 本年住院次数 { get; set; }
        /// <summary>
        /// Balances and running totals such as 帐户余额 are kept as strings, not numbers, so callers
        /// must parse them before doing arithmetic; the class does not turn a null or empty value
        /// into zero.
        /// </summary>
        [StringSortLength(17, 30)]
        public string 帐户余额 { get; set; }
        [StringSortLength(18, 30)]
        public string 公补帐户余额 { get; set; }
        [StringSortLength(19, 30)]
        public string 企补帐户余额 { get; set; }
        [StringSortLength(20, 30)]
        public string 统筹支付累计 { get; set; }
        [StringSortLength(21, 30)]
        public string 可用统筹累计 { get; set; }
        [StringSortLength(22, 30)]
        public string 补充段支付累计 { get; set; }
        [StringSortLength(23, 30)]
        public string 上次慢性病补充支付累计 { get; set; }
        [StringSortLength(24, 30)]
        public string 家庭病床起付标准累计 { get; set; }
        [StringSortLength(25, 30)]
        public string 门诊特病起付标准累计 { get; set; }
        [StringSortLength(26, 30)]
        public string 急诊抢救起付标准累计 { get; set; }
        [StringSortLength(27, 30)]
        public string 社会保险经办机构编码 { get; set; }
        [StringSortLength(28, 30)]
        public string 本年公补注入 { get; set; }
        /// <summary>
        /// This is position 29, the last; a new field would take 30 and keep 30 as the second
        /// argument, so the numbers stay unique and without gaps.
        /// </summary>
        [StringSortLength(29, 30)]
        public string 门诊基本医疗现金支付累计 { get; set; }
    }
}
