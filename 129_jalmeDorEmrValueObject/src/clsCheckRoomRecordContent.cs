using System;


namespace jalmeDor.Emr.ValueObject 
{
    /// <summary>
    /// 文件名：clsCheckRoomRecordContent_VO.cs
    /// 文件功能描述：查房记录值对象
    /// </summary>
    [System.Serializable]
    public class clsCheckRoomRecordContent : clsTrackRecordContent
    {
        #region   Value
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intstatus;
        /// <summary>
        /// 患者情况
        /// </summary>
        public string m_strPatientState_Right = string.Empty;
        /// <summary>
        /// 患者情况
        /// </summary>
        public string m_strPatientState = string.Empty;
        /// <summary>
        /// 患者情况
        /// </summary>
        public string m_strPatientStateXML = string.Empty;
        /// <summary>
        /// 初步诊断
        /// </summary>
        public string m_strDiagnose_Right = string.Empty;
        /// <summary>
        /// 初步诊断
        /// </summary>
        public string m_strDiagnose = string.Empty;
        /// <summary>
        /// 初步诊断
        /// </summary>
        public string m_strDiagnoseXML = string.Empty;        
        /// <summary>
        /// 鉴别诊断
        /// </summary>
        public string m_strDifferentiateDiagnose_Right = string.Empty;
        /// <summary>
        /// 鉴别诊断
        /// </summary>
        public string m_strDifferentiateDiagnose = string.Empty;
        /// <summary>
        /// 鉴别诊断
        /// </summary>
        public string m_strDifferentiateDiagnoseXML = string.Empty;       
        /// <summary>
        /// 目前处理及继续治疗计划
        /// </summary>
        public string m_strCurrentCure_Right = string.Empty;
        /// <summary>
        /// 目前处理及继续治疗计划
        /// </summary>
        public string m_strCurrentCure = string.Empty;
        /// <summary>
        /// 目前处理及继续治疗计划
        /// </summary>
        public string m_strCurrentCureXML = string.Empty;
        /// <summary>
        /// 进一步检查及下一步诊疗意见
        /// </summary>
        public string m_strNextCure_Right = string.Empty;
        /// <summary>
        /// 进一步检查及下一步诊疗意见
        /// </summary>
        public string m_strNextCure = string.Empty;
        /// <summary>
        /// 进一步检查及下一步诊疗意见
        /// </summary>
        public string m_strNextCureXML = string.Empty;
        /// <summary>
        /// 查房主治医师ID
        /// </summary>
        public string m_strCheckDoctor_ID = string.Empty;
        /// <summary>
        /// 查房医师列表
        /// </summary>
        public string m_strCheckRoomDoctorsList = string.Empty;
        /// <summary>
        /// 记录医师ID
        /// </summary>
        public string m_strRecorder_ID = string.Empty;
        /// <summary>
        /// 记录医师姓名
        /// </summary>
        public string m_strRecorder_Name = string.Empty;
        #endregion
    }
}
