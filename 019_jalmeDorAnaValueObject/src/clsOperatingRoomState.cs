using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// Live state of one operating room. Unset m_intAneID reads 0 and unset m_dtmStart reads
    /// DateTime.MinValue, not null.
    /// </summary>
    [Serializable]
    public class clsOperatingRoomState : clsJALMEDOR_BaseVO 
    {
        /// <summary>
        /// 手术间ID
        /// </summary>
        public string m_strRoomID;
        /// <summary>
        /// 0,亮黑色。1.空闲
        /// </summary>
        public int m_intStatus;
        /// <summary>
        /// 手术ID
        /// </summary>
        public int m_intAneID;
        /// <summary>
        /// 患者ID
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime m_dtmStart;
    }
}
