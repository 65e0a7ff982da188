/*
 * Holds one member file's health risk factors as public fields: smoking, drinking, medicine
 * reliance, living conditions, diet, exercise, family history of several conditions for each
 * relative, the member's own diagnoses with years, operation, family smoking and drinking. There
 * is no logic: every int defaults to 0 and every string to null, so an unrecorded flag reads the
 * same as a recorded zero.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 健康危险因素表。（CS_HealthDangerFactor）
    /// </summary>
    [Serializable]
    public class cls_CS_HealthDangerFactor_VO : clsJALMEDOR_BaseVO
    {
        public string m_strMEMBERFILECODEID_CHR;
        public string m_strSMOKESTATUS_VCHR;
        /// <summary>
        /// Start values and daily amounts are ints, while the status fields beside them are
        /// strings; the two kinds are set independently.
        /// </summary>
        public int m_intSMOKESTART_INT;
        public int m_intSMOKEEVERYDAY_INT;
        public string m_strDRINKSTATUS_VCHR;
        public int m_intDRINKSTART_INT;
        public int m_intDRINKEVERYDAY_INT;
        public string m_strMEDICINERELYSTATUS_VCHR;
        public string m_strINHABITANCYSTATUS_VCHR;
        public string m_strDEFEND_VCHR;
        public string m_strEATINGHABIT_VCHR;
        public string m_strMAINFOOD_VCHR;
        public string m_strFRUITEAMOUNTVERYDAY_VCHR;
        /// <summary>
        /// Declared int despite the _VCHR suffix, so it takes a number, not text.
        /// </summary>
        public int m_intISEXERCISE_VCHR;
        public string m_strEXERCISEMODE_VCHR;
        public string m_strEXERCISEDEGREE_VCHR;
        public string m_strEXERCISETIME_VCHR;
        /// <summary>
        /// Family history uses one int per condition word and relative. This block covers FATHER
        /// and MOTHER; the block after m_lngSERIESID_INT2 adds BROTHER, MATE and ISSUE for these
        /// same six words, and HEPATITIS, CATFACE, IRRITABILITY and CEREBRAL appear there with all
        /// five relatives.
        /// </summary>
        public int m_intHIGHBLOODPRESSUREFATHER_INT;
        public int m_intHIGHBLOODPRESSUREMOTHER_INT;
        public int m_intHEARTDISEASEFATHER_INT;
        public int m_intHEARTDISEASEMOTHER_INT;
        public int m_intKNUBFATHER_INT;
        public int m_intKNUBMOTHER_INT;
        public int m_intDIABETESFATHER_INT;
        public int m_intDIABETESMOTHER_INT;
        public int m_intPHTHISICFATHER_INT;
        public int m_intPHTHISICMOTHER_INT;
        public int m_intLUNACYFATHER_INT;
        public int m_intLUNACYMOTHER_INT;
        public int m_intSTATUS_INT;
        public long m_lngSERIESID_INT2;
      
        
        public int m_intHIGHBLOODPRESSUREBROTHER_INT;
        public int m_intHIGHBLOODPRESSUREMATE_INT;
        public int m_intHIGHBLOODPRESSUREISSUE_INT;
        public int m_intDIABETESBROTHER_INT;
        public int m_intDIABETESMATE_INT;
        public int m_intDIABETESISSUE_INT;
        public int m_intLUNACYBROTHER_INT;
        public int m_intLUNACYMATE_INT;
        public int m_intLUNACYISSUE_INT;
        public int m_intPHTHISICBROTHER_INT;
        public int m_intPHTHISICMATE_INT;
        public int m_intPHTHISICISSUE_INT;
        public int m_intHEPATITISFATHER_INT;
        public int m_intHEPATITISMOTHER_INT;
        public int m_intHEPATITISBROTHER_INT;
        public int m_intHEPATITISMATE_INT;
        public int m_intHEPATITISISSUE_INT;
        public int m_intCATFACEFATHER_INT;
        public int m_intCATFACEMOTHER_INT;
        public int m_intCATFACEBROTHER_INT;
        public int m_intCATFACEMATE_INT;
        public int m_intCATFACEISSUE_INT;
        public int m_intHEARTDISEASEBROTHER_INT;
        public int m_intHEARTDISEASEMATE_INT;
        public int m_intHEARTDISEASEISSUE_INT;
        public int m_intKNUBBROTHER_INT;
        public int m_intKNUBMATE_INT;
        public int m_intKNUBISSUE_INT;
        public int m_intIRRITABILITYFATHER_INT;
        public int m_intIRRITABILITYMOTHER_INT;
        public int m_intIRRITABILITYBROTHER_INT;
        public int m_intIRRITABILITYMATE_INT;
        public int m_intIRRITABILITYISSUE_INT;
        public int m_intCEREBRALFATHER_INT;
        public int m_intCEREBRALMOTHER_INT;
        public int m_intCEREBRALBROTHER_INT;
        public int m_intCEREBRALMATE_INT;
        public int m_intCEREBRALISSUE_INT;
        /// <summary>
        /// The member's own diagnoses come as pairs, a flag ending DIAG_INT and a year ending
        /// DIAGYEAR_INT, for HIGHBLOODPRESS, HEARTDISEASE, HIGHBLOODFAT, KNUB, CEREBRAL, DIABETES,
        /// LUNACY, LUNG and OTHERILL, whose name is in m_strOTHERILLNAME_VCHR. Nothing ties a year
        /// to its flag.
        /// </summary>
        public int m_intHIGHBLOODPRESSDIAG_INT;
        public int m_intHIGHBLOODPRESSDIAGYEAR_INT;
        public int m_intHEARTDISEASEDIAG_INT;
        public int m_intHEARTDISEASEDIAGYEAR_INT;
        public int m_intHIGHBLOODFATDIAG_INT;
        public int m_intHIGHBLOODFATDIAGYEAR_INT;
        public int m_intKNUBDIAG_INT;
        public int m_intKNUBDIAGYEAR_INT;
        public int m_intCEREBRALDIAG_INT;
        public int m_intCEREBRALDIAGYEAR_INT;
        public int m_intDIABETESDIAG_INT;
        public int m_intDIABETESDIAGYEAR_INT;
        public int m_intLUNACYDIAG_INT;
        public int m_intLUNACYDIAGYEAR_INT;
        public int m_intLUNGDIAG_INT;
        public int m_intLUNGDIAGYEAR_INT;
        public string m_strOTHERILLNAME_VCHR;
        public int m_intOTHERILLDIAG_INT;
        public int m_intOTHERILLDIAGYEAR_INT;
        public int m_intOPERATION_INT;
        public string m_strOTHERFAMILYILL_VCHR;
        public int m_intFAMILYSMOKE_INT;
        /// <summary>
        /// Strings, unlike the int flags beside them, so their text is stored exactly as given.
        /// </summary>
        public string m_strNOTSMOKETIME_VCHR;
        public int m_intISDRINK_INT;
        public string m_strNOTDRINK_VCHR;
    }

}
