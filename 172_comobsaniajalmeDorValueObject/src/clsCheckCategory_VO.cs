using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 检验设备VO
    /// </summary>
    [Serializable()]
    public class clsCheckCategory_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 检验设备ID
        /// </summary>
        public string m_strCheck_Category_ID = null;
        /// <summary>
        /// 检验设备名称
        /// </summary>
		public string m_strCheck_Category_Name = null;
    }
}
