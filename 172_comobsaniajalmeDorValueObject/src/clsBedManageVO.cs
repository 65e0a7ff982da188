/*
 * Carries one bed's row for bed management. It joins bed identity and status with the occupying
 * patient's registration, diagnosis, pay type and charge items. Every field is a string, including
 * those whose names end in _INT, _DAT or _MNY, so callers must parse them before doing arithmetic
 * or comparisons.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 床位管理VO
    /// </summary>
    [Serializable()]
    public class clsBedManageVO : clsJALMEDOR_BaseVO
    {
        public string m_strBEDID_CHR;
        public string m_strCODE_CHR;
        public string m_strSTATUS_INT;
        public string m_strSTATUSNAME;
        public string m_strCATEGORYNAME;
        public string m_strSEXNAME;
        public string m_strREGISTERID_CHR;
        public string m_strINPATIENTID_CHR;
        public string m_strNAME_VCHR;
        public string m_strSEX_CHR;
        public string m_strBIRTH_DAT;
        public string m_strINPATIENT_DAT;
        public string m_strMAINDOC;
        public string m_strICD10DIAGTEXT_VCHR;
        public string m_strPAYTYPENAME_VCHR;
        public string m_strPAYTYPEID_CHR;
        public string m_strINTERNALFLAG_INT;
        public string m_strSTATE_INT;
        public string m_strPSTATUS_INT;        
        public string m_strDIAGNOSEID_CHR;
        public string m_strITEMNAME_VCHR;
        /// <summary>
        /// The rate is held as text, so a null or empty value has to be handled before converting
        /// it to a number.
        /// </summary>
        public string m_strRATE_MNY;
        public string m_strEATDICCATE;
        public string m_strNURSECATE;
        public string m_strAIRCHARGEITEM;
        public string m_strAIRRATE_MNY;
        public string m_strWRAPBED;


    }
}
