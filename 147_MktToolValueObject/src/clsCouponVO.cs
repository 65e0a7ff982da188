using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 卡卷
    /// </summary>
    [Serializable]
    public class clsCouponVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 卡卷
        /// </summary>
        public clsCouponVO()
            : base()
        {
            // Every text field of a new coupon starts empty, so none is null.
            m_strID = "";
            m_strTitle = "";
            m_strCouponType = "";
            m_strQrcodeurl = "";
            m_strHjalririaID = "";
        }
    }
}
