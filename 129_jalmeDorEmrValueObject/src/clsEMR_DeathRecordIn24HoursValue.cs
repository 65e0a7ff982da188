/*
 * Holds one record's data on top of clsTrackRecordContent, with no behaviour of its own: two
 * attendee arrays, a set of text items each stored as a plain value and a matching XML value, two
 * doctor signature pairs and two dates. Callers must keep each plain value and its XML twin in
 * step. Strings start empty and dates start at DateTime.MinValue, so only the two arrays can read
 * as null on a new instance.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsEMR_DeathRecordIn24HoursValue : clsTrackRecordContent
    {
        public long m_lngEMR_SEQ = 0;
        /// <summary>
        /// This array and the name array below have no initializer, so both are null until assigned
        /// and must be checked before iterating.
        /// </summary>
        public String[] m_strAttendeeIDArr;
        public String[] m_strAttendeeNameArr;
        public String m_strREPRESENTOR = string.Empty;
        public String m_strMAINDESCRIPTION = string.Empty;
        public String m_strMAINDESCRIPTIONXML = string.Empty;
        public String m_strINHJALRIRIAINSTANCE = string.Empty;
        public String m_strINHJALRIRIAINSTANCEXML = string.Empty;
        public String m_strINHJALRIRIADIAGNOSE1 = string.Empty;
        public String m_strINHJALRIRIADIAGNOSE1XML = string.Empty;
        public String m_strINHJALRIRIADIAGNOSE2 = string.Empty;
        public String m_strINHJALRIRIADIAGNOSE2XML = string.Empty;
        public String m_strSALVAGEINSTANCE = string.Empty;
        public String m_strSALVAGEINSTANCEXML = string.Empty;
        public String m_strDEATHCAUSATION1 = string.Empty;
        public String m_strDEATHCAUSATION1XML = string.Empty;
        public String m_strDEATHCAUSATION2 = string.Empty;
        public String m_strDEATHCAUSATION2XML = string.Empty;
        public String m_strDEATHDIAGNOSE1 = string.Empty;
        public String m_strDEATHDIAGNOSE1XML = string.Empty;
        public String m_strDEATHDIAGNOSE2 = string.Empty;
        public String m_strDEATHDIAGNOSE2XML = string.Empty;
        public String m_strDOCTORSIGN = string.Empty;
        public String m_strDOCTORSIGNNAME = string.Empty;
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public DateTime m_dtmDeadTime = DateTime.MinValue;
        public String m_strDOCTORINPEIENTSIGN = string.Empty;
        public String m_strDOCTORINPETENTSIGNNAME = string.Empty;
        public string m_strINMEDTYPE = string.Empty;
    }
}
