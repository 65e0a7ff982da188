using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目组合――组合相关数据实体
    /// </summary>
    [Serializable]
    public class clsCheckGroupRelation_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strGroup_ID
        /// </summary>
        public string m_strGroup_ID;
        /// <summary>
        /// m_strChild_Group_ID
        /// </summary>
        public string m_strChild_Group_ID;
        /// <summary>
        /// m_strPrint_Ord
        /// </summary>
        public string m_strPrint_Ord;
    }
}
