using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	///检验模板明细VO 对应表LIS_TEMPLATE_DETAIL
	/// </summary>
    [Serializable]
    public class clsLisTemplateDetail_VO : clsJALMEDOR_BaseVO
    {
	    #region 私有变量
        /// <summary>
        /// 模板编码
        /// </summary>
        public string m_strTEMPLATE_ID_CHR;
        /// <summary>
        /// 索引id 就是数据的id顺序 不进行更改
        /// </summary>
        public int m_intINDEX_INT;
        /// <summary>
        /// 数据的显示顺序
        /// </summary>
        public int m_intSEQ_INT;
        /// <summary>
        /// 配置的数据值
        /// </summary>
        public string m_strVALUE_VCHR;
        /// <summary>
        /// 是否默认
        /// </summary>
        public int m_intDEFAULT_VALUE_FLAG_INT;
        #endregion
    }
}
