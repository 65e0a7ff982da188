using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 录入组项目VO
    /// </summary>
    [Serializable]
    public class clsInputGroupUnited_VO : clsJALMEDOR_BaseVO
    {
        #region 变量
        /// <summary>
        /// 医嘱项目编码
        /// </summary>
        public string m_strAPPLY_UNIT_ID_CHR;
        /// <summary>
        /// 医嘱申请单名称
        /// </summary>
        public string m_strAPPLY_UNIT_NAME_VCHR;
        /// <summary>
        /// 检验大类编码
        /// </summary>
        public string m_strCHECK_CATEGORY_ID_CHR;
        /// <summary>
        /// 检验大类名称
        /// </summary>
        public string m_strCHECK_CATEGORY_NAME_CHR;
        /// <summary>
        /// 录入组编码
        /// </summary>
        public string m_strINPUT_GROUP_ID_CHR;
        /// <summary>
        /// 录入组名称
        /// </summary>
        public string m_strINPUT_GROUP_NAME_VCHR;
        /// <summary>
        /// 使用标志
        /// </summary>
        public int m_intINUSEFLAG_NUM;
        #endregion
    }
}
