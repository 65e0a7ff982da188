/*
 * Holds one row of a resident's habit record list: community, resident code, name, card number,
 * sex, habit type and name, start and end dates as text, and a remark. Each private field is read
 * and written only through its M_-prefixed property, which stores and returns the value unchanged,
 * so every rule about content lies outside this class.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 生活习惯记录
    /// </summary>
    [Serializable]
    public class clsHabitRecordsList_VO : clsJALMEDOR_BaseVO
    {
        private long m_lngSeqId_int;
        private string m_strCommunityName_vchr;
        private string m_strInhabitantCode_chr;
        private string m_strINHABITANTNAME_VCHR;
        private string m_strPATIENTCARDID_CHR;
        private string m_strSEX_VCHR;
        /// <summary>
        /// The property keeps the same spelling, M_strHabitTpye, so anything that binds to it by
        /// name must use that spelling.
        /// </summary>
        private string m_strHabitTpye;
        private string m_strHabitName;
        /// <summary>
        /// Start and end dates are strings that are never parsed, so an end before the start, or no
        /// end at all, is accepted as given.
        /// </summary>
        private string m_strStartdate_dat;
        private string m_strEnddate_dat;
        private string m_strRemark_vchr;

        /// <summary>
        /// The properties add no validation: null is accepted for every string, and the id stays 0
        /// unless set.
        /// </summary>
        public long M_lngSeqId_int
        {
            get { return m_lngSeqId_int; }
            set { m_lngSeqId_int = value; }
        }
        public string M_strCommunityName_vchr
        {
            get { return m_strCommunityName_vchr; }
            set { m_strCommunityName_vchr = value; }
        }
        public string M_strInhabitantCode_chr
        {
            get { return m_strInhabitantCode_chr; }
            set { m_strInhabitantCode_chr = value; }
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
        public string M_strHabitTpye
        {
            get { return m_strHabitTpye; }
            set { m_strHabitTpye = value; }
        }
        public string M_strHabitName
        {
            get { return m_strHabitName; }
            set { m_strHabitName = value; }
        }
        public string M_strStartdate_dat
        {
            get { return m_strStartdate_dat; }
            set { m_strStartdate_dat = value; }
        }
        public string M_strEnddate_dat
        {
            get { return m_strEnddate_dat; }
            set { m_strEnddate_dat = value; }
        }
        public string M_strRemark_vchr
        {
            get { return m_strRemark_vchr; }
            set { m_strRemark_vchr = value; }
        }

    }
}
