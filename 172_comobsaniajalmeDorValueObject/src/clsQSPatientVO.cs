using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Serializable for binary transfer. The queue number defaults to -1, not 0, so a fresh record
    /// differs from sequence zero.
    /// </summary>
    [Serializable]
    public class clsQSPatientVO
    {
        /// <summary>
        /// 就诊卡
        /// </summary>
        public string m_strPatientCardNO;

        /// <summary>
        /// 病人号
        /// </summary>
        public string m_strPatientID;

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;

        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strSex;

        /// <summary>
        /// 病人年龄
        /// </summary>
        public string m_strAge;

        /// <summary>
        /// 排队序号
        /// </summary>
        public int m_intQueueSeq = -1;
    }
}
