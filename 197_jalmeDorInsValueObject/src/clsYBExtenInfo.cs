/*
 * Holds extra values alongside m_strRegisterid_chr. Every field except m_dblPercent is a string
 * that starts empty, including those whose names end in _int. m_dblPercent is a double that starts
 * at 0.
 */
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{

    [System.Serializable()]
    public class clsYBExtenInfo : clsJALMEDOR_BaseVO
    {
        public string m_strRegisterid_chr = string.Empty;
        public string m_strHaduseacctsum_int = string.Empty;
        public string m_strChronicsum_int = string.Empty;
        public string m_strEspecialcase_vchr = string.Empty;
        public string m_strFloorlevel_int = string.Empty;
        public string m_strInhosintroduce_vchr = string.Empty;
        public string m_strOntroduceaddress_vchr = string.Empty;
        public string m_strHoscontactname_vchr = string.Empty;
        public string m_strJyh_vchr = string.Empty;
        public double m_dblPercent;
    }

}
