using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 执行状态实体类
    /// </summary>
    [Serializable]
    public class clsExecCharge : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 预用金额
        /// </summary>
        public decimal m_decPreUseMoney;
        /// <summary>
        /// 押金金额
        /// </summary>
        public decimal m_decPreMoney;
        /// <summary>
        /// 清费金额
        /// </summary>
        public decimal m_decClearMoney;
        /// <summary>
        /// 预缴金金额
        /// </summary>
        public decimal m_decPrePayMoney;
        /// <summary>
        /// 拨款
        /// </summary>
        public decimal m_decVerticalMoney;
        /// <summary>
        /// 挂号ID
        /// </summary>
        public string m_strRegisterID = "";
        /// <summary>
        /// 可用金额
        /// </summary>
        public decimal m_dcmMoneyCanUse;
        /// <summary>
        /// 允许透支金额
        /// </summary>
        public decimal m_dcmOverDraftCanUse;
        /// <summary>
        /// 已收费未确认金额
        /// </summary>
        public decimal m_dcmNotConfirm;
     }
}
