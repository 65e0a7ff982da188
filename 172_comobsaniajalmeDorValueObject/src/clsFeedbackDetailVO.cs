using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 输血反馈明细VO
    /// </summary>
    [Serializable()]
    public class clsFeedbackDetailVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 血液唯一编码
        /// </summary>
        public string m_strBLOOD_ID_CHR;
        /// <summary>
        /// 症状唯一编码
        /// </summary>
        public string m_strSYMPTOM_ID_CHR;
    }
}
