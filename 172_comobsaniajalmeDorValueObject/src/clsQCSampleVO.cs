using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsQCSampleVO：质控品VO
    /// </summary>
    [Serializable()]
    public class clsQCSampleVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 质控品编号
        /// </summary>
        public string m_strQcSampleID = null;

        /// <summary>
        /// 批号
        /// </summary>
        public string m_strSeqlotNo = null;

        /// <summary>
        /// 条码
        /// </summary>
        public string m_strQcBarCode = null;
    }
}
