using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// Recovery bed with the same shape as clsOperationRoom, but it does not derive from
    /// clsJALMEDOR_BaseVO.
    /// </summary>
    [Serializable]
    public class clsPACUBed
    {
        /// <summary>
        /// 手术间ID
        /// </summary>
        public string m_strBedID;
        /// <summary>
        /// 手术间名称
        /// </summary>
        public string m_strBedName;
        /// <summary>
        /// 机器ID
        /// </summary>
        public string m_strMachineID;
        /// <summary>
        /// 机器名称
        /// </summary>
        public int m_intIDFlag;
        /// <summary>
        /// Controls that list items by ToString show the bed name. A null name gives null.
        /// </summary>
        public override string ToString()
        {
            return this.m_strBedName;
        }
        /// <summary>
        /// 设备集合(临时变量，用于手术间与病床)
        /// </summary>
        public List<clsDevice> m_lstDevice = new List<clsDevice>(2);
    }
}
