using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    ///输血出库详细VO
    /// </summary>
    [Serializable()]
    public class clsBloodOutDetailVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 血液唯一编码
        /// </summary>
        public string m_strBLOOD_ID_CHR;
        /// <summary>
        /// 出库流水号
        /// </summary>
        public int m_intOUT_SERIAL_NO_INT;

    }
}
