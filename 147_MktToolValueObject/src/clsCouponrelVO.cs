/*
 * Carries one coupon relation record: a user ID, a coupon ID, a decimal amount and an int ID, held
 * as public fields with no logic.
 */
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
        #region 数据成员
        public string m_strUserid_vchr;
        public string m_strCouponid_vchr;
        public decimal m_decTempUseMoney;
        public int m_intRelid_int;
        #endregion

        public clsCouponrelVO()
            : base()
        {
            // Only the two ID strings are set to empty; m_decTempUseMoney and m_intRelid_int stay
            // at zero.
            m_strUserid_vchr = "";
            m_strCouponid_vchr = "";
        }
        #region Attrs
        #endregion
    }
}
