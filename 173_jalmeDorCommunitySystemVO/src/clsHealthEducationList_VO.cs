/*
 * Carries one row of a health education activity list. It holds the community, the resident's
 * code, name, card and sex, and the activity's time, place, type, organizers, partner and
 * educator. Unlike most classes here, the fields are private. Each is reached through one plain
 * get/set property with the M_ prefix and no checks, so nulls pass through unchanged.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsHealthEducationList_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// No initializers: strings start null, the id starts at 0 and the activity time at
        /// DateTime.MinValue.
        /// </summary>
        private long m_lngSeqId_int;
        private string m_strCommunityName_vchr;
        private string m_strINHABITANTCODE_CHR;
        private string m_strINHABITANTNAME_VCHR;
        private string m_strPATIENTCARDID_CHR;
        private string m_strSEX_VCHR;
        /// <summary>
        /// The only non-string detail. Because it is a DateTime, code that formats a list must
        /// handle the MinValue left by an unset row.
        /// </summary>
        private DateTime m_dtmactivitytime_dat;
        private string m_stractivityaddr_vchr;
        private string m_stractivitytype_vchr;
        private string m_strorganizers_vchr;
        private string m_strpartner_vchr;
        private string m_streducator_vchr;


        /// <summary>
        /// Each property name differs from its field only by the capital M, so a rename must update
        /// both together.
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
        public DateTime M_dtmactivitytime_dat
        {
            get { return m_dtmactivitytime_dat; }
            set { m_dtmactivitytime_dat = value; }
        }
        public string M_stractivityaddr_vchr
        {
            get { return m_stractivityaddr_vchr; }
            set { m_stractivityaddr_vchr = value; }
        }
        public string M_stractivitytype_vchr
        {
            get { return m_stractivitytype_vchr; }
            set { m_stractivitytype_vchr = value; }
        }
        public string M_strorganizers_vchr
        {
            get { return m_strorganizers_vchr; }
            set { m_strorganizers_vchr = value; }
        }
        public string M_strpartner_vchr
        {
            get { return m_strpartner_vchr; }
            set { m_strpartner_vchr = value; }
        }
        public string M_streducator_vchr
        {
            get { return m_streducator_vchr; }
            set { m_streducator_vchr = value; }
        }
    }
}
