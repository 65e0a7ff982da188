/*
 * Defines two serializable records: a main consultation entry with create, modify and delete audit
 * fields, and an organ entry carrying its own order number.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Consultation records Description：female consultation records.
    /// </summary>
    [Serializable()]
    public class clsConsultationRecord_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public int m_intSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public int m_intSTATUS_INT;
        public string m_strHZYY_VCHR;
        public string m_strHZYJ_VCHR;
        /// <summary>
        /// These DateTime fields cannot be null, so an entry never modified or deleted still holds
        /// DateTime.MinValue in the matching date field, and callers must test for that value
        /// instead of null.
        /// </summary>
        public DateTime m_dtmCONSULTATIONDATE_DAT;
        public DateTime m_dtmCREATEDATE_DAT;
        public string	m_strCREATEDOCTORID_CHR;
        public string	m_strCREATEDOCTORNAME_VCHR;
        public string	m_strMODIFYUSERID_CHR;
        public string	m_strMODIFYUSERNAME_VCHR;
        public DateTime	m_dtmMODIFYDATE_DAT;
        public string	m_strDELETEUSERID_CHR;
        public string	m_strDELETEUSERNAME_VCHR;
        public DateTime	m_dtmDELETEDATE_DAT;
        #endregion		
    }


    /// <summary>
    /// Consultation records Description：fetal organ,Pelvic B ultrasound (75006).
    /// </summary>
    [Serializable()]
    public class clsConsultationRecordOrgan_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        /// <summary>
        /// Nothing in these classes links this int key to a main record's key.
        /// </summary>
        public int m_intMAINSEQID_INT;
        public string	m_strINHABITANTCODE_CHR;
        public string	m_strORGAN_VCHR;
        public string	m_strSIGN_VCHR;
        public int m_intORDER_INT;
        #endregion		
    }
}
