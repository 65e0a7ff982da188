using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 病案首页表单与控件关系
    /// </summary>
    [Serializable]
    public class clsEmrFormCaseRelationVO
    {
        /// <summary>
        /// 病历名称
        /// </summary>
        public string m_strFORMFULLNAME_VCHR = string.Empty;
        /// <summary>
        /// 控件名称
        /// </summary>
        public string m_strCONTROLNAME_VCHR = string.Empty;
        /// <summary>
        /// 病案首页类型名称
        /// </summary>
        public string m_strCASETYPENAME_VCHR = string.Empty;
        /// <summary>
        /// 病案首页项目名称
        /// </summary>
        public string m_strCASEITEMNAME_VCHR = string.Empty;
        /// <summary>
        /// 状态值1：启用 2 禁用
        /// </summary>
        public int m_intSTATUS_INT = 1;
    }
}
