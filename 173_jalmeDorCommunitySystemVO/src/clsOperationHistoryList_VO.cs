/*
 * Carries one row of a resident's surgical history: the community and resident identity, the
 * operation name and date, a remark and the operating institution. It is a serializable object
 * derived from clsJALMEDOR_BaseVO, and each property passes straight through to its private field
 * with no validation. The operation date is a string, so its format depends on the code that fills
 * the object.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsOperationHistoryList_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// This Int64 sequence id reads 0 until it is set. Nothing here assigns it or makes it
        /// unique.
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
        /// The resident code here uses the _VCHR suffix, while the allergy list object uses _CHR
        /// for the same concept. Name-based mapping must match each class exactly.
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

        private string m_strOPERATIONNAME_VCHR;
        /// <summary>
        /// 手术名称
        /// </summary>
        public string M_strOPERATIONNAME_VCHR
        {
            get { return m_strOPERATIONNAME_VCHR; }
            set { m_strOPERATIONNAME_VCHR = value; }
        }

        /// <summary>
        /// The date is a string, so any text, an empty string or null is kept. A caller needing a
        /// real date must parse it and handle failure.
        /// </summary>
        private string m_strOPERATIONDATE_DAT;
        /// <summary>
        /// 手术日期
        /// </summary>
        public string M_strOPERATIONDATE_DAT
        {
            get { return m_strOPERATIONDATE_DAT; }
            set { m_strOPERATIONDATE_DAT = value; }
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

        /// <summary>
        /// The operating institution is free text. It is not checked against any list.
        /// </summary>
        private string m_strOPERATIONADDRESS_VCHR;
        /// <summary>
        /// 手术机构
        /// </summary>
        public string M_strOPERATIONADDRESS_VCHR
        {
            get { return m_strOPERATIONADDRESS_VCHR; }
            set { m_strOPERATIONADDRESS_VCHR = value; }
        }
    }
}
