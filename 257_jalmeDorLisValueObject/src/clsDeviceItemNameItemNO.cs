using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目值匹配实体
    /// </summary>
    [Serializable]
    public class clsDeviceItemNameItemNO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 检验项目仪器的名称
        /// </summary>
        public string m_strDeviceItemName; 
        /// <summary>
        /// 检验项目仪器的item值
        /// </summary>
        public string m_strDeviceItemNO;
    }
}
