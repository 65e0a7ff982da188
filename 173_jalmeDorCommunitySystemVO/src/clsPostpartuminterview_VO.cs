/*
 * Holds three serializable postpartum visit records, each extending the shared base value object
 * with public fields only. The first is a compact record with an int sequence number. The other
 * two share most fields: long sequence numbers, coded results paired with text details, and
 * create, modify and delete audit stamps. Nothing links the three types, so copying data between
 * them is left to callers.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;



namespace jalmeDor.CommunitySystemVO
{
    #region clsPostpartuminterview_VO
    [Serializable]
    public class clsPostpartuminterview_VO : clsJALMEDOR_BaseVO//产后访视
    {
            public string m_strINHABITANTCODE_CHR;
            public int m_intSEQID_INT;
            public int m_intPREGNANCYNO_INT;
            /// <summary>
            /// DateTime despite the m_str prefix; the operate date below is the same.
            /// </summary>
            public DateTime m_strINTERVIEWDATE_DAT;
            public int m_intPOSTPARTUDAY_INT;
            public string m_strCOMPLAINTSYMPTOM_VCHR;
            public int m_intMSYSTOLICPR_INT;
            public int m_intMDIASTOLICPR_INT;
            /// <summary>
            /// A float despite the _INT suffix, so fractional temperatures are kept.
            /// </summary>
            public float m_fltTEMPERATURE_INT;
            public string m_strBREAST_VCHR;
            public string m_strMILKSECRETION_VCHR;
            public string m_strUTERINERETRACTION_VCHR;
            public string m_strPERINEUM_VCHR;
            public string m_strABDOMINALWOUND_VCHR;
            public string m_strUTERINA_VCHR;
            public string m_strGUIDANCETREATMENT_VCHR;
            public string m_strINTERVIEWER_CHR;
            public int m_intSTATUS_INT;
            public string m_strOPERATORID_CHR;
            public DateTime m_strOPERATEDATE_DAT;
    }
    #endregion
    /// <summary>
    /// Full visit record. Compared with the 42-day type below, it adds temperature, a next-visit
    /// date, follow-up people and the 42-day check fields.
    /// </summary>
    [Serializable]
    public class clsPostpartuminterviewGB_VO : clsJALMEDOR_BaseVO//新66-大产后访视记录表
    {
        public long m_lngSEQID_INT;
        public string m_strINHABITANTCODE_VCHR;
        public int m_intSTATUS_INT;
        public int m_intYC_INT;
        public DateTime m_dtmINTERVIEWDATE_DAT;
        public string m_strTW_VCHR;
        public string m_strYBJKZK_VCHR;
        public string m_strYBXLZK_VCHR;
        public string m_strXY_VCHR;
        /// <summary>
        /// Each int code here is followed by a text field with the same stem plus YC, so RF pairs
        /// with RFYC, EL with ELYC, ZG with ZGYC, SK with SKYC and FL with FLYC.
        /// </summary>
        public int m_intRF_INT;
        public string m_strRFYC_VCHR;
        public int m_intEL_INT;
        public string m_strELYC_VCHR;
        public int m_intZG_INT;
        public string m_strZGYC_VCHR;
        public int m_intSK_INT;
        public string m_strSKYC_VCHR;
        public string m_strQT_VCHR;
        public int m_intFL_INT;
        public string m_strFLYC_VCHR;
        public string m_strZD_VCHR;
        public string m_strZDQT_VCHR;
        public int m_intZZ_INT;
        public string m_strZZYY_VCHR;
        public string m_strZZJG_VCHR;
        public string m_strINTERVIEWERID_CHR;
        public string m_strINTERVIEWER_CHR;
        public DateTime m_dtmNEXTINTERVIEWDATE_DAT;
        public string m_strCREATEDOCTORID_CHR;
        public DateTime m_dtmCREATEDATE_DAT;
        public string m_strLASTMODIFYDOCTORID_CHR;
        public DateTime m_dtmLASTMODIFYDATE_DAT;
        /// <summary>
        /// The three audit pairs are independent; until assigned, each date is DateTime.MinValue
        /// and each ID is null.
        /// </summary>
        public string m_strDELETEDOCTORID_CHR;
        public DateTime m_dtmDELETEDATE_DAT;
        public string m_strFOLLOWUPPEOPLE_VCHR;
        public DateTime m_dtmPP42DAYFOLLOWUPDATE_DAT;
        public string m_strPP42DAYFOLLOWUPPEOPLE_VCHR;
        /// <summary>
        /// Held as a string, not a bool, so its accepted values are whatever callers store.
        /// </summary>
        public string m_strIS42DAYTEST_CHR;
        public string m_strTESTHJALRIRIA_VCHR;
        public string m_strIS42DAYTESTGUIDANCE_VCHR;

    }
    /// <summary>
    /// Same layout as the type above minus those extras, with m_intCL_INT where that type has
    /// m_intZZ_INT, while still keeping the ZZYY and ZZJG text fields.
    /// </summary>
    [Serializable]
    public class clsPostpartuminterview42GB_VO : clsJALMEDOR_BaseVO//产后42天检查记录表
    {
        public long m_lngSEQID_INT;
        public string m_strINHABITANTCODE_VCHR;
        public int m_intSTATUS_INT;
        public int m_intYC_INT;
        public DateTime m_dtmINTERVIEWDATE_DAT;
        public string m_strYBJKZK_VCHR;
        public string m_strYBXLZK_VCHR;
        public string m_strXY_VCHR;
        public int m_intRF_INT;
        public string m_strRFYC_VCHR;
        public int m_intEL_INT;
        public string m_strELYC_VCHR;
        public int m_intZG_INT;
        public string m_strZGYC_VCHR;
        public int m_intSK_INT;
        public string m_strSKYC_VCHR;
        public string m_strQT_VCHR;
        public int m_intFL_INT;
        public string m_strFLYC_VCHR;
        public string m_strZD_VCHR;
        public string m_strZDQT_VCHR;
        public int m_intCL_INT;
        public string m_strZZYY_VCHR;
        public string m_strZZJG_VCHR;
        public string m_strINTERVIEWERID_CHR;
        public string m_strINTERVIEWER_CHR;
        public string m_strCREATEDOCTORID_CHR;
        public DateTime m_dtmCREATEDATE_DAT;
        public string m_strLASTMODIFYDOCTORID_CHR;
        public DateTime m_dtmLASTMODIFYDATE_DAT;
        public string m_strDELETEDOCTORID_CHR;
        public DateTime m_dtmDELETEDATE_DAT;
    }
}
