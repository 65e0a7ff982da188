using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsCheckGroupDetail_VO
    /// </summary>
    [Serializable()]
    public class clsCheckGroupDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strGroup_ID
        /// </summary>
        public string m_strGroup_ID = null;
        /// <summary>
        /// m_strCheck_Item_ID
        /// </summary>
        public string m_strCheck_Item_ID = null;
        /// <summary>
        /// m_strPrint_Ord
        /// </summary>
        public string m_strPrint_Ord = null;
    }
}
