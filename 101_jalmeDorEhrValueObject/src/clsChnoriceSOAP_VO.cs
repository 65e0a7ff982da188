using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 慢病SOAP表值对象.
    /// </summary>
    [Serializable()]
    public class clsChnoriceSOAP_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public Int64 m_lngSeqId = 0;
        /// <summary>
        /// 慢病具体记录主表的唯一标识，对应t_pub_chroniceman.seqid_int
        /// </summary>
        public Int64 m_lngChroniceMain_int = 0;
        /// <summary>
        /// 慢病具体种类字典表唯一标识，对应t_hypertension_chronice.seqid_int
        /// </summary>
        public Int64 m_lngChroniceId_int = 0;
        /// <summary>
        /// 检查时间
        /// </summary>
        public string m_strCHECKDATE_DAT;
        /// <summary>
        /// 主诉详细信息
        /// </summary>
        public string m_strMAINQUESTION_VCHR;
        /// <summary>
        /// 主诉ICD编码
        /// </summary>
        public string m_strMAINQUESTIONICD_VCHR;
        /// <summary>
        /// 症状信息
        /// </summary>
        public string m_strSUBJECTIVE_VCHR;
        /// <summary>
        /// 客观信息
        /// </summary>
        public string m_strOBJECTIVITY_VCHR;
        /// <summary>
        /// 评估
        /// </summary>
        public string m_strASSESS_VCHR;
        /// <summary>
        /// 建议.
        /// </summary>
        public string m_strPROPOSE_VCHR;
        /// <summary>
        /// 状态.
        /// </summary>
        public Int32 m_intSTATUS_INT;
        /// <summary>
        /// 操作人编码.
        /// </summary>
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// 操作时间.
        /// </summary>
        public System.DateTime m_dtOPEATEDATE_DAT;
    }
}
