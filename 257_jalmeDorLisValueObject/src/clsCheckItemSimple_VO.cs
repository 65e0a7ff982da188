using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目基本信息
    /// </summary>
    [Serializable]
    public class clsCheckItemSimple_VO : clsJALMEDOR_BaseVO
    {
        #region 变量
        /// <summary>
        /// 医嘱项目编码
        /// </summary>
        public string m_strAPPLY_UNIT_ID_CHR;
        /// <summary>
        /// 检验项目编码
        /// </summary>
        public string m_strCHECK_ITEM_ID_CHR;
        /// <summary>
        /// 检验项目名称
        /// </summary>
        public string m_strCHECK_ITEM_NAME_CHR;
        #endregion
    }
}
