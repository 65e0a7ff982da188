/*
 * Carries one coupon record as public fields that callers fill and read directly; nothing here
 * checks or computes any value.
 */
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
        #region 数据成员
        public string m_strID;
        public string m_strTitle;
        public string m_strCouponType;
        public string m_strQrcodeurl;
        public string m_strHjalririaID;
        public int m_intAllowdonation;
        public int m_intGetfree;
        public int m_intSaveacount;
        #endregion

        /// <summary>
        /// 卡卷
        /// </summary>
        public clsCouponVO()
            : base()
        {
            // All five string fields start empty rather than null, while m_intAllowdonation,
            // m_intGetfree and m_intSaveacount read 0 until a caller sets them.
            m_strID = "";
            m_strTitle = "";
            m_strCouponType = "";
            m_strQrcodeurl = "";
            m_strHjalririaID = "";
        }
    }
}
