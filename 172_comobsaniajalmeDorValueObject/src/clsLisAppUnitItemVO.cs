using System;
namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 申请单分子类
    /// </summary>
    [Serializable]
    public class clsLisAppUnitItemVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单ID
        /// </summary>
        public string m_strAPPLICATION_ID_CHR;
        /// <summary>
        /// 检验项目ID
        /// </summary>
        public string m_strCHECK_ITEM_ID_CHR;
        /// <summary>
        /// 申请单元ID
        /// </summary>
        public string m_strAPPLY_UNIT_ID_CHR;
    }
}
