using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目组合――组合关联样本数据实体
    /// </summary>
    [Serializable]
    public class clsGroupSample_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strGroup_ID
        /// </summary>
        public string m_strGroup_ID;
        /// <summary>
        /// m_strSampleType_ID
        /// </summary>
        public string m_strSampleType_ID;
        /// <summary>
        /// m_strSample_Qty
        /// </summary>
        public string m_strSample_Qty;
        /// <summary>
        /// m_strSample_Ord
        /// </summary>
        public string m_strSample_Ord;
        /// <summary>
        /// m_strSample_Validat_Time
        /// </summary>
        public string m_strSample_Validat_Time;
    }
}
