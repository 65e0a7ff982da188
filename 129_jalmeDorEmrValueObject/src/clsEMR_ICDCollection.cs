/*
 * Holds one ICD entry tied to form, control and register IDs, together with its sort order and
 * status, on a clsJALMEDOR_BaseVO base.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;
    using jalmeDor.Base.ValueObject;

    [Serializable]
    public class clsEMR_ICDCollection : clsJALMEDOR_BaseVO
    {
        public string m_strCONTROLDESC_VCHR = string.Empty;
        public string m_strCONTROLID_VCHR = string.Empty;
        public string m_strFORMDESC_VCHR = string.Empty;
        public string m_strFORMID_VCHR = string.Empty;
        public string m_strICDCODE_VCHR = string.Empty;
        public string m_strICDNAME_VCHR = string.Empty;
        public string m_strREGISTERID_CHR = string.Empty;
        /// <summary>
        /// The record date and the integer and long fields have no initializer, so they start at
        /// DateTime.MinValue and 0.
        /// </summary>
        public DateTime m_dtmRECORDDATE_DAT;
        public long m_lngSEQUENCESID;
        public int m_intSORTID_INT;
        public int m_intSTATUS_INT;
    }
}
