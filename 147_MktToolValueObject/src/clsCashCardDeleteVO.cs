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
