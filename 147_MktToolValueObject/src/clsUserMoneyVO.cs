/*
 * Carries one wallet history entry as public fields: identifiers, payment details, amounts, an
 * approval step and status flags, all filled and read directly by callers.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    #region 　我的钱包历史记录 clsUserMoneyVO

    [Serializable]
    public class clsUserMoneyVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public string m_strID_vchr;
        public string m_strMoneyid_vchr;
        public string m_strUserid_vchr;
        public string m_strHjalririaID;
        /// <summary>
        /// The recharge date is kept as a string, not a DateTime, so nothing here parses it or
        /// checks its format.
        /// </summary>
        public string m_strRechargeDate;
        public string m_strPayType;
        public int m_intType;
        public string m_strRecipeNO;
        public decimal m_decAccumulatedRefund;
        public decimal m_decDenomination;
        public decimal m_decPrice;
        public decimal m_decRemainder;
        /// <summary>
        /// Both DateTime fields are left unset by the constructor and start as DateTime.MinValue.
        /// </summary>
        public DateTime m_dtApplyDate;
        public DateTime m_dtApproved;
        public int m_intIsApproved;
        public int m_intStatus;
        public string m_strApprovedEmpID;
        public string m_strNum;
        public string m_strOperID;
        #endregion

        public clsUserMoneyVO()
            : base()
        {
            // Seven strings become empty and m_intType becomes 1. m_strApprovedEmpID, m_strNum and
            // m_strOperID stay null, while m_intIsApproved, m_intStatus and all four decimals stay
            // zero.
            m_strID_vchr = "";
            m_strMoneyid_vchr = "";
            m_strUserid_vchr = "";
            m_strHjalririaID = "";
            m_strRechargeDate = "";
            m_strPayType = "";
            m_intType = 1;
            m_strRecipeNO = "";
        }
    }

    #endregion
}
