using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 死亡记录类
    /// </summary>
    [Serializable]
    public class clsDeadRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// 死亡日期
        /// </summary>
        public DateTime m_dtmDeadDate = DateTime.MinValue;
        /// <summary>
        /// 手术日期
        /// </summary>
        public DateTime m_dtmOperationDate = DateTime.MinValue;
        /// <summary>
        /// 心电图ID
        /// </summary>
        public string m_strCardiogramID = string.Empty;
        /// <summary>
        /// Ｘ线报告编号
        /// </summary>
        public string m_strXRayID = string.Empty;
        /// <summary>
        /// B超报告编码
        /// </summary>
        public string m_strUltrasonicID = string.Empty;
        /// <summary>
        /// CT报告编码
        /// </summary>
        public string m_strMRIID = string.Empty;
        /// <summary>
        /// 脑电报告编码
        /// </summary>
        public string m_strBrainWaveID = string.Empty;
        /// <summary>
        /// 病理编码
        /// </summary>
        public string m_strPathologyID = string.Empty;
        /// <summary>
        /// 进行过何种手术操作
        /// </summary>
        public string m_strOperationName = string.Empty;
        /// <summary>
        /// 进行过何种手术操作
        /// </summary>
        public string m_strOperationNameXML = string.Empty;
        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strInHjalririaDiagnose = string.Empty;
        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strInHjalririaDiagnoseXML = string.Empty;
        /// <summary>
        /// 治疗过程
        /// </summary>
        public string m_strInHjalririaProcess = string.Empty;
        /// <summary>
        /// 治疗过程
        /// </summary>
        public string m_strInHjalririaProcessXML = string.Empty;
        /// <summary>
        /// 治疗过程
        /// </summary>
        public string m_strDeadProcess = string.Empty;
        /// <summary>
        /// 治疗过程
        /// </summary>
        public string m_strDeadProcessXML = string.Empty;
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
        public string m_strDeadVerdict = string.Empty;
        /// <summary>
        /// 死亡原因
        /// </summary>
        public string m_strDeadVerdictXML = string.Empty;
        /// <summary>
        /// 医生ID
        /// </summary>
        public string m_strDoctorID = string.Empty;
        /// <summary>
        /// 医生姓名
        /// </summary>
        public string m_strDoctorName = string.Empty;
        /// <summary>
        /// 死后最后诊断
        /// </summary>
        public string m_strFinallyDiagnose = string.Empty;
        /// <summary>
        /// 死后最后诊断
        /// </summary>
        public string m_strFinallyDiagnoseXML = string.Empty;
        /// <summary>
        /// 入院情况
        /// </summary>
        public string m_strInHjalririaSituation = string.Empty;
        /// <summary>
        /// 入院情况
        /// </summary>
        public string m_strInHjalririaSituationXML = string.Empty;
    }
}
