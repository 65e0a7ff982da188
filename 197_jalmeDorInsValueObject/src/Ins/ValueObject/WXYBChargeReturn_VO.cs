/*
 * Holds one settlement return for a charge transaction. It carries the transaction identifiers,
 * the holder's 上次 (previous) balances and accumulations, and the breakdown of this charge across
 * account, cash and the various funds. It is a serializable value object derived from
 * clsJALMEDOR_BaseVO with 99 string auto-properties. Each is tagged StringSortLength, with a first
 * argument running 1 to 99 in declaration order and a second argument of 10 on every one. Several
 * 上次 names mirror current fields of WXYBCardInfo_VO, but their positions differ between the two
 * classes.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Ins.ValueObject
{
    [Serializable]
    public class WXYBChargeReturn_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The empty constructor leaves all 99 properties null; nothing here fills in defaults.
        /// </summary>
        public WXYBChargeReturn_VO() { }

        /// <summary>
        /// Positions 1 to 15 identify the transaction: its type, document numbers, settlement date,
        /// flags, invoice number, serial numbers, business cycle and stay count.
        /// </summary>
        [StringSortLength(1, 10)]
        public string 交易类型 { get; set; }
        [StringSortLength(2, 10)]
        public string 单据号 { get; set; }
        [StringSortLength(3, 10)]
        public string 结算日期 { get; set; }
        [StringSortLength(4, 10)]
        public string 旧单据号 { get; set; }
        [StringSortLength(5, 10)]
        public string 报销标志 { get; set; }
        [StringSortLength(6, 10)]
        public string 冲正标志 { get; set; }
        [StringSortLength(7, 10)]
        public string 发票序号 { get; set; }
        /// <summary>
        /// Serial numbers are kept on both the receiving center side and the sending institution
        /// side. They appear as a pair for the transaction itself (8 and 9), for the reversed one
        /// (11 and 12) and for the cancelled one (13 and 14), so either side's numbering is
        /// available to callers.
        /// </summary>
        [StringSortLength(8, 10)]
        public string 接收方医保中心交易流水号 { get; set; }
        [StringSortLength(9, 10)]
        public string 发送方医疗机构交易流水号 { get; set; }
        [StringSortLength(10, 10)]
        public string 业务周期号 { get; set; }
        [StringSortLength(11, 10)]
        public string 发送方医疗机构被冲正交易流水号 { get; set; }
        [StringSortLength(12, 10)]
        public string 接收方医保中心被冲正交易流水号 { get; set; }
        [StringSortLength(13, 10)]
        public string 接收方医保中心撤销交易流水号 { get; set; }
        [StringSortLength(14, 10)]
        public string 发送方医疗机构撤销交易流水号 { get; set; }
        [StringSortLength(15, 10)]
        public string 本次住院次数 { get; set; }
        /// <summary>
        /// Positions 16 to 27 are the 上次 values. For example, 上次帐户余额 is 16 here while 帐户余额 is 17 in
        /// WXYBCardInfo_VO. Likewise, 上次门诊基本医疗现金累计 is 24 here while 门诊基本医疗现金支付累计 is 29 there.
        /// Mapping between the two classes by number therefore goes wrong; map by name.
        /// </summary>
        [StringSortLength(16, 10)]
        public string 上次帐户余额 { get; set; }
        [StringSortLength(17, 10)]
        public string 上次公补帐户余额 { get; set; }
        [StringSortLength(18, 10)]
        public string 上次企补帐户余额 { get; set; }
        [StringSortLength(19, 10)]
        public string 上次本年住院次数 { get; set; }
        [StringSortLength(20, 10)]
        public string 上次统筹支付累计 { get; set; }
        [StringSortLength(21, 10)]
        public string 上次可用统筹累计 { get; set; }
        [StringSortLength(22, 10)]
        public string 上次补充段支付累计 { get; set; }
        [StringSortLength(23, 10)]
        public string 上次慢性病补充支付累计 { get; set; }
        [StringSortLength(24, 10)]
        public string 上次门诊基本医疗现金累计 { get; set; }
        [StringSortLength(25, 10)]
        public string 上次家庭病床起付标准 { get; set; }
        [StringSortLength(26, 10)]
        public string 上次门诊特病起付标准 { get; set; }
        [StringSortLength(27, 10)]
        public string 上次急诊抢救起付标准 { get; set; }
        /// <summary>
        /// From position 28 on, the properties are amounts for this settlement, all held as
        /// strings. The class does no arithmetic, so parsing and any cross-check, such as comparing
        /// 总额 at 31 with the payment parts, is left to callers.
        /// </summary>
        [StringSortLength(28, 10)]
        public string 自理金额 { get; set; }
        [StringSortLength(29, 10)]
        public string 自费金额 { get; set; }
        [StringSortLength(30, 10)]
        public string 符合基本医疗金额 { get; set; }
        [StringSortLength(31, 10)]
        public string 总额 { get; set; }
        [StringSortLength(32, 10)]
        public string 帐户支付 { get; set; }
        [StringSortLength(33, 10)]
        public string 现金支付 { get; set; }
        [StringSortLength(34, 10)]
        public string 公补帐户支付 { get; set; }
        [StringSortLength(35, 10)]
        public string 企补帐户支付 { get; set; }
        [StringSortLength(36, 10)]
        public string 统筹支付 { get; set; }
        [StringSortLength(37, 10)]
        public string 企补支付 { get; set; }
        [StringSortLength(38, 10)]
        public string 公补支付 { get; set; }
        [StringSortLength(39, 10)]
        public string 离休老干部基金支付 { get; set; }
        [StringSortLength(40, 10)]
        public string 二等乙专项基金支付 { get; set; }
        [StringSortLength(41, 10)]
        public string 工伤基金支付 { get; set; }
        [StringSortLength(42, 10)]
        public string 生育基金支付 { get; set; }
        [StringSortLength(43, 10)]
        public string 失业基金支付 { get; set; }
        [StringSortLength(44, 10)]
        public string 起始费金额 { get; set; }
        [StringSortLength(45, 10)]
        public string 起始费统筹支付金额 { get; set; }
        [StringSortLength(46, 10)]
        public string 起始费个人帐户支付金额 { get; set; }
        [StringSortLength(47, 10)]
        public string 起始费个人自理金额 { get; set; }
        /// <summary>
        /// The 统筹 segment is spread over separate properties rather than an array: three self-pay
        /// parts at 49 to 51 and three 公补 parts at 52 to 54. A further segment would need new
        /// properties numbered after 99.
        /// </summary>
        [StringSortLength(48, 10)]
        public string 统筹段支付金额 { get; set; }
        [StringSortLength(49, 10)]
        public string 统筹第一段个人自付 { get; set; }
        [StringSortLength(50, 10)]
        public string 统筹第二段个人自付 { get; set; }
        [StringSortLength(51, 10)]
        public string 统筹第三段个人自付 { get; set; }
        [StringSortLength(52, 10)]
        public string 统筹第一段公补支付 { get; set; }
        [StringSortLength(53, 10)]
        public string 统筹第二段公补支付 { get; set; }
        [StringSortLength(54, 10)]
        public string 统筹第三段公补支付 { get; set; }
        [StringSortLength(55, 10)]
        public string 补充段支付金额 { get; set; }
        [StringSortLength(56, 10)]
        public string 补充段段后自理金额 { get; set; }
        [StringSortLength(57, 10)]
        public string 本次可用统筹支付金额 { get; set; }
        [StringSortLength(58, 10)]
        public string 门诊基本医疗现金费用 { get; set; }
        [StringSortLength(59, 10)]
        public string 慢性病补充支付费用 { get; set; }
        [StringSortLength(60, 10)]
        public string 慢性病补充自付费用 { get; set; }
        [StringSortLength(61, 10)]
        public string 超慢性病限额支付 { get; set; }
        [StringSortLength(62, 10)]
        public string 家庭病床起付标准 { get; set; }
        [StringSortLength(63, 10)]
        public string 门诊特病起付标准 { get; set; }
        [StringSortLength(64, 10)]
        public string 急诊抢救起付标准 { get; set; }
        [StringSortLength(65, 10)]
        public string 基本医疗超封顶线费用 { get; set; }
        [StringSortLength(66, 10)]
        public string 帐户不足现金支付 { get; set; }
        [StringSortLength(67, 10)]
        public string 起始费企补帐户支付 { get; set; }
        [StringSortLength(68, 10)]
        public string 起始费公补帐户支付 { get; set; }
        [StringSortLength(69, 10)]
        public string 本次公补帐户注入金额 { get; set; }
        [StringSortLength(70, 10)]
        public string 药品自理 { get; set; }
        [StringSortLength(71, 10)]
        public string 非药品自理 { get; set; }
        [StringSortLength(72, 10)]
        public string 补充段自付金额 { get; set; }
        /// <summary>
        /// Positions 73 to 88 add further funding sources and adjustments: mutual aid, charity,
        /// children, the 乙类自理 routes, residents, civil relief, maternity and self-pay through the
        /// account.
        /// </summary>
        [StringSortLength(73, 10)]
        public string 在职互助基金支付 { get; set; }
        [StringSortLength(74, 10)]
        public string 退休互助基金支付 { get; set; }
        [StringSortLength(75, 10)]
        public string 慈善基金支付 { get; set; }
        [StringSortLength(76, 10)]
        public string 儿童统筹基金支付 { get; set; }
        [StringSortLength(77, 10)]
        public string 乙类自理走基本帐户 { get; set; }
        [StringSortLength(78, 10)]
        public string 乙类自理走企补帐户 { get; set; }
        [StringSortLength(79, 10)]
        public string 乙类自理走公补帐户 { get; set; }
        [StringSortLength(80, 10)]
        public string 乙类自理走现金 { get; set; }
        [StringSortLength(81, 10)]
        public string 居民统筹基金支付 { get; set; }
        [StringSortLength(82, 10)]
        public string 居民门诊自付 { get; set; }
        [StringSortLength(83, 10)]
        public string 居民超门诊封顶线费用 { get; set; }
        [StringSortLength(84, 10)]
        public string 上次民政救助金支付累计 { get; set; }
        [StringSortLength(85, 10)]
        public string 其中民政救助金支付 { get; set; }
        [StringSortLength(86, 10)]
        public string 上次可用妊娠期检查费余额 { get; set; }
        [StringSortLength(87, 10)]
        public string 生育基金超限额费用 { get; set; }
        [StringSortLength(88, 10)]
        public string 自费走帐户 { get; set; }
        /// <summary>
        /// Positions 89 to 97 follow the same pattern for 大病. Three 上次 accumulations come first,
        /// then this charge's entry amount, threshold and payment, then three segment self-pays at
        /// 95 to 97.
        /// </summary>
        [StringSortLength(89, 10)]
        public string 上次大病门槛费累计金额 { get; set; }
        [StringSortLength(90, 10)]
        public string 上次大病进入累计金额 { get; set; }
        [StringSortLength(91, 10)]
        public string 上次大病支付累计金额 { get; set; }
        [StringSortLength(92, 10)]
        public string 大病进入费用 { get; set; }
        [StringSortLength(93, 10)]
        public string 大病门槛费 { get; set; }
        [StringSortLength(94, 10)]
        public string 大病支付金额 { get; set; }
        [StringSortLength(95, 10)]
        public string 大病第一段自付 { get; set; }
        [StringSortLength(96, 10)]
        public string 大病第二段自付 { get; set; }
        [StringSortLength(97, 10)]
        public string 大病第三段自付 { get; set; }
        [StringSortLength(98, 10)]
        public string 本月累计购药次数 { get; set; }
        /// <summary>
        /// The last position is 99; a new field takes 100 and keeps 10 as the second argument to
        /// match the rest.
        /// </summary>
        [StringSortLength(99, 10)]
        public string 本月累计购药帐户支出金额 { get; set; }
    }
}
