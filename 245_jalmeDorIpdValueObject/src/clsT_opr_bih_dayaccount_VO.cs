/*
 * Serializable daily account for one patient registration with charge and clearing amounts as
 * doubles, clearing operators and dates as strings, and display names.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsT_opr_bih_dayaccount_VO : clsJALMEDOR_BaseVO{
        #pragma warning disable 1591
        public string m_strAreaName;
        public string m_strAREAID_CHR;
        public string m_strCHEARMP_DAT;
        public string m_strCLEARHPOPTID_CHR;
        public string m_strCLEARHP_DAT;
        public string m_strCLEARMPOPTID_CHR;
        public string m_strClearHpoptName;
        public string m_strClearMpoptName;
        public string m_strDAYACCOUNTID_CHR;
        public string m_strPatientName;
        public string m_strPATIENTID_CHR;
        public string m_strREGISTERID_CHR;
        public string m_strSQUARE_DAT;
        /// <summary>
        /// Amounts are doubles, so sums of many entries can carry binary rounding; nothing here
        /// ties the cleared amounts to the charged ones.
        /// </summary>
        public double m_dblCHARGE_DEC;
        public double m_dblCHGOFHEPAY_DEC;
        public double m_dblCHGOFMEPAY_DEC;
        public double m_dblCLEARCHG_DEC;
        public double m_dblCLEARCHGOFHE_DEC;
        public double m_dblCLEARCHGOFME_DEC;
        public int m_intORDERNO_INT;


        /// <summary>
        /// Only the four display names start empty; ids and dates stay null.
        /// </summary>
        public clsT_opr_bih_dayaccount_VO() {
            this.m_strPatientName = "";
            this.m_strClearMpoptName = "";
            this.m_strClearHpoptName = "";
            this.m_strAreaName = "";
        }
        #pragma warning restore 1591
    }
}
