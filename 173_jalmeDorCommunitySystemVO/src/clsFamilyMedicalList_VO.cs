/*
 * Holds one row of a family medical history list for a resident: community, resident code, name,
 * card number, sex, the relation, the disease name and a remark. Every field is private and is
 * read or written only through its M_-prefixed property, which passes the value through with no
 * check or conversion. Because the class is [Serializable], these private fields make up its
 * serialized form.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 家属病史
    /// </summary>
    [Serializable]
    public class clsFamilyMedicalList_VO:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Defaults to 0; nothing here assigns, increments or checks it.
        /// </summary>
        private long m_lngSEQID_INT;					//[标识列]
        private string m_strCommunityName_vchr;
        private string m_strINHABITANTCODE_CHR;
        private string m_strINHABITANTNAME_VCHR;
        private string m_strPATIENTCARDID_CHR;
        private string m_strSEX_VCHR;
        /// <summary>
        /// Relation and disease name are free text: no list of allowed values is enforced, and null
        /// is accepted and returned as null.
        /// </summary>
        private string m_strRELATION_VCHR;
        private string m_strDISEASENAME_VCHR;
        private string m_strREMARK_VCHR;

        public long M_lngSEQID_INT
        {
            get { return m_lngSEQID_INT; }
            set { m_lngSEQID_INT = value; }
        }
        public string M_strCommunityName_vchr
        {
            get { return m_strCommunityName_vchr; }
            set { m_strCommunityName_vchr = value; }
        }
        public string M_strINHABITANTCODE_CHR
        {
            get { return m_strINHABITANTCODE_CHR; }
            set { m_strINHABITANTCODE_CHR = value; }
        }
        public string M_strINHABITANTNAME_VCHR
        {
            get { return m_strINHABITANTNAME_VCHR; }
            set { m_strINHABITANTNAME_VCHR = value; }
        }
        public string M_strPATIENTCARDID_CHR
        {
            get { return m_strPATIENTCARDID_CHR; }
            set { m_strPATIENTCARDID_CHR = value; }
        }
        public string M_strSEX_VCHR
        {
            get { return m_strSEX_VCHR; }
            set { m_strSEX_VCHR = value; }
        }
        public string M_strRELATION_VCHR
        {
            get { return m_strRELATION_VCHR; }
            set { m_strRELATION_VCHR = value; }
        }
        public string M_strDISEASENAME_VCHR
        {
            get { return m_strDISEASENAME_VCHR; }
            set { m_strDISEASENAME_VCHR = value; }
        }
        public string M_strREMARK_VCHR
        {
            get { return m_strREMARK_VCHR; }
            set { m_strREMARK_VCHR = value; }
        }

        
    }
}
