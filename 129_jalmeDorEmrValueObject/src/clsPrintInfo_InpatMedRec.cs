/*
 * Serializable bundle of what a medical-record print needs: the record content plus patient,
 * location and date details copied in as plain fields.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 病历打印参数
    /// </summary>
    [Serializable]
    public class clsPrintInfo_InpatMedRec
    {
        public clsInpatMedRecContent m_objContent;
        /// <summary>
        /// Defaults to false until the caller marks a first print.
        /// </summary>
        public bool m_blnIsFirstPrint;
        public string m_strRegisterID = string.Empty; //登记号
        public string m_strInPatientID = string.Empty; //住院号
        public string m_strPatientName = string.Empty; //姓名
        public string m_strSex = string.Empty; //性别
        public string m_strAge = string.Empty; //年龄
        public string m_strBedName = string.Empty; //床号
        public string m_strDeptName = string.Empty; //科室名称
        public string m_strAreaName = string.Empty; //病区名称
        /// <summary>
        /// These dates start at DateTime.MinValue, which readers must treat as not set.
        /// </summary>
        public DateTime m_dtmInPatientDate = DateTime.MinValue; //入院日期
        public DateTime m_dtmOpenDate = DateTime.MinValue; //开单日期
        public DateTime m_dtmRecordDate = DateTime.MinValue; //记录日期
        public DateTime m_dtmOutHjalriria = DateTime.MinValue;//出院日期

        public DateTime m_dtmBirthDate = DateTime.MinValue; //出生日期
        /// <summary>
        /// This admission date and the HIS inpatient ID below are kept apart from
        /// m_dtmInPatientDate and m_strInPatientID above, and nothing keeps the two pairs in step.
        /// </summary>
        public DateTime m_dtmHISInDate = DateTime.MinValue; //入院日期
        public string m_strHISInPatientID = string.Empty; //住院号hisrelation表中
        /// <summary>
        /// The personal fields start as string.Empty, so an unknown value reads as blank rather
        /// than null.
        /// </summary>
        public string m_strHomeplace = string.Empty;
        public string m_strNativePlace = string.Empty;
        public string m_strOccupation = string.Empty;
        public string m_strMarried = string.Empty;
        public string m_strLinkManFirstName = string.Empty;
        public string m_strLinkManPhone = string.Empty;
        public string m_strNationality = string.Empty;
        public string m_strHomePhone = string.Empty;
        public string m_strHomeAddress = string.Empty;
        public string m_strOfficeName = string.Empty;
        public string m_StrHomePC = string.Empty;//家庭邮编
        public string m_strRevisitTimes = string.Empty;//再次入院时应报告原因
        public DateTime m_dtmFirstPrintDate = DateTime.MinValue;//首次病程日期
    }
}
