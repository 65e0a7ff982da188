using System;

namespace jalmeDor.Ins.ValueObject
{
    //医保上传费用信息
    [Serializable()]
    public class clsInsJYYBCharge_VO
    {
        /// <summary>
        /// The note fixes this at ten digits, but nothing here checks the length.
        /// </summary>
        public string stryka103 = string.Empty;//	就诊短流水号	10,长度为10的数字交易流水号
        public string straac001 = string.Empty;//	个人编号	6,医疗社保卡中唯一标识某一个参保人的代码
        /// <summary>
        /// Kept as text in the noted yyyy-mm-dd hh:mi:ss layout, so parsing needs that exact
        /// pattern.
        /// </summary>
        public string straae036 = string.Empty;//	结算时间	30,付款时间（yyyy-mm-dd hh:mi:ss）
        /// <summary>
        /// Amounts are strings. The notes give width 12 with two decimal places, so values are
        /// expected already formatted that way.
        /// </summary>
        public string stryka054 = string.Empty;//	总费用	12,2位浮点型
        public string stryka316 = string.Empty;//	自付费用	12,2位浮点型
        public string strykb037 = string.Empty;//	超自付费用	12,2位浮点型
        public string stryab139 = string.Empty;//	参保机构	3,
        public string stryka058 = string.Empty;//	统筹支付	12,2位浮点型
        public string stryka248 = string.Empty;//	公务员补助	12,2位浮点型
        public string stryka062 = string.Empty;//	现金支付	12,2位浮点型
        public string stryka061 = string.Empty;//	个人账户支出	12,2位浮点型
        public string stryka055 = string.Empty;//	扣除起付标准金额	12,2位浮点型
        public string stryka056 = string.Empty;//	统筹支付部分自付金额	12,2位浮点型
        public string stryka057 = string.Empty;//	超支付限额金额	12,2位浮点型
        public string stryka111 = string.Empty;//	军干病乙类自付	12,2位浮点型
        public string strspqksm = string.Empty;//	特批项目金额	12,2位浮点型
        public string stryka065 = string.Empty;//	个人身故账户支付	12,2位浮点型
        public string stryka119 = string.Empty;//	备注1	60
        public string stryka120 = string.Empty;//	备注2	60
        public string strfdzfqk = string.Empty;//	分段自付情况	1
        public string strakc190 = string.Empty;//	住院号
        public string stroprid = string.Empty;//	数据校验
        public string stryka198 = string.Empty;//    药品自负金额
        public string strybback_opr = string.Empty;//  医院确认状态(2已确认)
        public string strybback_dat = string.Empty;//   医院确认时间
    }

}
