/*
 * Holds one inoculation of a child and also serves as its own comparer, which orders records by
 * the text of their inoculation dates.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{

    /// <summary>
    /// 儿童接种信息
    /// </summary>
    [System.Serializable]
    public class clsChildInoculateInfo_VO : clsJALMEDOR_BaseVO, IComparer<clsChildInoculateInfo_VO>
    {
        #region Public Members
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
        public int Compare(clsChildInoculateInfo_VO x, clsChildInoculateInfo_VO y)
        {
            // The date strings are compared as text, with null before any value. Order matches
            // time only when every date uses the same year-first, fixed-width layout; for example,
            // "2010-03-05" sorts before "2010-11-01". A null x or y throws.
            return String.Compare(x.m_strInoculateDat_dat, y.m_strInoculateDat_dat);
        }
        #endregion
    }
}
