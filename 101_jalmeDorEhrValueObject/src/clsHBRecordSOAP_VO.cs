using System;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 高血压soap记录值对象.
    /// </summary>
    [Serializable()]
    public class clsHBRecordSOAP_VO
    {
        /// <summary>
        /// 记录所属居民身份证明.
        /// </summary>
        public string m_strINHABITANTID_CHR;
        /// <summary>
        /// 检查日期
        /// </summary>
        public string m_strRECORDDATE_DAT;
        /// <summary>
        /// 录入时间.
        /// </summary>
        public string m_strCHECKEDDATE_DAT;
        /// <summary>
        /// 主诉.
        /// </summary>
        public int m_intMAINQUESTION_INT = 0;
        /// <summary>
        /// 症状体征
        /// </summary>
        public string m_strSUBJECTIVEINFO_VCHR;
        /// <summary>
        /// 客观体征
        /// </summary>
        public string m_strIMPERSONALITYINFO_VCHR;
        /// <summary>
        /// 评估
        /// </summary>
        public string m_strEVALUATE_VCHR;
        /// <summary>
        ///医师建议.
        /// </summary>
        public string m_strPLAN_VCHR;
        /// <summary>
        /// 状态.
        /// </summary>
        public int m_intSTATUS_INT;
    }
}
