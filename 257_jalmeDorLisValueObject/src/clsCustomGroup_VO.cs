using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 自定义组
    /// </summary>
    [Serializable]
    public class clsCustomGroup_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 自定义组编码
        /// </summary>
        public string m_strCustomGroupID;
        /// <summary>
        /// 自定义组名称
        /// </summary>
        public string m_strCustomGroupName;
        /// <summary>
        /// 业务状态
        /// </summary>
        public string m_strStatus;
        /// <summary>
        /// 医院编码
        /// </summary>
        public string m_strHjalririaID;
    }
    /// <summary>
    /// 自定义组明细Vo
    /// </summary>
    [Serializable]
    public class clsCustomGroupDetial_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 自定义组编码
        /// </summary>
        public string m_strCustomGroupID;
        /// <summary>
        /// 大类编码
        /// </summary>
        public string m_strCheckCategoryID;
    }
}
