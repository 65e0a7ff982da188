using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 死亡记录数据结构
    /// </summary>
    [Serializable]
    public class clsDeadRecordContent : clsTrackRecordContent
    {
        /// <summary>
        /// 立项状态
        /// </summary>
        public int m_intstatus;
        /// <summary>
        /// 死亡日期
        /// </summary>
        public DateTime m_dtmDeadDate = DateTime.MinValue;
        /// <summary>
        /// 入院情况
        /// </summary>
        public string m_strInHjalririaCase_Right = string.Empty;
        /// <summary>
        /// 入院情况
        /// </summary>
        public string m_strInHjalririaCase = string.Empty;
        /// <summary>
        /// 入院情况
        /// </summary>
        public string m_strInHjalririaCaseXML = string.Empty;
        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strOriginalDiagnose_Right = string.Empty;
        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strOriginalDiagnose = string.Empty;
        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strOriginalDiagnoseXML = string.Empty;
        /// <summary>
        /// 治疗经过
        /// </summary>
        public string m_strDiagnoseBy_Right = string.Empty;
        /// <summary>
        /// 治疗经过
        /// </summary>
        public string m_strDiagnoseBy = string.Empty;
        /// <summary>
        /// 治疗经过
        /// </summary>
        public string m_strDiagnoseByXML = string.Empty;
        /// <summary>
        /// 死亡诊断
        /// </summary>
        public string m_strDeadDiagnose_Right = string.Empty;
        /// <summary>
        /// 死亡诊断
        /// </summary>
        public string m_strDeadDiagnose = string.Empty;
        /// <summary>
        /// 死亡诊断
        /// </summary>
        public string m_strDeadDiagnoseXML = string.Empty;
        /// <summary>
        /// 死亡原因
        /// </summary>
        public string m_strDeadReason_Right = string.Empty;
        /// <summary>
        /// 死亡原因
        /// </summary>
        public string m_strDeadReason = string.Empty;
        /// <summary>
        /// 死亡原因
        /// </summary>
        public string m_strDeadReasonXML = string.Empty;
        /// <summary>
        /// 教训
        /// </summary>
        public string m_strExperience_Right = string.Empty;
        /// <summary>
        /// 教训
        /// </summary>
        public string m_strExperience = string.Empty;
        /// <summary>
        /// 教训
        /// </summary>
        public string m_strExperienceXML = string.Empty;
        /// <summary>
        /// 医生ID
        /// </summary>
        public string m_strDoctorID = string.Empty;
        /// <summary>
        /// 医生姓名
        /// </summary>
        public string m_strDoctorName = string.Empty;
    }
}
