/*
 * Holds area, form, patient, lock and employee strings plus two integers. None has an initializer,
 * so the strings start null and the integers start at 0.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clszanshiContent_sb
    {
        public string m_strAREAID;
        public string m_strAREANAME;
        public string m_strCREATEDATE;
        public string m_strFRMNAME;
        public string m_strINPATIENTDATE;
        public string m_strINPATIENTID;
        public string m_strLOCKID;
        public string m_strPatname;
        public string m_strRegistid;
        public string m_stremployid;
        public string m_stremployname;
        public string m_strfrmtype;
        public int m_intfrm;
        public int m_intsta;
    }
}
