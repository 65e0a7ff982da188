using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Every member is text with no initializer, so all start as null. m_strRecordDate is a string,
    /// so the reader must parse the date. The patient, register, doctor and department IDs match
    /// fields of clsOutpatientCaseHis_VO by name only; nothing here ties the two records together.
    /// </summary>
    [System.Serializable]
    public class clsOutpatientDiagRec_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 字段：m_strOutpatientDiagRecID;类型：string
        /// 门诊诊断ID
        /// </summary>
        public string m_strOutpatientDiagRecID;
        /// <summary>
        /// 字段：m_strPatientID;类型：string
        /// 病人ID
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 字段：m_strRegisterID;类型：string
        /// 挂号Register_ID
        /// </summary>
        public string m_strRegisterID;
        /// <summary>
        /// 字段：m_strRecordDate;类型：string
        /// 记录时间
        /// </summary>
        public string m_strRecordDate;
        /// <summary>
        /// 字段：m_strDiagDrID;类型：string
        /// 诊疗医生
        /// </summary>
        public string m_strDiagDrID;
        /// <summary>
        /// 字段：m_strDiagDeptID;类型：string
        /// 诊疗科室
        /// </summary>
        public string m_strDiagDeptID;
        /// <summary>
        /// 字段：m_strRecordEmpID;类型：string
        /// 记录人
        /// </summary>
        public string m_strRecordEmpID;
        /// <summary>
        /// 字段：m_strDiagImport;类型：string
        /// 入院诊断
        /// </summary>
        public string m_strDiagImport;
        /// <summary>
		/// 字段：m_strDiagMemo;类型：string
		/// 诊断备注
		/// </summary>
        public string m_strDiagMemo;
        /// <summary>
        /// 字段：m_strDiagStd;类型：string
        /// 诊疗标准
        /// </summary>
        public string m_strDiagStd;
        /// <summary>
        /// 字段：m_strCurePrinciple;类型：string
        /// 诊疗原则
        /// </summary>
        public string m_strCurePrinciple;
        /// <summary>
        /// 字段：m_strCureStd;类型：string
        /// 治疗标准
        /// </summary>
        public string m_strCureStd;
        /// <summary>
        /// 字段：m_strDefend;类型：string
        /// 防护标准
        /// </summary>		
        public string m_strDefend;

    }
}
