using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// Age is an int defaulting to 0, so an unknown age cannot be told apart from an age of zero.
    /// </summary>
    [Serializable]
    public class clsOutpatientInfo
    {
        /// <summary>
        /// 年龄
        /// </summary>
        public int m_IntAge = 0;
        /// <summary>
        /// 病人代码
        /// </summary>
        public string m_StrPatientID = string.Empty;
        /// <summary>
        /// 病人门诊处方号
        /// </summary>
        public string m_StrPatientCardID = string.Empty;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_StrPatientName = string.Empty;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_StrSex = string.Empty;
    }
}
