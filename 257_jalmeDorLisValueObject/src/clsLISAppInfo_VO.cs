/*
 * Serializable header of one test application. It holds status, IDs, origin and modify dates, form
 * number, emergency flag, check content, print count and date, charge, sample type and summary.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// Carries one test request between client and server. Text fields start empty, but
    /// m_strExecDeptID and m_strHjalririaID have no initializer and start null.
    /// </summary>
    [Serializable]
    public class clsLISAppInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Unassigned, this holds 0, which is LisAppStatus.Invalid rather than InitialStatus.
        /// </summary>
        public LisAppStatus m_enuAppStatus;

        public string m_strAPPLICATION_ID_CHR = string.Empty;
        public string m_strOPERATOR_ID_CHR = string.Empty;
        public string m_strORINGIN_DAT = string.Empty;
        public string m_strModify_DAT = string.Empty;
        public string m_strFORM_NO_CHR = string.Empty;
        /// <summary>
        /// The emergency flag and print count are ints that start at 0, and dates are kept as
        /// strings.
        /// </summary>
        public int m_intEMERGENCY_INT;
        public string m_strCHECK_CONTENT_VCHR = string.Empty;
        public int m_intPRINTED_NUM;
        public string m_strChargeInfo = string.Empty;
        public string m_strORDERUNITRELATION_VCHR = string.Empty;
        public string m_strSAMPLE_TYPE_ID_CHR = string.Empty;
        public string m_strAPP_SAMPLESTATUS = string.Empty;
        public string m_strSUMMARY_VCHR = string.Empty;
        public string m_strApp_PRINTED_DATE = string.Empty;

        public string m_strCUSTOM_GROUP_ID_CHR = string.Empty;
        public string m_strExecDeptID;
        public string m_strHjalririaID;
    }
}
