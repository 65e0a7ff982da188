using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 患者病历-过敏实体
    /// </summary>
    [Serializable]
    public class clsAllergic_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// STATUS_INT
        /// </summary>
        public int STATUS_INT = 0;

        /// <summary>
        /// 1、添加过敏药品 2、其他过敏
        /// </summary>
        public int m_intFlags = 0;

        /// <summary>
        /// PatientID
        /// </summary>
        public string PATIENTID_CHR = "";

        /// <summary>
        /// 记录人ID
        /// </summary>
        public string CREATEEMPID_CHR = "";
        /// <summary>
        /// CreateEmpName
        /// </summary>
        public string m_strCreateEmpName = string.Empty;

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime m_dtmCREATE_DAT = DateTime.MinValue;

        /// <summary>
        /// 患者病历-过敏ID
        /// </summary>
        public string m_strAllergicID = string.Empty;

        /// <summary>
        /// 使用药品名称
        /// </summary>
        public string ALLERGICMED_VCHR = "";

        /// <summary>
        /// 药疗记录
        /// </summary>
        public string ALLERGICDESC_VCHR = "";

        /// <summary>
        /// 挂号ID
        /// </summary>
        public string REGISTERID_CHR = "";
    }
}
