/*
 * Holds one medicine master record: ids, names, PY and WB codes, and the type, preparation type
 * and maker with their names. It also keeps spec, pack quantity, dosage and its unit, outpatient
 * and inpatient units, trade and unit prices, usage, an insurance id and several flags. Most
 * yes-or-no attributes are held as strings and the rest as ints.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsMedicines 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsMedicine_VO : clsJALMEDOR_BaseVO
    {
        /// <roseuid>4673FC041F2B</roseuid>
        public clsMedicine_VO()
        {
        }
        /// <summary>
        /// No field has an initializer and the constructor sets nothing, so strings start null and
        /// numbers at 0.
        /// </summary>
        public string m_strMEDICINEID_CHR;
        public string m_strMEDICINENAME_VCHR;
        public string m_strMEDICINETYPEID_CHR;
        public string m_strMEDICINETYPENAME_CHR;
        public string m_strMEDSPEC_VCHR;
        /// <summary>
        /// Pack quantity, dosage and the two prices are double, not decimal.
        /// </summary>
        public double m_dblPACKQTY_DEC;
        public string m_strMEDICINESTDID_CHR;
        public string m_strPYCODE_CHR;
        public string m_strWBCODE_CHR;
        public string m_strMEDICINEPREPTYPE_CHR;
        public string m_strMEDICINEPREPTYPENAME_CHR;
        public string m_strPRODUCTORID_CHR;
        public string m_strPRODUCTORNAME_CHR;
        public string m_strISANAESTHESIA_CHR;
        public string m_strISCHLORPROMAZINE_CHR;
        public string m_strISCOSTLY_CHR;
        public string m_strISSELF_CHR;
        public string m_strISIMPORT_CHR;
        public string m_strISSELFPAY_CHR;
        public string m_strMEDICINEENGNAME_VCHR;
        public string m_strASSISTCODE_CHR;
        public double m_dblDOSAGE_DEC;
        public string m_strDOSAGEUNIT_CHR;
        public string m_strDOSAGEUNITNAME_CHR;
        public string m_strOPUNIT_CHR;
        public string m_strOPUNITNAME_CHR;
        public string m_strIPUNIT_CHR;
        public string m_strIPUNITNAME_CHR;
        public int m_intNOQTYFLAG_INT;
        public double m_dblTRADEPRICE_MNY;
        public double m_dblUNITPRICE_MNY;
        public int m_intIPNOQTYFLAG_INT;
        public int m_intPOFLAG_INT;
        public string m_strUSAGEID_CHR;
        public int m_intOPCHARGEFLG_INT;
        public int m_intIPCHARGEFLG_INT;
        public int m_intIFSTOP_INT;
        public string m_strINSURANCEID_VCHR;
    }
}
