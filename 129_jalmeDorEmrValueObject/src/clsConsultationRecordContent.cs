/*
 * Consultation record on clsTrackRecordContent with the same doctor arrays, department pairs and
 * plain/_Right/Xml text sections as clsConsultationCPRecordContent. It has no m_strTREATID field
 * and instead adds ten string fields at the end whose names are short codes.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// clsConsultationRecordContent 的摘要说明。会诊单
    /// </summary>
    [Serializable]
    public class clsConsultationRecordContent : clsTrackRecordContent, ICloneable
    {
        /// <summary>
        /// m_intConsultationTime and m_intHASREPLIED start at 0, and the four arrays stay null
        /// until a caller assigns them.
        /// </summary>
        public int m_intConsultationTime;
        public string[] m_strRequestDoctorIDArr;
        public string[] m_strRequestDoctorNameArr;
        public string[] m_strConsultationDoctorIDArr;
        public string[] m_strConsultationDoctorNameArr;
        public int m_intHASREPLIED;
        /// <summary>
        /// Clone is shallow: a copy shares the four doctor arrays with its source, so editing an
        /// array element through one object shows through the other.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        public string m_strApplyConsultationDeptID = string.Empty;
        public string m_strApplyConsultationDeptName = string.Empty;
        public string m_strAskConsultationDeptID = string.Empty;
        public string m_strAskConsultationDeptName = string.Empty;
        public string m_strConsultationDeptID = string.Empty;
        public string m_strConsultationDeptName = string.Empty;
        public string m_strCaseHistory_Right = string.Empty;
        public string m_strCaseHistory = string.Empty;
        public string m_strCaseHistoryXml = string.Empty;
        public string m_strConsultationOrder_Right = string.Empty;
        public string m_strConsultationOrder = string.Empty;
        public string m_strConsultationOrderXml = string.Empty;
        public string m_strConsultationIdea_Right = string.Empty;
        public string m_strConsultationIdea = string.Empty;
        public string m_strConsultationIdeaXml = string.Empty;
        public string m_strMainDoctorID = string.Empty;
        public string m_strMainDoctorName = string.Empty;
        public DateTime m_dtmConsultationDate = DateTime.MinValue;
        public string m_strOtherHjalririaXML = string.Empty;
        public string m_strOtherHjalriria = string.Empty;
        public string m_strOtherHjalriria_RIGHT = string.Empty;
        public string  m_strHZMD=string.Empty;//会诊目的
        public string m_strMQZD=string.Empty;//拟请诊断
        public string m_strCZY=string.Empty;//陈诉者
        public string m_strBRZYH=string.Empty;//病人住院号
        public string m_strBRSZKS=string.Empty;//病人所在科室
        public string m_strZZYS=string.Empty;//主治医师
        public string m_strZYYS=string.Empty;//住院医师
        public string m_strDQSJ=string.Empty;
        public string m_strLSH=string.Empty;//流水号
        /// <summary>
        /// Like every field in this trailing group, this is a string rather than a DateTime, unlike
        /// m_dtmConsultationDate, so any parsing or formatting falls to the caller.
        /// </summary>
        public string m_strCJSJ=string.Empty;//创建时间
    }
}
