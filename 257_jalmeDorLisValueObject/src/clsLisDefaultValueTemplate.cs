using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	///检验默认值模板VO 对应表LIS_DEFAULTVALUE_TEMPLATE
	/// </summary>
    [Serializable]
    public class clsLisDefaultValueTemplate : clsJALMEDOR_BaseVO
    {
	    #region 私有变量
        /// <summary>
        /// 检验大类编码
        /// </summary>
        public string m_strCHECK_CATEGORY_ID_CHR;
        /// <summary>
        /// 样本种类编码
        /// </summary>
        public string m_strSAMPLE_TYPE_ID_CHR;
        /// <summary>
        /// 检验项目编码
        /// </summary>
        public string m_strCHECK_ITEM_ID_CHR;
        /// <summary>
        /// 所选择的值
        /// </summary>
        public string m_strVALUE_VCHR;
        #endregion
    }
}
