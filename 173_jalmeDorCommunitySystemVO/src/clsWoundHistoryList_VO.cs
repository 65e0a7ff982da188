/*
 * Carries one row of a resident's injury history: the community and resident identity, the injury
 * name and date, and a remark. It is a serializable object derived from clsJALMEDOR_BaseVO, and
 * each property reads and writes its private field directly, with no checks or conversion. The
 * injury date is stored as a string, so its format is set by the caller.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsWoundHistoryList_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// This Int64 sequence id reads 0 until it is set. This class does not assign it or enforce
        /// uniqueness.
        /// </summary>
        private Int64 m_lngSEQID_INT;
        /// <summary>
        /// 序号ID
        /// </summary>
        public Int64 M_lngSEQID_INT
        {
            get { return m_lngSEQID_INT; }
            set { m_lngSEQID_INT = value; }
        }

        private string m_strCommunityName_vchr;
        /// <summary>
        /// 社区名称
        /// </summary>
        public string M_strCommunityName_vchr
        {
            get { return m_strCommunityName_vchr; }
            set { m_strCommunityName_vchr = value; }
        }

        /// <summary>
        /// The resident code uses the _VCHR spelling, matching the operation list object but not
        /// the allergy list object's _CHR. Name-based mapping must follow each class.
        /// </summary>
        private string m_strINHABITANTCODE_VCHR;
        /// <summary>
        /// 居民ID
        /// </summary>
        public string M_strINHABITANTCODE_VCHR
        {
            get { return m_strINHABITANTCODE_VCHR; }
            set { m_strINHABITANTCODE_VCHR = value; }
        }

        private string m_strINHABITANTNAME_VCHR;
        /// <summary>
        /// 姓名
        /// </summary>
        public string M_strINHABITANTNAME_VCHR
        {
            get { return m_strINHABITANTNAME_VCHR; }
            set { m_strINHABITANTNAME_VCHR = value; }
        }

        private string m_strPATIENTCARDID_CHR;
        /// <summary>
        /// 卡号
        /// </summary>
        public string M_strPATIENTCARDID_CHR
        {
            get { return m_strPATIENTCARDID_CHR; }
            set { m_strPATIENTCARDID_CHR = value; }
        }

        private string m_strSEX_VCHR;
        /// <summary>
        /// 性别
        /// </summary>
        public string M_strSEX_VCHR
        {
            get { return m_strSEX_VCHR; }
            set { m_strSEX_VCHR = value; }
        }

        private string m_strWOUNDNAME_VCHR;
        /// <summary>
        /// 外伤名称
        /// </summary>
        public string M_strWOUNDNAME_VCHR
        {
            get { return m_strWOUNDNAME_VCHR; }
            set { m_strWOUNDNAME_VCHR = value; }
        }

        /// <summary>
        /// The injury date is text. Sorting it as text matches date order only when every value
        /// uses the same zero-padded, year-first layout; otherwise a day of "9" sorts after "10".
        /// </summary>
        private string m_strWOUNDDATE_DAT;
        /// <summary>
        /// 外伤日期
        /// </summary>
        public string M_strWOUNDDATE_DAT
        {
            get { return m_strWOUNDDATE_DAT; }
            set { m_strWOUNDDATE_DAT = value; }
        }

        private string m_strREMARK_VCHR;
        /// <summary>
        /// 备注
        /// </summary>
        public string M_strREMARK_VCHR
        {
            get { return m_strREMARK_VCHR; }
            set { m_strREMARK_VCHR = value; }
        }
    }
}
