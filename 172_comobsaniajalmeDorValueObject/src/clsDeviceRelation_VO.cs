using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsDeviceRelationVO
    /// </summary>
    [Serializable()]
    public class clsDeviceRelation_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strSeq_ID
        /// </summary>
        public string m_strSeq_ID = null;
        /// <summary>
        /// m_strDeviceID
        /// </summary>
        public string m_strDeviceID = null;
        /// <summary>
        /// m_strDevice_SampleID
        /// </summary>
        public string m_strDevice_SampleID = null;
        /// <summary>
        /// m_strCheck_dat
        /// </summary>
        public string m_strCheck_dat = null;
        /// <summary>
        /// m_strSample_ID
        /// </summary>
        public string m_strSample_ID = null;
        /// <summary>
        /// m_strPositionID
        /// </summary>
        public string m_strPositionID = null;
        /// <summary>
        /// m_strReceptionDat
        /// </summary>
        public string m_strReceptionDat = null;
        /// <summary>
        /// Seq_ID_Device
        /// </summary>
        public string m_strSeq_ID_Device = null;
        /// <summary>
        /// PStatus
        /// </summary>
        public int m_intPStatus = 1;
    }
}
