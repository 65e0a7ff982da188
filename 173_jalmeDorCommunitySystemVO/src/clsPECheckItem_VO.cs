using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 体检查项
    /// </summary>
    [Serializable]
    public class clsPECheckItem_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Every field is a string, the ID included. Unlike scheme items, there is no status field.
        /// </summary>
        public string m_strItemId_vchr;             //体检查项ID（自增序）;
        public string m_strItemName_vchr;           //体检查项名称
        public string m_strItemUnit_vchr;           //体检查项单位
        public string m_strItemRemark_vchr;         //体检查项的备注
        public string m_strItemClassID_vchr;        //分类ID
        public string m_strItemClassName_vchr;      //分类名称

    }
}
