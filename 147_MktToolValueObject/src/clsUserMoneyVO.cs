using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    #region 　我的钱包历史记录 clsUserMoneyVO

    [Serializable]
    public class clsUserMoneyVO : clsJALMEDOR_BaseVO
    {
        public clsUserMoneyVO()
            : base()
        {
            m_strID_vchr = "";
            m_strMoneyid_vchr = "";
            m_strUserid_vchr = "";
            m_strHjalririaID = "";
            m_strRechargeDate = "";
            m_strPayType = "";
            // Type starts at 1 rather than the int default of 0, while the text fields start
            // empty.
            m_intType = 1;
            m_strRecipeNO = "";
        }
    }

    #endregion
}
