/*
 * Carries one refund record as public fields that callers fill and read directly.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 退款
    /// </summary>
    [Serializable]
    public class clsRefoundVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public decimal m_decAmount;
        public int m_intConsumptionType;
        /// <summary>
        /// The constructor sets nothing, so all four string fields start as null, and m_decAmount
        /// and m_intConsumptionType start at zero.
        /// </summary>
        public string m_strHjalririaID;
        public string m_strID;
        public string m_strOperID;
        public string m_strUserID;
        #endregion

        /// <summary>
        /// 退款
        /// </summary>
        public clsRefoundVO()
            : base()
        {

        }
    }
}
