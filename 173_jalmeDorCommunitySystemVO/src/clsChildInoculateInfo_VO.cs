/*
 * Holds one inoculation entry for a child and also acts as a comparer that orders entries by their
 * date string.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable()]
    public class clsChildInoculateInfo_VO : clsJALMEDOR_BaseVO,IComparer<clsChildInoculateInfo_VO>
    {
        #region 成员变量
        public long m_lngSeqId;
        public string m_strChildInnerCode_vchr;
        public string m_strBacterinCode_chr;
        public string m_strBacterinName;
        public string m_strIsFirst;
        public int m_intAcusCount_int;
        public string m_strInoculateDat_dat;
        public string m_strInoculateAddress;
        public string m_strInoculateAddCode_vchr;
        public string m_strEnrolDate_dat;
        public string m_strRemark_vchr;
        #endregion

        #region IComparer 成员

        /// <summary>
        /// Compare ignores this instance and uses a culture-aware string comparison, so order is
        /// chronological only when all dates share one zero-padded, year-first layout; without
        /// padding, month 3 sorts after month 11 because '3' follows '1'. Both arguments must be
        /// non-null; a null date string sorts first.
        /// </summary>
        public int Compare(clsChildInoculateInfo_VO x, clsChildInoculateInfo_VO y)
        {
            return string.Compare(x.m_strInoculateDat_dat, y.m_strInoculateDat_dat);
        }
        #endregion
    }
}
