using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	///检验模板VO 对应表LIS_TEMPLATE_ITEM
	/// </summary>
    [Serializable]
    public class clsLisTemplateItem_VO : clsJALMEDOR_BaseVO
    {
	    #region 私有变量
        /// <summary>
        /// 模板编码
        /// </summary>
        public string m_strTEMPLATE_ID_CHR;
        /// <summary>
        /// 模板名称
        /// </summary>
        public string m_strTEMPLATE_NAME_VCHR;
        /// <summary>
        /// 检验大类
        /// </summary>
        public string m_strCHECK_CATEGORY_ID_CHR;
        /// <summary>
        /// 样本种类
        /// </summary>
        public string m_strSAMPLE_TYPE_ID_CHR;
        /// <summary>
        /// 检验项目编码
        /// </summary>
        public string m_strCHECK_ITEM_ID_CHR;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strSUMMARY_VCHR;
        #endregion
    }
}
