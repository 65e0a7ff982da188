/*
 * Serializable row for one sample: patient, request, barcode, sampling, acceptance, checking and
 * confirmation details, with dates kept as strings. No field has an initializer, so strings start
 * null and the status int starts at 0.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsT_OPR_LIS_SAMPLE_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strAPPL_DAT;
        public string m_strSEX_CHR;
        public string m_strPATIENT_NAME_VCHR;
        public string m_strPATIENT_SUBNO_CHR;
        public string m_strAGE_CHR;
        /// <summary>
        /// Patient type is a string here, not LisPatientType.
        /// </summary>
        public string m_strPATIENT_TYPE_CHR;
        public string m_strDIAGNOSE_VCHR;
        public string m_strSAMPLETYPE_VCHR;
        public string m_strSAMPLESTATE_VCHR;
        public string m_strBEDNO_CHR;
        public string m_strICD_VCHR;

        public string m_strPATIENTCARDID_CHR;

        public string m_strBARCODE_VCHR;
        public string m_strSAMPLE_ID_CHR;
        public string m_strPATIENTID_CHR;
        public string m_strSAMPLING_DATE_DAT;
        public string m_strOPERATOR_ID_CHR;
        public string m_strMODIFY_DAT;
        public string m_strAPPL_EMPID_CHR;
        public string m_strAPPL_DEPTID_CHR;

        /// <summary>
        /// This is the only non-string field, and it starts at 0.
        /// </summary>
        public int m_intSTATUS_INT;

        public string m_strSAMPLE_TYPE_ID_CHR;

        /// <summary>
        /// The QC sample ID and sample kind sit beside the ordinary sample fields in the same row.
        /// </summary>
        public string m_strQCSAMPLEID_CHR;

        public string m_strSAMPLEKIND_CHR;

        public string m_strCHECK_DATE_DAT;

        public string m_strCHECKER_ID_CHR;

        public string m_strACCEPT_DAT;

        public string m_strACCEPTOR_ID_CHR;
        public string m_strAPPLICATION_ID_CHR;

        public string m_strPATIENT_INHJALRIRIANO_CHR;

        //补充
        public string m_strCONFIRM_DAT;
        public string m_strCONFIRMER_ID_CHR;
        public string m_strCOLLECTOR_ID_CHR;
        public string m_strChangesinfoempid;
    }
}
