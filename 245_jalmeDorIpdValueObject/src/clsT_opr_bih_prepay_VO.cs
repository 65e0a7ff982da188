/*
 * Serializable prepayment for one registration: amount, pay type, currency category, status and
 * balance flags, creation and deactivation data, and display names.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsT_opr_bih_prepay_VO : clsJALMEDOR_BaseVO{
        #pragma warning disable 1591
        public string m_strAreaName;
        public string m_strAREAID_CHR;
        public string m_strBALANCE_DAT;
        public string m_strBALANCEEMP_CHR;
        public string m_strCREATE_DAT;
        public string m_strCREATORID_CHR;
        public string m_strCreatorName;
        public string m_strCuyCateName;
        public string m_strDeactName;
        public string m_strDEACTIVATE_DAT;
        public string m_strDEACTID_CHR;
        public string m_strDES_VCHR;
        public string m_strLinerName;
        public string m_strPatientName;
        public string m_strPATIENTID_CHR;
        public string m_strPayName;
        public string m_strPayTayeName;
        /// <summary>
        /// m_strPREPAYID_CHR matches the field of the same name on clsT_opr_bih_payandprepaymap_Vo.
        /// </summary>
        public string m_strPREPAYID_CHR;
        public string m_strPREPAYINV_VCHR;
        public string m_strPRESSNO_VCHR;
        public string m_strREGISTERID_CHR;
        /// <summary>
        /// The amount is a double; its sign and range are not checked.
        /// </summary>
        public double m_dblMONEY_DEC;
        /// <summary>
        /// Flags and type codes default to 0 and are not tied to the name strings that describe
        /// them.
        /// </summary>
        public int m_intBALANCEFLAG_INT;
        public int m_intCUYCATE_INT;
        public int m_intISCLEAR_INT;
        public int m_intLINER_INT;
        public int m_intPAYTYPE_INT;
        public int m_intSTATUS_INT;
        public int m_intUPTYPE_INT;


        /// <summary>
        /// Eight name strings start empty; ids, dates, the invoice and press numbers and the
        /// description stay null.
        /// </summary>
        public clsT_opr_bih_prepay_VO() {
            this.m_strPatientName = "";
            this.m_strAreaName = "";
            this.m_strCreatorName = "";
            this.m_strDeactName = "";
            this.m_strCuyCateName = "";
            this.m_strLinerName = "";
            this.m_strPayTayeName = "";
            this.m_strPayName = "";
        }
        #pragma warning restore 1591
    }
}
