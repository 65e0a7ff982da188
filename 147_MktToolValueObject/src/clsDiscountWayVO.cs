/*
 * Carries one promotion record as public fields: text for name, description and flags, two decimal
 * limits and an int ID. Callers set and read the fields directly, and nothing here validates them.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    /// <summary>
    /// 促销方式
    /// </summary>
    [Serializable]
    public class clsDiscountWayVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public string m_strName_vchr;
        public string m_strDescpt;
        public string m_strHjalririaID;
        public string m_strIsOpend;
        public string m_strOpdUsed;
        /// <summary>
        /// Nothing here keeps m_decDownlimit at or below m_decUplimit, and both start at zero.
        /// </summary>
        public decimal m_decDownlimit;
        public decimal m_decUplimit;
        public int m_intID;
        #endregion

        /// <summary>
        /// 促销方式
        /// </summary>
        public clsDiscountWayVO()
            : base()
        {
            // The five string fields start empty, while m_intID is left at zero.
            m_strName_vchr = "";
            m_strDescpt = "";
            m_strHjalririaID = "";
            m_strIsOpend="";
            m_strOpdUsed = "";
        }
        #region Attrs
        #endregion
    }
}
