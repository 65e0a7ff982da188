using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsBultraSoundRoomInfo
    /// </summary>
    [Serializable()]
    public class clsBultraSoundRoomInfo : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strRoomName：检查室名称
        /// </summary>
        public string m_strRoomName;

        /// <summary>
        /// m_strHostName：机器名称
        /// </summary>
        public string m_strHostName;
         
    }
}
