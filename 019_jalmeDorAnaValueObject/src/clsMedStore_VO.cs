using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药库表的定义
    /// </summary>
    [Serializable]
    public class clsMedStore_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药库Id
        /// </summary>
        public string m_strMedStoreID;
        /// <summary>
        /// 药库名称
        /// </summary>
        public string m_strMedStoreName;
        /// <summary>
        /// 药库管理类型
        /// </summary>
        public int m_intMedStoreType;
        /// <summary>
        /// 药品类型标志
        /// </summary>
        public int m_intMedicneType;
        /// <summary>
        /// 药剂科室ID
        /// </summary>
        public string m_strDeptid;
        /// <summary>
        /// 药剂科室名称
        /// </summary>
        public string m_strDeptName;

        /// <summary>
        /// Null until assigned. Of the numeric fields only m_intUrgency has a default, which is 2,
        /// while the two type fields start at 0.
        /// </summary>
        public string m_strMedStoreShortName;
        //中心药库显示缩写
        /// <summary>
        /// 药品紧急级别
        /// </summary>
        public int m_intUrgency = 2;

    }
}
