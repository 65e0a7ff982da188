using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsAttachrelationVO
    /// </summary>
    [Serializable()]
    public class clsAttachrelationVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string m_strAttarelaid_chr;
        /// <summary>
        /// 来源系统
        /// </summary>
        public int m_intSysFrom_int;
        /// <summary>
        /// 项目类型
        /// </summary>
        public int m_intAttachType_int;
        /// <summary>
        /// 来源项目ID
        /// </summary>
        public string m_strSourceItemid_vchr;
        /// <summary>
        /// 关联项目ID
        /// </summary>
        public string m_strAttachid_vchr;
        /// <summary>
        /// 紧急状况
        /// </summary>
        public int m_intUrgency_int;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus_int;
    }
}
