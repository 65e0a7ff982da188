/*
 * Serializable default change item: quantity and prices as doubles plus item strings that all
 * start empty.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsDefaultChangeItem_VO : clsJALMEDOR_BaseVO {

        #pragma warning disable 1591
        public double m_dblQTY_DEC;
        public double m_dblPRICE_MNY;
        /// <summary>
        /// The total is stored, not derived from quantity and price, so the caller keeps the three
        /// consistent.
        /// </summary>
        public double m_dblTOLPRICE_MNY;
        public int m_intOPCHARGEFLG_INT;
        public string m_strITEMID_CHR = String.Empty;
        public string m_strITEMSRCID_VCHR = String.Empty;
        public string m_strITEMCODE_VCHR = String.Empty;
        public string m_strITEMNAME_VCHR = String.Empty;
        public string m_strITEMSPEC_VCHR = String.Empty;
        public string m_strITEMUNIT_VCHR = String.Empty;

        #pragma warning restore 1591
    }
}
