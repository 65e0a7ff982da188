using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 录入组明细
    /// </summary>
    [Serializable]
    public class clsInputGroupDetail_VO : clsJALMEDOR_BaseVO
    {
        #region 变量
        /// <summary>
        /// 录入组编码
        /// </summary>
        public string m_strINPUT_GROUP_ID_CHR;
        /// <summary>
        /// 检验项目编码
        /// </summary>
        public string m_strCHECK_ITEM_ID_CHR;
        /// <summary>
        /// 检验项目名称
        /// </summary>
        public string m_strCHECK_ITEM_NAME_CHR;
        /// <summary>
        /// 顺序
        /// </summary>
        public int m_intSEQUENCE_NUM;
        #endregion
    }
}
