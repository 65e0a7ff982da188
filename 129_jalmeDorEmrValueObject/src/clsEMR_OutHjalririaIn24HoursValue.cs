/*
 * Holds one 24-hour admission and discharge record on top of clsTrackRecordContent, as public
 * fields with no behaviour. Strings start empty and dates start at DateTime.MinValue, so an
 * unfilled record never holds null in these fields.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 24小时内入出院记录
    /// </summary>
    [Serializable]
    public class clsEMR_OutHjalririaIn24HoursValue : clsTrackRecordContent
    {
        /// <summary>
        /// m_lngEMR_SEQ is the only numeric field and has no initializer, so it starts at 0.
        /// </summary>
        public long m_lngEMR_SEQ;
        public string m_strREGISTERID_CHR = string.Empty;
        public string m_strREPRESENTOR = string.Empty;

        /// <summary>
        /// Text fields come in pairs: the plain value, then a field with the same name plus XML.
        /// </summary>
        public string m_strMAINDESCRIPTION = string.Empty;
        public string m_strMAINDESCRIPTIONXML = string.Empty;

        public string m_strINHJALRIRIAINSTANCE = string.Empty;
        public string m_strINHJALRIRIAINSTANCEXML = string.Empty;

        /// <summary>
        /// The admission diagnosis, the discharge diagnosis and the discharge advice each have two
        /// numbered slots, 1 and 2, and each slot has its own XML pair.
        /// </summary>
        public string m_strINHJALRIRIADIAGNOSE1 = string.Empty;
        public string m_strINHJALRIRIADIAGNOSE1XML = string.Empty;
        public string m_strINHJALRIRIADIAGNOSE2 = string.Empty;
        public string m_strINHJALRIRIADIAGNOSE2XML = string.Empty;

        public string m_strDIAGNOSECORUSE = string.Empty;
        public string m_strDIAGNOSECORUSEXML = string.Empty;

        public string m_strOUTHJALRIRIAINSTANCE = string.Empty;
        public string m_strOUTHJALRIRIAINSTANCEXML = string.Empty;

        public string m_strOUTHJALRIRIADIAGNOSE1 = string.Empty;
        public string m_strOUTHJALRIRIADIAGNOSE1XML = string.Empty;
        public string m_strOUTHJALRIRIADIAGNOSE2 = string.Empty;
        public string m_strOUTHJALRIRIADIAGNOSE2XML = string.Empty;

        public string m_strOUTHJALRIRIAADVICE1 = string.Empty;
        public string m_strOUTHJALRIRIAADVICE1XML = string.Empty;
        public string m_strOUTHJALRIRIAADVICE2 = string.Empty;
        public string m_strOUTHJALRIRIAADVICE2XML = string.Empty;

        /// <summary>
        /// The four signature fields have no XML counterparts.
        /// </summary>
        public string m_strDOCTORSIGN = string.Empty;
        public string m_strDOCTORSIGNNAME = string.Empty;
        public string m_strDOCTORINPATIENTSIGN = string.Empty;
        public string m_strDOCTORINPATIENTNAME = string.Empty;

        /// <summary>
        /// Both dates default to DateTime.MinValue, which callers can test for to tell an unset
        /// date.
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public DateTime m_dtmOutHjalriria24Hours = DateTime.MinValue;
        public string m_strINMEDTYPE = string.Empty;
    }
}
