/*
 * Serializable payment settlement for one registration with amounts as doubles, settle, target and
 * balance type codes, clearing data, and display names for the coded fields.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsT_opr_bih_paymoney_VO : clsJALMEDOR_BaseVO{
        #pragma warning disable 1591
        public string m_strAreaName;
        public string m_strAREAID_CHR;
        public string m_strBalanceTOTypeName;
        public string m_strCHEARACT_DAT;
        public string m_strCLEARACTID_CHR;
        public string m_strClearActName;
        public string m_strCREATE_DAT;
        public string m_strCREATOR_CHR;
        public string m_strCreatorName;
        public string m_strPatientName;
        public string m_strPATIENTID_CHR;
        public string m_strCLEARINV_VCHR;
        /// <summary>
        /// m_strPAYMONEYID_CHR matches the field of the same name on
        /// clsT_opr_bih_payandprepaymap_Vo and clsT_opr_bih_patientcharge_VO.
        /// </summary>
        public string m_strPAYMONEYID_CHR;
        public string m_strREGISTERID_CHR;
        public string m_strSquareTypeName;
        public string m_strTargetFlagName;
        public double m_dblCBMONEY_DEC;
        public double m_dblYSMONEY_DEC;
        /// <summary>
        /// Type codes and their name strings are set independently; changing a code does not update
        /// its name.
        /// </summary>
        public int m_intSQUARETYPE_INT;
        public int m_intTARGETFLAG_INT;
        public int m_intBALANCETOTYPE_INT;
        public double m_dblBJMONEY_DEC;


        /// <summary>
        /// Seven name strings start empty; ids, dates and the invoice string stay null.
        /// </summary>
        public clsT_opr_bih_paymoney_VO() {
            this.m_strPatientName = "";
            this.m_strAreaName = "";
            this.m_strCreatorName = "";
            this.m_strSquareTypeName = "";
            this.m_strTargetFlagName = "";
            this.m_strClearActName = "";
            this.m_strBalanceTOTypeName = "";
        }
        #pragma warning restore 1591
    }
}
