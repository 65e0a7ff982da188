using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目值匹配实体
    /// </summary>
    [Serializable]
    public class clsDeviceItemValueConvert_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 检验项目名称
        /// </summary>
        public string m_strDeviceItemName; 
        /// <summary>
        /// 检验设备项目值
        /// </summary>
        public string m_strDeviceItemValue;
        /// <summary>
        /// 转换值
        /// </summary>
        public string m_strDeviceConvertValue;
        /// <summary>
        /// 仪器ID
        /// </summary>
        public string m_strDeviceModleID;
        /// <summary>
        /// 仪器检验项目ID
        /// </summary>
        public string m_strDeviceCheckItemID;
    }
}
