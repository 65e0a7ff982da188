using System;
using jalmeDor;
namespace jalmeDor.Emr.ValueObject 
{
    /// <summary>
    /// 文件名：clsFirstIllnessNoteRecordContent_VO.cs
    /// 文件功能描述：首次病程值对象
    /// </summary> 
    [System.Serializable]
    public class clsFirstIllnessNoteRecordContent : clsTrackRecordContent
    {
        #region   Value
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intstatus;
        /// <summary>
        /// 主诉
        /// </summary>
        public string m_strMostlyContent_Right = string.Empty;
        /// <summary>
        /// 主诉
        /// </summary>
        public string m_strMostlyContent = string.Empty;
        /// <summary>
        /// 主诉
        /// </summary>
        public string m_strMostlyContentXML = string.Empty;
        /// <summary>
        /// 初步诊断
        /// </summary>
        public string m_strOriginalDiagnose_Right = string.Empty;
        /// <summary>
        /// 初步诊断
        /// </summary>
        public string m_strOriginalDiagnose = string.Empty;
        /// <summary>
        /// 初步诊断
        /// </summary>
        public string m_strOriginalDiagnoseXML = string.Empty;
        /// <summary>
        /// 鉴别诊断
        /// </summary>
        public string m_strThereunderDiagnose_Right = string.Empty;
        /// <summary>
        /// 鉴别诊断
        /// </summary>
        public string m_strThereunderDiagnose = string.Empty;
        /// <summary>
        /// 鉴别诊断
        /// </summary>
        public string m_strThereunderDiagnoseXML = string.Empty;
        /// <summary>
        /// 问题
        /// </summary>
        public string m_strDiagnoseDiffe_Right = string.Empty;
        /// <summary>
        /// 问题
        /// </summary>
        public string m_strDiagnoseDiffe = string.Empty;
        /// <summary>
        /// 问题
        /// </summary>
        public string m_strDiagnoseDiffeXML = string.Empty;
        /// <summary>
        /// 诊疗计划
        /// </summary>
        public string m_strCurePlan_Right = string.Empty;
        /// <summary>
        /// 诊疗计划
        /// </summary>
        public string m_strCurePlan = string.Empty;
        /// <summary>
        /// 诊疗计划
        /// </summary>
        public string m_strCurePlanXML = string.Empty;
        /// <summary>
        /// 病史小结
        /// </summary>
        public string m_strChubudicuss_Right = string.Empty;
        /// <summary>
        /// 病史小结
        /// </summary>
        public string m_strChubudicuss = string.Empty;
        /// <summary>
        /// 病史小结
        /// </summary>
        public string m_strChubudicussXML = string.Empty;
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDiagnoseLC_Right = string.Empty;
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDiagnoseLC = string.Empty;
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDiagnoseLCXML = string.Empty;
        /// <summary>
        /// 新增字段：诊断对应的icd码和ID
        /// </summary>
        public string m_strDiagnoseLCICD = string.Empty;

        #endregion
    }

    /// <summary>
    /// 文件名：clsFirstIllnessNoteRecordContent_VO.cs
    /// 文件功能描述：首次病程值对象(中医)
    /// </summary>
    [System.Serializable]
    public class clsFirstIllnessNote_ZYRecordContent : clsFirstIllnessNoteRecordContent
    {
        #region   Value
        /// <summary>
        /// 状态
        /// </summary>
        public new int m_intstatus;
        /// <summary>
        /// 辩证(诈)依据
        /// </summary>
        public string m_strIdentifyReston_Right = string.Empty;
        /// <summary>
        /// 辩证(诈)依据
        /// </summary>
        public string m_strIdentifyReston = string.Empty;
        /// <summary>
        /// 辩证(诈)依据
        /// </summary>
        public string m_strIdentifyRestonXML = string.Empty;
        /// <summary>
        /// zz诊断
        /// </summary>
        public string m_strIdentifyDiagnose_Right = string.Empty;
        /// <summary>
        /// zz诊断
        /// </summary>
        public string m_strIdentifyDiagnos = string.Empty;
        /// <summary>
        /// zz诊断
        /// </summary>
        public string m_strIdentifyDiagnoseXML = string.Empty;

        #endregion
    }
}
