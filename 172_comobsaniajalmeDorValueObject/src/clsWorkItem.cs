using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Both DateTime fields start at DateTime.MinValue until set. m_strParts starts null and, per
    /// its note, holds only one part for now, so check for null and zero length before reading
    /// index 0.
    /// </summary>
    [Serializable]
    public class clsWorkItem : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 检查名称(仪器名称 + 检查日期 + 检查号)
        /// </summary>
        public string m_strScheproaeTitle;
        /// <summary>
        /// 检查日期
        /// </summary>
        public DateTime m_datScheprostepStartdate;
        /// <summary>
        /// 检查类型
        /// </summary>
        public string m_strModality;
        /// <summary>
        /// 检查ID
        /// </summary>
        public string m_strScheprostepId;
        /// <summary>
        /// Study实例UID
        /// </summary>
        public string m_strStudyInstance;
        /// <summary>
        /// 申请科室
        /// </summary>
        public string m_strRefphysicianName;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID;

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime m_datPatientBirthdate;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strPatientSex;
        /// <summary>
        /// 部位描述
        /// </summary>
        public string m_strScheprostepDescription;
        /// <summary>
        /// 检查号
        /// </summary>
        public string m_strAccessNum;
        /// <summary>
        /// 扩展属性 预约号
        /// </summary>
        public string m_strReqProcId;
        /// <summary>
        /// 多个部位(暂时只用一个)
        /// </summary>
        public string[] m_strParts;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus;

    }
}
