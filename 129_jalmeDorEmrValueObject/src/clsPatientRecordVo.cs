/*
 * Three serializable data holders with no behaviour of their own: handover record content
 * extending clsTrackRecordContent, a print-info bundle of patient details, transfer data and the
 * first printed clsFirstObstertricaldeptRecord, and one patient allergy entry.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 病历记录表交接班
    /// </summary>
    [Serializable]
    public class clsTakeOverRecordContent : clsTrackRecordContent
    {
        public int m_intstatus = 0;
        /// <summary>
        /// Each handover section is a triple of a _Right string, a plain string and an XML string,
        /// and every one starts as string.Empty rather than null.
        /// </summary>
        public string m_strOriginalDiagnose_Right = string.Empty;
        public string m_strOriginalDiagnose = string.Empty;
        public string m_strOriginalDiagnoseXML = string.Empty;
        public string m_strCurrentDiagnose_Right = string.Empty;
        public string m_strCurrentDiagnose = string.Empty;
        public string m_strCurrentDiagnoseXML = string.Empty;
        public string m_strCaseHistory_Right = string.Empty;
        public string m_strCaseHistory = string.Empty;
        public string m_strCaseHistoryXML = string.Empty;
        public string m_strReferral_Right = string.Empty;
        public string m_strReferral = string.Empty;
        public string m_strReferralXML = string.Empty;
        public string m_strINHJALRIRIACASE_Right = string.Empty;
        public string m_strINHJALRIRIACASE = string.Empty;
        public string m_strINHJALRIRIACASEXML = string.Empty;
        public string m_strJieBanPlan_Right = string.Empty;
        public string m_strJieBanPlan = string.Empty;
        public string m_strJieBanPlanXML = string.Empty;
    }

    [Serializable]
    public class clsPrintInfo_FirstObstertricalDeptRecord
    {
        /// <summary>
        /// Unlike the other classes here, these strings and arrays have no initializer, so they
        /// stay null until set, while the DateTime fields start at DateTime.MinValue.
        /// </summary>
        public string m_StrRegisterId;
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmBirthDate;
        public string m_strHISInPatientID;
        public DateTime m_dtmHISInPatientDate;
        public clsTransDataInfo[] m_objTransDataArr;
        public DateTime m_dtmFirstPrintDate;
        public bool[] m_blnIsFirstPrintArr;
        public clsFirstObstertricaldeptRecord m_objRecordContent;//记录第一份打印的内容
    }

    [Serializable]
    public class clsPatientAllergicInfo
    {
        /// <summary>
        /// All allergy fields start as string.Empty, so an unset value reads as empty text, not
        /// null.
        /// </summary>
        public string m_strPatientID = string.Empty;
        public string m_strRegisterID = string.Empty;
        public string m_strAllergicmedID = string.Empty;
        public string m_strAllergicdesc = string.Empty;
        public string m_strMedicinestdName = string.Empty;

    }
}
