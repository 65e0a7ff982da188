using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 体检方案类型
    /// </summary>
    [Serializable]
    public class clsCheckSchemeType_VO : clsJALMEDOR_BaseVO
    {
        public string m_strCheckType_chr;       //体检类型ID（自增序）;
        public string m_strCheckTypeName_vchr;  //体检类型名称
        public string m_strRemark_vchr;         //备注
        /// <summary>
        /// A new object starts at 0, which reads as deleted, so set 1 for a live type.
        /// </summary>
        public int m_intStatus_int;             //状态 0=删除 1=正常

    }
}
