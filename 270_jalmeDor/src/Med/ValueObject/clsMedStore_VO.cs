using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 药房
    /// </summary>
    [Serializable]
    public class clsMedStore_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药房编号
        /// </summary>
        public string m_strMedStoreID;
        /// <summary>
        /// 药房名称
        /// </summary>
        public string m_strMedStoreName;
        /// <summary>
        /// 归属科室
        /// </summary>
        public string m_strDeptid;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName;
    }
}
