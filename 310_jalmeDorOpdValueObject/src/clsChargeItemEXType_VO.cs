using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 关联项目的父子关联关系对象
    /// </summary>
    [Serializable]
    public class clsChargeItemEXType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 医嘱项目关联 父项目id
        /// </summary>
        public string m_strTypeID;

        /// <summary>
        /// 父项目名称
        /// </summary>
        public string m_strTypeName;

        /// <summary>
        /// 父项目拼音码
        /// </summary>
        public string m_strUSERCODE_CHR;

        /// <summary>
        /// 父项目排序号
        /// </summary>
        public int m_intSORTCODE_INT;

        /// <summary>
        /// 父项目医保按比例定价
        /// </summary>
        public decimal m_decGOVTOPCHARGE_MNY;

        /// <summary>
        /// 操作业务标识
        /// </summary>
        public int m_intFlag = 1;
    }
}
