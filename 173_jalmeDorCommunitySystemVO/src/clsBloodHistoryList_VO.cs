/*
 * Holds one row of a resident's blood transfusion history list: a sequence number, then community,
 * resident code, name, card number, sex, reason, date, place and remark, all as text. Each private
 * field is read and written only through the M_-prefixed property of the same stem, whose getter
 * and setter pass the value through unchanged with no check. Because the class is [Serializable],
 * its private fields are what get serialized, so renaming or retyping one changes the serialized
 * layout.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 输血史值对象
    /// </summary>
    [Serializable]
    public class clsBloodHistoryList_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Left at 0 until assigned; nothing here generates, increments or checks it, so two
        /// instances can hold the same value.
        /// </summary>
        private long m_lngSEQID_INT;
        private string m_strCommunityName_vchr;
        private string m_strINHABITANTCODE_VCHR;
        private string m_strINHABITANTNAME_VCHR;
        private string m_strPATIENTCARDID_CHR;
        private string m_strSEX_VCHR;
        private string m_strBLOODREASON_VCHR;
        /// <summary>
        /// Kept as a string, not a DateTime: nothing here parses or checks a format, so the text
        /// the caller stores comes back as is, and null if it was never set.
        /// </summary>
        private string m_strBLOODDATE_DAT;
        private string m_strREMARK_VCHR;
        private string m_strBLOODADDRESS_VCHR;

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
        public string M_strINHABITANTCODE_VCHR
        {
            get { return m_strINHABITANTCODE_VCHR; }
            set { m_strINHABITANTCODE_VCHR = value; }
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
        public string M_strBLOODREASON_VCHR
        {
            get { return m_strBLOODREASON_VCHR; }
            set { m_strBLOODREASON_VCHR = value; }
        }
        public string M_strBLOODDATE_DAT
        {
            get { return m_strBLOODDATE_DAT; }
            set { m_strBLOODDATE_DAT = value; }
        }
        public string M_strREMARK_VCHR
        {
            get { return m_strREMARK_VCHR; }
            set { m_strREMARK_VCHR = value; }
        }
        public string M_strBLOODADDRESS_VCHR
        {
            get { return m_strBLOODADDRESS_VCHR; }
            set { m_strBLOODADDRESS_VCHR = value; }
        }

    }
}
