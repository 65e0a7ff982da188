/*
 * Serializable record of one delivery, with only public fields: a sequence ID, inhabitant code and
 * pregnancy number alongside labour timings, coded outcomes and operator details.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    #region clsParturitionrecord_VO
    [Serializable]
    public class clsParturitionrecord_VO : clsJALMEDOR_BaseVO
    {
        public int m_intSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public int m_intPREGNANCYNO_INT;
        /// <summary>
        /// Despite the m_str prefix this is a DateTime, as are the other _DAT fields and the timing
        /// fields below; unassigned they stay DateTime.MinValue.
        /// </summary>
        public DateTime m_strPARTURITIONDATE_DAT;
        public string m_strPREGNANCYWEEK_VCHR;
        public int m_intACCOUCHEUNIT_INT;
        public string m_strMIDWIFE;
        public DateTime m_strCLONICCONTRACTIONSTDATE_DAT;
        public DateTime m_strCAULRUPTUREDATE_DAT;
        public string m_strCAULRUPTURE_CHR;
        public DateTime m_strUTERINESCOOPSPLAY_DAT;
        public DateTime m_strFETUSPARTURITION_DAT;
        public DateTime m_strPLACENTAPARTURITION_DAT;
        /// <summary>
        /// Total labour is held as a DateTime, not a duration, so any length has to be worked out
        /// by the caller.
        /// </summary>
        public DateTime m_strTOTALLABOR_DAT;
        public int m_intPARTURITIONMODE_INT;
        public string m_strPARTURITIONMODEsec_CHR;
        public int m_intFETUSPOSITION_INT;
        public string m_strPLACENTAINTEGRITY;
        public int m_intPERINEUMSTATE_INT;
        public int m_intPUERPERASTATE_INT;
        public string m_strPARTURITIONMEDICATION_CHR;
        /// <summary>
        /// Bleeding amounts and the two blood-pressure readings below are plain integers with no
        /// unit or range check here.
        /// </summary>
        public int m_intINTRAPARTUMHEMORRHAGE;
        public int m_intPOSTPARTUMHEMORRHAGE;
        public int m_intPOSTPARTUMSYSTOLICPR_INT;
        public int m_intPOSTPARTUMDIASTOLICPR_INT;
        public string m_strPARTURITIONCOMPLICATION_CHR;
        public string m_strPagCOMPLICATION_VCHR;
        public int m_intNEONATALNUMBER_INT;
        public DateTime m_strCHANGEHOSTDATE_DAT;
        public string m_strCAUSE_CHR;
        public int m_intSTATUS;
        public string m_strOPERATORID_CHR;
        public DateTime m_strOPERATEDATE_DAT;
    }
    #endregion
}
