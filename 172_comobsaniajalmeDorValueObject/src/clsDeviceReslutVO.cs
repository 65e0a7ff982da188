using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsDeviceReslutVO
    /// </summary>
    [Serializable()]
    public class clsDeviceReslutVO:clsJALMEDOR_BaseVO 
    {
        /// <summary>
        /// m_strIdx
        /// </summary>
        public string m_strIdx = null;
        /// <summary>
        /// m_strResult
        /// </summary>
        public string m_strResult = null;
        /// <summary>
        /// m_strDeviceCheckItemName
        /// </summary>
        public string m_strDeviceCheckItemName = null;
        /// <summary>
        /// m_strUnit
        /// </summary>
        public string m_strUnit = null;
        /// <summary>
        /// m_strDeviceSampleID
        /// </summary>
        public string m_strDeviceSampleID = null;
        /// <summary>
        /// m_strRefRange
        /// </summary>
        public string m_strRefRange = null;
        /// <summary>
        /// m_strMinVal
        /// </summary>
        public string m_strMinVal = null;
        /// <summary>
        /// m_strMaxVal
        /// </summary>
        public string m_strMaxVal = null;
        /// <summary>
        /// m_strAbnormalFlag
        /// </summary>
        public string m_strAbnormalFlag = null;
        /// <summary>
        /// m_strDeviceID
        /// </summary>
        public string m_strDeviceID = null;
        /// <summary>
        /// m_strCheckDat
        /// </summary>
        public string m_strCheckDat = null;
        /// <summary>
        /// m_strPstatus
        /// </summary>
        public string m_strPstatus = null;

        /// <summary>
        /// Raw graph bytes travel inside the record itself, so a large image enlarges every
        /// serialized copy. The field stays null unless it is set, so check for null before reading
        /// its length.
        /// </summary>
        public byte[] bytGraph = null;
        /// <summary>
        /// This is an int flag, not a bool, and it defaults to 0. Any nonzero meaning comes from
        /// whoever fills it in. Keep it consistent with bytGraph being set.
        /// </summary>
        public int intIsGraphResult = 0;
        /// <summary>
        /// This field has no initializer and starts null. It is meaningful only together with
        /// bytGraph.
        /// </summary>
        public string strGraphFormatName;

    }
}
