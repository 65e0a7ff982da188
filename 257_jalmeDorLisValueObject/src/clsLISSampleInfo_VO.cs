/*
 * Serializable record of one sample with its patient, request, collection, acceptance, checking,
 * confirmation and send-back details. Fields from the sample ID onward start empty. The earlier
 * text fields start null and the ints start at 0, so code reading them must handle both null and
 * empty.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLISSampleInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Unassigned, this is LisPatientType.Unknown (0).
        /// </summary>
        public LisPatientType m_enuPatientType;
        /// <summary>
        /// Emergency, special, form, print count and double-blind are plain ints starting at 0, not
        /// enums or bools.
        /// </summary>
        public int m_intEMERGENCY_INT;
        public int m_intSPECIAL_INT;
        public int m_intFORM_INT;
        public int m_intSample_PRINT_NUM;
        /// <summary>
        /// Unassigned, this is LisSampleStatus.Invalid (0).
        /// </summary>
        public LisSampleStatus m_enuSampleStatus;
        public string m_strCheckContent;
        public string m_strSampleChargeInfo;
        public string m_strCheckNO;
        public int m_intDoubleBlind;
        /// <summary>
        /// These two IDs match the same-named fields on clsLISAppInfo_VO and, like them, start
        /// null.
        /// </summary>
        public string m_strExecDeptID;
        public string m_strHjalririaID;
        public string m_strAppDoctor;
        public string m_strAppDept;
        public string m_strSummary_vchr;
        public string m_strOutPatrecipeID;

        public string m_strSAMPLE_ID_CHR = string.Empty;
        public string m_strMODIFY_DAT = string.Empty;
        public string m_strOPERATOR_ID_CHR = string.Empty;
        public string m_strBARCODE_VCHR = string.Empty;
        public string m_strSAMPLE_TYPE_ID_CHR = string.Empty;
        /// <summary>
        /// The sample state here is text, separate from the m_enuSampleStatus enum, and nothing in
        /// this class keeps the two in step.
        /// </summary>
        public string m_strSAMPLESTATE_VCHR = string.Empty;
        public string m_strAPPL_DAT = string.Empty;
        public string m_strAPPL_EMPID_CHR = string.Empty;
        public string m_strAPPL_DEPTID_CHR = string.Empty;
        public string m_strCOLLECTOR_ID_CHR = string.Empty;
        public string m_strSAMPLING_DATE_DAT = string.Empty;
        public string m_strACCEPTOR_ID_CHR = string.Empty;
        public string m_strACCEPT_DAT = string.Empty;
        public string m_strCHECKER_ID_CHR = string.Empty;
        public string m_strCHECK_DATE_DAT = string.Empty;
        public string m_strCONFIRMER_ID_CHR = string.Empty;
        public string m_strCONFIRM_DAT = string.Empty;
        public string m_strQCSAMPLEID_CHR = string.Empty;
        public string m_strSAMPLEKIND_CHR = string.Empty;
        public string m_strPATIENTID_CHR = string.Empty;
        public string m_strPATIENTCARDID_CHR = string.Empty;
        public string m_strINPATIENTID_CHR = string.Empty;
        public string m_strPEPATIENTID_CHR = string.Empty;
        public string m_strPATIENT_NAME_VCHR = string.Empty;
        public string m_strSEX_CHR = string.Empty;
        public string m_strAGE_CHR = string.Empty;
        public string m_strBEDNO_CHR = string.Empty;
        public string m_strDIAGNOSE_VCHR = string.Empty;
        public string m_strICD_VCHR = string.Empty;
        public string m_strSample_PRINT_DAT = string.Empty;
        public string m_strSAMPLEBACK_EMPID_CHR = string.Empty;
        public string m_strSAMPLEBACK_DAT = string.Empty;
        public string m_strCHANGESINFOEMPID_CHR = string.Empty;
        /// <summary>
        /// Birth date and age reference date are strings, so any age computed from them has to
        /// parse both.
        /// </summary>
        public string m_strBirthDate = string.Empty;
        public string m_strAgeReferenceDate = string.Empty;
    }

}
