using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 医嘱皮试VO
    /// </summary>
    [Serializable]
    public class clsT_Opr_Bih_OrderFeel_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        #region 公有字段
        /// <summary>
        /// 皮试ID
        /// </summary>
        public string m_strORDERFEELID_CHR;
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strORDERID_CHR;
        /// <summary>
        /// 结果类型
        /// </summary>
        public int m_intRESULTTYPE_INT;
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strDES_VCHR;
        /// <summary>
        /// 结果类型名称
        /// </summary>
        public string m_strResultTypeName = "";
        /// <summary>
        /// 登记ID
        /// </summary>
        public string m_strRegisterID = "";
        /// <summary>
        /// 父医嘱ID
        /// </summary>
        public string m_strParentID = "";
        /// <summary>
        /// 父医嘱名称
        /// </summary>
        public string m_strParentName = "";
        /// <summary>
        /// 医嘱名称
        /// </summary>
        public string m_strOrderName = "";
        #endregion
    }
}
