using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 输血反应VO
    /// </summary>
    [Serializable()]
    public class clsTransfusionSymptomVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 症状唯一编码
        /// </summary>
        public string m_strSYMPTOM_ID_CHR;
        /// <summary>
        /// 症状
        /// </summary>
        public string m_strSYMPTOM_NAME_VCHR;
        /// <summary>
        /// 1-有效，
        /// </summary>
        public int m_intVALIDITYSTATUS_INT;

    }
}
