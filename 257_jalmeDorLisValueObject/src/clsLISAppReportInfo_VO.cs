/*
 * Serializable record of one application's report. It holds status, a print flag, report group,
 * summary and annotation in both plain and XML form, report, confirm and print dates, and the
 * staff involved.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLISAppReportInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Starts at 0, which is LisReportStatus.Invalid, until set.
        /// </summary>
        public LisReportStatus m_enuReportStatus;
        /// <summary>
        /// This is an int starting at 0, while every string field here starts empty.
        /// </summary>
        public int m_intREPORT_PRINT_CHR;

        public string m_strAPPLICATION_ID_CHR = string.Empty;
        public string m_strREPORT_GROUP_ID_CHR = string.Empty;
        public string m_strMODIFY_DAT = string.Empty;
        public string m_strSUMMARY_VCHR = string.Empty;
        public string m_strOPERATOR_ID_CHR = string.Empty;
        public string m_strREPORT_DAT = string.Empty;
        public string m_strREPORTOR_ID_CHR = string.Empty;
        public string m_strCONFIRM_DAT = string.Empty;
        public string m_strCONFIRMER_ID_CHR = string.Empty;
        public string m_strXML_SUMMARY_VCHR = string.Empty;
        public string m_strANNOTATION_VCHR = string.Empty;
        public string m_strXML_ANNOTATION_VCHR = string.Empty;
        public string m_strREPORT_PRINT_DAT = string.Empty;
        public string m_strCUSTOM_GROUP_ID_CHR = string.Empty;
        public string m_strCHANGESINFOEMPID_CHR = string.Empty;
    }
}
