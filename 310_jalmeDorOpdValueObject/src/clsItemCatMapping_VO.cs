using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// [Create Date] = 2012-03-13
    /// [Description] = 处方类别对应发票类别匹配VO
    /// </summary>
    [Serializable]
    public class clsItemCatMapping_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string m_strNo;

        /// <summary>
        /// 处方大类
        /// </summary>
        public string m_strCat;

        /// <summary>
        /// 处方大类对应发票大类ID
        /// </summary>
        public string m_strCatMappingID;

        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecDeptID;
    }
}
