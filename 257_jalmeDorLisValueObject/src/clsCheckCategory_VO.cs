using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验大类
    /// </summary>
    [Serializable]
    public class clsCheckCategory_VO : clsJALMEDOR_BaseVO
    {
        #region 私有变量

        /// <summary>
        /// 检验大类编码
        /// </summary>
        public string m_strCheck_Category_ID;
        /// <summary>
        /// 检验大类名称
        /// </summary>
        public string m_strCheck_Category_Name;

        #endregion
    }
}
