using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 卡卷自然关联
    /// </summary>
    [Serializable]
    public class clsCouponrelVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// User and coupon IDs start empty, so an unset link holds no null.
        /// </summary>
        public clsCouponrelVO()
            : base()
        {
            m_strUserid_vchr = "";
            m_strCouponid_vchr = "";
        }
        #region Attrs
        #endregion
    }
}
