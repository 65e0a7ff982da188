using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// [Creation Date]:2010-11-27
    /// [Description]:带诊记录VO
    /// </summary>
    [Serializable]
    public class clsTakeDiagrec : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 带诊记录ID
        /// </summary>
        public string m_strTAKEDIAGRECID_CHR;

        /// <summary>
        /// 挂号记录ID
        /// </summary>
        public string m_strREGISTERID_CHR;

        /// <summary>
        /// 带诊医生ID
        /// </summary>
        public string m_strTAKEDIAGDR_CHR;

        /// <summary>
        /// 带诊科室编号
        /// </summary>
        public string m_strTAKEDIAGDEPT_CHR;

        /// <summary>
        /// 带诊时间
        /// </summary>
        public string m_strTAKEDIAGTIME_DAT;

        /// <summary>
        /// 病人Id
        /// </summary>
        public string m_strPatientID;

        /// <summary>
        /// 支付方式ID 三期新增
        /// </summary>
        public string m_strPayTypeID = "";
    }
}
