/*
 * Serializable map row linking a payment id to a prepayment id, with its own map id.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsT_opr_bih_payandprepaymap_Vo : clsJALMEDOR_BaseVO{
        #pragma warning disable 1591
        public string m_strMAPID_CHR;
        public string m_strPAYMONEYID_CHR;
        public string m_strPREPAYID_CHR;
        #pragma warning restore 1591
    }
}
