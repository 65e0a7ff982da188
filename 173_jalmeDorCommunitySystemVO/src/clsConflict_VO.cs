/*
 * Records two bacterin codes and an integer day spacing; nothing here treats the A-B and B-A
 * orders as the same pair.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable()]
    public class clsConflict_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public long m_lngSeqId;
        public string m_strBacterinCodeA;
        public string m_strBacterinCodeB;
        public int m_intSpacingDay;
        public string m_strRemark;
        #endregion
    }
}
