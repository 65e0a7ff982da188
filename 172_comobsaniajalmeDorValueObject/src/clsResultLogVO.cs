using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsResultLogVO
    /// </summary>
    [Serializable()]
    public class clsResultLogVO:clsJALMEDOR_BaseVO 
    {
        /// <summary>
        /// m_strBeginIndex
        /// </summary>
        public string m_strBeginIndex = null;
        /// <summary>
        /// m_strCheckDat
        /// </summary>
        public string m_strCheckDat = null;
        /// <summary>
        /// m_strDeviceSampleID
        /// </summary>
        public string m_strDeviceSampleID = null;
        /// <summary>
        /// m_strEndIndex
        /// </summary>
        public string m_strEndIndex = null;
        /// <summary>
        /// m_strDeviceID
        /// </summary>
        public string m_strDeviceID = null;
        /// <summary>
        /// m_strUseFlag
        /// </summary>
        public string m_strUseFlag = null;
        /// <summary>
        /// m_strIMPORT_REQ_INT
        /// </summary>
        public string m_strIMPORT_REQ_INT = null;
        /// <summary>
        /// m_strDeviceSample_status
        /// </summary>
        public string m_strDeviceSample_status = null;
        /// <summary>
        /// m_strSample_status
        /// </summary>
        public string m_strSample_status = null;
    }
}
