/*
 * Consultation record built on clsTrackRecordContent. It holds requesting and consulting doctors
 * in four string arrays, department IDs with their names, and text sections each kept as a plain,
 * a _Right and an Xml string. Clone gives a shallow copy, and a treatment ID field is added beside
 * the department fields.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    // CPOE会诊单

    [Serializable]
    public class clsConsultationCPRecordContent : clsTrackRecordContent, ICloneable
    {
        /// <summary>
        /// Int fields without initializers start at 0, and the four doctor arrays start null.
        /// </summary>
        public int m_intConsultationTime;
        public string[] m_strRequestDoctorIDArr;
        public string[] m_strRequestDoctorNameArr;
        public string[] m_strConsultationDoctorIDArr;
        public string[] m_strConsultationDoctorNameArr;
        public int m_intHASREPLIED;
        /// <summary>
        /// MemberwiseClone copies array references, so changing an element of
        /// m_strRequestDoctorIDArr on the clone also changes it on the source. Assign a new array
        /// to the clone to keep them apart.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        public string m_strTREATID = string.Empty; // 诊疗单ID
        public string m_strApplyConsultationDeptID = string.Empty;
        public string m_strApplyConsultationDeptName = string.Empty;
        public string m_strAskConsultationDeptID = string.Empty;
        public string m_strAskConsultationDeptName = string.Empty;
        public string m_strConsultationDeptID = string.Empty;
        public string m_strConsultationDeptName = string.Empty;
        public string m_strCaseHistory_Right = string.Empty;
        public string m_strCaseHistory = string.Empty;
        public string m_strCaseHistoryXml = string.Empty;
        public string m_strConsultationOrder_Right = string.Empty;
        public string m_strConsultationOrder = string.Empty;
        public string m_strConsultationOrderXml = string.Empty;
        public string m_strConsultationIdea_Right = string.Empty;
        public string m_strConsultationIdea = string.Empty;
        public string m_strConsultationIdeaXml = string.Empty;
        public string m_strMainDoctorID = string.Empty;
        public string m_strMainDoctorName = string.Empty;
        public DateTime m_dtmConsultationDate = DateTime.MinValue;
        public string m_strOtherHjalririaXML = string.Empty;
        public string m_strOtherHjalriria = string.Empty;
        public string m_strOtherHjalriria_RIGHT = string.Empty;
    }
}
