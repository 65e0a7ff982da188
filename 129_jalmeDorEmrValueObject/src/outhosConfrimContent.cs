/*
 * Serializable record content extending clsTrackRecordContent with a date, doctor and nurse
 * ID/name pairs and further strings; the date starts at DateTime.MinValue and every string at
 * string.Empty.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class outhosConfrimContent : clsTrackRecordContent
    {
        public DateTime m_dtmOutHjalririaDate = DateTime.MinValue;
        public string m_strMainDoctorID = string.Empty;
        public string m_strMainDoctorName = string.Empty;
        public string m_strNurseID = string.Empty;
        public string m_strNruseName = string.Empty;
        public string m_strReturnDay = string.Empty;
        public string m_strGuang = string.Empty;
        public string m_strTellother = string.Empty;
        public string m_strTelephone = string.Empty;
    }
}
