using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Window evaluation row. Every field starts empty, never null, and the money fields are text,
    /// so parse them before any arithmetic; "12" + "3" joins to "123".
    /// </summary>
    [Serializable]
    public class HisEvaluationVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 窗口评号
        /// </summary>
        public string m_strWorkid = string.Empty;
        /// <summary>
        /// 窗口名称
        /// </summary>
        public string m_strWindow = string.Empty;
        /// <summary>
        /// 职位
        /// </summary>
        public string m_strPosition = string.Empty;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strName = string.Empty;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = string.Empty;
        /// <summary>
        /// 缴款
        /// </summary>
        public string m_strMoney = string.Empty;
        /// <summary>
        /// 领取药品
        /// </summary>
        public string m_strGetMoney = string.Empty;
        /// <summary>
        /// 取药小票号
        /// </summary>
        public string m_strPriceID = string.Empty;
        /// <summary>
        /// 病人电话
        /// </summary>
        public string m_strTel = string.Empty;
        /// <summary>
        /// 收费方式
        /// </summary>
        public string m_strWay = string.Empty;
    }
}
