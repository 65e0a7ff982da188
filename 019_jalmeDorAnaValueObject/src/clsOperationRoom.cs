using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// The device list is created per instance, so rooms never share one. The initial capacity of 2
    /// is only a starting size and the list grows as needed.
    /// </summary>
    [Serializable]
    public class clsOperationRoom : clsJALMEDOR_BaseVO 
    {
        /// <summary>
        /// 手术间ID
        /// </summary>
        public string m_strRoomID;
        /// <summary>
        /// 手术间名称
        /// </summary>
        public string m_strRoomName;
        /// <summary>
        /// 机器ID
        /// </summary>
        public string m_strMachineID;
        /// <summary>
        /// 机器名称
        /// </summary>
        public int m_intIDFlag;
        /// <summary>
        /// 设备集合(临时变量，用于手术间与病床)
        /// </summary>
        public List<clsDevice> m_lstDevice = new List<clsDevice>(2);

    }
}
