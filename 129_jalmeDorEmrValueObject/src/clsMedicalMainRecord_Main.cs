/*
 * Holds the header part of one medical main record: patient and date keys plus status. Most
 * diagnosis texts are kept as XML strings beside their sequence and ICD fields. Only
 * m_strRegisterID has an initializer; the other strings start null and m_intISHANDIN starts at 0.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
   public class clsMedicalMainRecord_Main
    {
        public string m_strInPatientID;
        public string m_strInPatientDate;
        public string m_strOpenDate;
        public string m_strCreateUserID;
        public string m_strDeActivedDate;
        public string m_strDeActivedOperatorID;
        public string m_strStatus;
        /// <summary>
        /// The XML-suffixed fields match the names of plain-text fields in
        /// clsMedicalMainRecord_Content, such as m_strTransfers and m_strDiagnosis, with XML
        /// appended.
        /// </summary>
        public string m_strTransfersXML;
        public string m_strDiagnosisXML;
        public string m_strBuildBedXML;
        public string m_strMainDiagnosisXML;
        public string m_strMainSeq;
        public string m_strICD_10OfMain;
        public string m_strSubsidiaryDiagnosisXML;
        public string m_strSubsidiaryDiagnosisSEQ;
        public string m_strICDofSubsidiaryDiagnosis;
        public string m_strSubsidiaryDiagnosisAXML;
        public string m_strSubsidiaryDiagnosisSEQA;
        public string m_strICDofSubsidiaryDiagnosisA;
        public string m_strSubsidiaryDiagnosisBXML;
        public string m_strSubsidiaryDiagnosisSEQB;
        public string m_strICDofSubsidiaryDiagnosisB;
        public string m_strComplicationXML;
        public string m_strComplication2;
        public string m_strICDComplication;
        public string m_strComplicationAXML;
        public string m_strComplication2A;
        public string m_strICDComplicationA;
        public string m_strInfectXML;
        public string m_strInfect2;
        public string m_strICDInfect;
        public string m_strPathologyXML;
        public int m_intISHANDIN;
        /// <summary>
        /// Starts as an empty string rather than null, unlike every other string field in this
        /// type, so reading it before assignment gives no null.
        /// </summary>
        public string m_strRegisterID = string.Empty;
    }
}
