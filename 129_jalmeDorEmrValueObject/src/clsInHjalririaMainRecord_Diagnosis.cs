/*
 * Holds a diagnosis entry as strings under mostly upper-case names, unlike its mixed-case
 * siblings. m_strDIAGNOSISTYPEBMY and m_strICD10BMY sit beside unsuffixed twins, and every field
 * starts as null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsInHjalririaMainRecord_Diagnosis
    {
        public string m_strRegisterID;
        public string m_strINPATIENTID;
        public string m_strINPATIENTDATE;
        public string m_strOPENDATE;
        public string m_strLASTMODIFYDATE;
        public string m_strLASTMODIFYUSERID;
        public string m_strDEACTIVEDDATE;
        public string m_strDEACTIVEDOPERATORID;
        public string m_strSEQID;
        public string m_strDIAGNOSISTYPE;
        public string m_strICD10;
        public string m_strRESULT;
        public string m_strDIAGNOSIS;
        public string m_strAdmissionCondition;
        public string m_strDIAGNOSISTYPEBMY;
        public string m_strICD10BMY;
    }
}
