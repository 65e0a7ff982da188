/*
 * Serializable order category definition: names, source table and key, view and display types,
 * attach and charge settings, and order sequence.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsT_aid_bih_ordercate_VO : clsJALMEDOR_BaseVO {

        #pragma warning disable 1591
        /// <summary>
        /// Class and DLL names are plain strings; nothing here loads or checks them.
        /// </summary>
        public string m_strCLASSNAME_VCHR;
        public string m_strDES_VCHR;
        public string m_strDLLNAME_VCHR;
        public string m_strIsAttach;
        public string m_strNAME_CHR;
        public string m_strOPRADD_VCHR;
        public string m_strOPRUPD_VCHR;
        public string m_strORDERCATEID_CHR;
        public string m_strSOURCETABLE_VCHR;
        public string m_strTABLEPK_VCHR;
        public string m_strVIEWNAME_VCHR;
        public int m_intCHANGETYPE_INT;
        public int m_intChargeType;
        public int m_intDOSAGEVIEWTYPE;
        /// <summary>
        /// Frequency, dosage, usage, append and quantity view types are plain ints with no range
        /// checked here.
        /// </summary>
        public int m_intExecuFrenquenceType;
        public int m_intExAppendFirstTime_int;
        public int m_intSAMEORDER_INT;
        public int isControlMoney;
        public int m_intAPPENDVIEWTYPE_INT;
        public int m_intAUTOSHOW_INT;
        public int m_intISATTACH_INT;
        public int m_intQTYVIEWTYPE_INT;
        public int m_intSelect;
        public int m_intORDERSELECT_INT;
        public int m_intORDERSEQ_INT;
        public int m_intUSAGEVIEWTYPE;
        public string m_strUSERCODE_VCHR;

        /// <summary>
        /// Defaults differ by field: charge type and same-order flag start at 1, change type at 2,
        /// and four strings empty; every other int is 0 and other strings null.
        /// </summary>
        public clsT_aid_bih_ordercate_VO() {
            this.m_strIsAttach = "";
            this.m_strVIEWNAME_VCHR = "";
            this.m_intChargeType = 1;
            this.m_strUSERCODE_VCHR = "";
            this.m_intSAMEORDER_INT = 1;
            this.m_intCHANGETYPE_INT = 2;
        }
        #pragma warning restore 1591
    }
}
