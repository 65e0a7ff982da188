/*
 * Serializable digital-signature record that adds signature, form, key and description text to the
 * employee base object. Strings start empty and the sign date starts at DateTime.MinValue, which
 * marks an unset date.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsEmrDigitalSign_VO : clsEmrEmployeeBase_VO
    {
        public string m_strDESCRIPTION_VCHR = string.Empty;
        public string m_strDSCONTENT_TXT = string.Empty;
        public string m_strFORMID_VCHR = string.Empty;
        public string m_strFORMRECORDID_VCHR = string.Empty;
        /// <summary>
        /// Declared long despite its int prefix, so values beyond the int range fit.
        /// </summary>
        public long m_intSIGNID_INT;
        public string m_strPUBLICKEY_TXT = string.Empty;
        public string m_strRegisterId = string.Empty;
        public string m_strSIGNIDID_VCHR = string.Empty;
        public string m_strSIGNNAME_VCHR = string.Empty;
        public string m_strSTRUCT_TXT = string.Empty;
        public DateTime m_datSIGNDATE_DAT = DateTime.MinValue;
    }   
}
