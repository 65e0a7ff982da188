using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 药房
    /// </summary>
    [Serializable]
    public class clsMedStore_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        /// <summary>
        /// 药房编号
        /// </summary>
        public string m_strMedStoreID;

        /// <summary>
        /// 药房名称
        /// </summary>
        public string m_strMedStoreName;

        /// <summary>
        /// 药房类型
        /// 3-药疗室 4-中草药房
        /// </summary>
        public int m_intMedStoreType;

        /// <summary>
        /// 药房类别
        /// 1-优先供应药房 2-次供应药房
        /// </summary>
        public int m_intMedicneType;

        /// <summary>
        /// 归属科室
        /// </summary>
        public string m_strDeptid;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName;

        /// <summary>
        /// 药房简称
        /// </summary>
        public string m_strMedStoreShortName;

        /// <summary>
        /// 紧急处方优先发药紧急度
        /// </summary>
        public int m_intUrgency = 2;
        #endregion 成员变量
    }
}
