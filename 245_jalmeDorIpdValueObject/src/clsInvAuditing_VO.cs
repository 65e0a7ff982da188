/*
 * Serializable invoice auditing record whose five fields, including the status and date, are all
 * strings.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsInvAuditing_VO : clsJALMEDOR_BaseVO
    {
        public string strBASESEQID_CHR;
        public string strCFEMPID_CHR;
        public string strCF_DAT;
        public string strSEQID_CHR;
        public string strSTATUS_INT;

    }
}
