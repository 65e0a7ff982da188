using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目组合――项目相关数据实体
    /// </summary>
    [Serializable]
    public class clsCheckGroupDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strGroup_ID
        /// </summary>
        public string m_strGroup_ID;
        /// <summary>
        /// m_strCheck_Item_ID
        /// </summary>
        public string m_strCheck_Item_ID;
        /// <summary>
        /// m_strPrint_Ord
        /// </summary>
        public string m_strPrint_Ord;
    }
}
