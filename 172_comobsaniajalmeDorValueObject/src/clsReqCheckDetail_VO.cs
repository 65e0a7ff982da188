using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsReqCheckDetail_VO
    /// </summary>
    [Serializable()]
    public class clsReqCheckDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strGroupID
        /// </summary>
        public string m_strGroupID = null;
        /// <summary>
        /// m_strCheck_Item_ID
        /// </summary>
        public string m_strCheck_Item_ID = null;
        /// <summary>
        /// m_strSample_ID
        /// </summary>
        public string m_strSample_ID = null;
    }
}
