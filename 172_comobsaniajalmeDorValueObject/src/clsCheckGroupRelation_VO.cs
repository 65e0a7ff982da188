using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsCheckGroupRelation_VO
    /// </summary>
    [Serializable()]
    public class clsCheckGroupRelation_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strGroup_ID
        /// </summary>
        public string m_strGroup_ID = null;
        /// <summary>
        /// m_strChild_Group_ID
        /// </summary>
        public string m_strChild_Group_ID = null;
        /// <summary>
        /// m_strPrint_Ord
        /// </summary>
        public string m_strPrint_Ord = null;
    }
}
