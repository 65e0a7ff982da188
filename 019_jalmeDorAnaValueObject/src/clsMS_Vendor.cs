using System;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 厂家对照表
    /// </summary>
    [Serializable()]
    public class clsMS_Vendor : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 厂家别名
        /// </summary>
        public string m_strVendorAlias;
        /// <summary>
        /// 厂家ID
        /// </summary>
        public string m_strVendorID = string.Empty;
        /// <summary>
        /// 厂家名称
        /// </summary>
        public string m_strVendorName = string.Empty;
        /// <summary>
        /// 厂家编码
        /// </summary>
        public string m_strVendorCode = string.Empty;
        
    }
}
