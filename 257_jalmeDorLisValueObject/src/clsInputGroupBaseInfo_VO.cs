using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 录入组相关信息类
    /// </summary>
    [Serializable]
    public class clsInputGroupBaseInfo_VO : clsJALMEDOR_BaseVO
    {
        #region 变量
        /// <summary>
        /// 医嘱项目编码
        /// </summary>
        public string m_strAPPLY_UNIT_ID_CHR;
        /// <summary>
        /// 录入组编码
        /// </summary>
        public string m_strINPUT_GROUP_ID_CHR;
        /// <summary>
        /// 录入组名称
        /// </summary>
        public string m_strINPUT_GROUP_NAME_VCHR;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strSUMMARY_VCHR;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPYCODE_VCHR;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWBCODE_VCHR;
        /// <summary>
        /// 助记码
        /// </summary>
        public string m_strASCODE_VCHR;
        /// <summary>
        /// 顺序
        /// </summary>
        public int m_intSEQUENCE_NUM;
        /// <summary>
        /// 使用标志
        /// </summary>
        public int m_intINUSEFLAG_NUM;
        #endregion
    }
}
