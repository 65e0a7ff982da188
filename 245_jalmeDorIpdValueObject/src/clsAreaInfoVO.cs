/*
 * Serializable area record on clsJALMEDOR_BaseVO holding six string fields, among them a
 * department's id and name and its parent department's id and name.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsAreaInfoVO : clsJALMEDOR_BaseVO {

        #pragma warning disable 1591
        public string m_strCODE_VCHR;
        public string m_strDEPTID_CHR;
        public string m_strDEPTNAME_VCHR;
        public string m_strPARENTDEPTID;
        public string m_strPARENTDEPTNAME;
        public string m_strPYCODE_CHR;

        #pragma warning restore 1591
    }
}
