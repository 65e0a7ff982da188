/*
 * Carries the figures for one balance deduction as public fields: amounts and counts as decimals,
 * and identifiers and type as strings.
 */
using System;
using jalmeDor.Base.ValueObject;
namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 消费的时候，用来扣除用户的余额
    /// </summary>
    [Serializable]
    public class clsUseMoneyValueObject : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public decimal m_decCanReturnMoney;
        public decimal m_decSumMoney;
        public decimal m_decSurplusCount;
        public decimal m_decUseMoney;
        public decimal m_decUseTotalCount;
        public string m_strOperID;
        public string m_strSeqID;
        public string m_strType;
        public string m_strUserID;
        #endregion


        /// <summary>
        /// Sets nothing, so all five decimals start at zero and all four strings start as null.
        /// </summary>
        public clsUseMoneyValueObject()
            : base()
        {
          
        }
        #region Attrs
        #endregion

    }

}
