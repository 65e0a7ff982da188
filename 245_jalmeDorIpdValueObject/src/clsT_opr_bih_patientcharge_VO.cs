/*
 * Serializable charge on one patient registration: the item, amount, unit price and discount, the
 * areas, operators and dates of creation, activation and deactivation, and status flags, with name
 * strings beside many coded fields.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsT_opr_bih_patientcharge_VO : clsJALMEDOR_BaseVO {
        #pragma warning disable 1591
        public string m_strACTIVE_DAT;
        public string m_strActivateTypeName;
        public string m_strActivatorName;
        public string m_strACTIVATOR_CHR;
        /// <summary>
        /// Amount and discount are floats while the unit price is a double, so products of them are
        /// computed in double after widening.
        /// </summary>
        public float m_fltAMOUNT_DEC;
        public string m_strCALCCATEID_CHR;
        public string m_strCHARGEITEMID_CHR;
        public string m_strCHARGEITEMNAME_CHR;
        public string m_strCHEARACCOUNT_DAT;
        public string m_strCLACAREA_CHR;
        public string m_strClacAreaName;
        public string m_strCREATE_DAT;
        public string m_strCREATEAREA_CHR;
        public string m_strCreateAreaName;
        public string m_strCreateTypeName;
        public string m_strCREATOR_CHR;
        public string m_strCreatorName;
        public string m_strDAYACCOUNTID_CHR;
        public string m_strDEACTIVATE_DAT;
        public string m_strDEACTIVATOR_CHR;
        public string m_strDeactivatorName;
        public string m_strDES_VCHR;
        public float m_fltDISCOUNT_DEC;
        public string m_strINVCATEID_CHR;
        public string m_strIsmePayName;
        public string m_strItemIpcalcTypeName;
        public string m_strItemIpinvTypeName;
        public string m_strMODIFY_DAT;
        public string m_strOPERATOR_CHR;
        public string m_strOperatorName;
        public string m_strORDEREXECID_CHR;
        public string m_strORDERID_CHR;
        public string m_strPatientName;
        public string m_strPATIENTID_CHR;
        public string m_strPAYMONEYID_CHR;
        /// <summary>
        /// m_strPAYMONEYID_CHR and m_strDAYACCOUNTID_CHR share names with fields on
        /// clsT_opr_bih_paymoney_VO and clsT_opr_bih_dayaccount_VO.
        /// </summary>
        public string m_strPCHARGEID_CHR;
        public string m_strREGISTERID_CHR;
        public string m_strUNIT_VCHR;
        public double m_dblUNITPRICE_DEC;
        /// <summary>
        /// Type and status codes are ints with no range check; their name strings are filled
        /// separately and are not derived from them.
        /// </summary>
        public int m_intACTIVATETYPE_INT;
        public int m_intCREATETYPE_INT;
        public int m_intISMEPAY_INT;
        public int m_intISRICH_INT;
        public int m_intORDEREXECTYPE_INT;
        /// <summary>
        /// Two status codes, m_intPSTATUS_INT and m_intSTATUS_INT, are separate fields both
        /// defaulting to 0.
        /// </summary>
        public int m_intPSTATUS_INT;
        public int m_intSTATUS_INT;

        /// <summary>
        /// Eleven name strings start empty; m_strPatientName, ids, dates and the rest stay null.
        /// </summary>
        public clsT_opr_bih_patientcharge_VO() {
            this.m_strClacAreaName = "";
            this.m_strCreateAreaName = "";
            this.m_strItemIpcalcTypeName = "";
            this.m_strItemIpinvTypeName = "";
            this.m_strCreatorName = "";
            this.m_strOperatorName = "";
            this.m_strDeactivatorName = "";
            this.m_strIsmePayName = "";
            this.m_strCreateTypeName = "";
            this.m_strActivatorName = "";
            this.m_strActivateTypeName = "";
        }
        #pragma warning restore 1591
    }
}
