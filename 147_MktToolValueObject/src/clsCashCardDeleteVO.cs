using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 卡卷兑换表（优惠卡交换回收表）
    /// </summary>
    [Serializable]
    public class clsCashCardDeleteVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public string m_strID;
        public string m_strUserID;
        public string m_strHjalririaID;
        public decimal m_decAmount;
        public string m_strOperID;
        #endregion

        public clsCashCardDeleteVO()
            : base()
        {
            // ID, user ID and hjalriria ID start as empty strings, not null.
            m_strID = "";
            m_strUserID = "";
            m_strHjalririaID = "";

        }
    }
}
