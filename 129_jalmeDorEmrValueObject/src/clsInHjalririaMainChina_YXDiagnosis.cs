/*
 * Serializable diagnosis row in which every field, including dates, the sequence number and the
 * ICD code, is a string that starts null. Rows are gathered in the collection's m_objDiagnosisArr.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsInHjalririaMainChina_YXDiagnosis
    {
        public string m_strDEACTIVEDDATE;
        public string m_strDEACTIVEDOPERATORID;
        public string m_strDIAGNOSIS;
        public string m_strDIAGNOSISTYPE;
        public string m_strICD10;
        public string m_strINPATIENTDATE;
        public string m_strINPATIENTID;
        public string m_strLASTMODIFYDATE;
        public string m_strLASTMODIFYUSERID;
        public string m_strOPENDATE;
        public string m_strRegisterID;
        public string m_strRESULT;
        public string m_strSEQID;
    }
}
