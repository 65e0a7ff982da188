using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsGroupSample_VO
    /// </summary>
    [Serializable()]
    public class clsGroupSample_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strGroup_ID
        /// </summary>
        public string m_strGroup_ID = null;
        /// <summary>
        /// m_strSampleType_ID
        /// </summary>
        public string m_strSampleType_ID = null;
        /// <summary>
        /// m_strSample_Qty
        /// </summary>
        public string m_strSample_Qty = null;
        /// <summary>
        /// m_strSample_Ord
        /// </summary>
        public string m_strSample_Ord = null;
        /// <summary>
        /// m_strSample_Validat_Time
        /// </summary>
        public string m_strSample_Validat_Time = null;
    }
}
