using System;
namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Each instance is one checkup, with subjective, objective, assessment and guidance text in
    /// separate fields.
    /// </summary>
    [Serializable]
    public class clsInMainHealthRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// This is a long sequence id and reads 0 until it is assigned.
        /// </summary>
        public long m_lngSeqId;
        /// <summary>
        /// 居民编号
        /// </summary>
        public string m_strINHABITANTID;
        /// <summary>
        /// 检查日期
        /// </summary>
        public string m_strCHECKDATE_DAT;
        public string m_strMAINQUESTION_VCHR;
        /// <summary>
        /// 检查方案ID
        /// </summary>
        public string m_strCHECKSCHEMEID;
        /// <summary>
        /// 是否要纳入随访
        /// </summary>
        public string m_strISTRACK_CHR;//1-要纳入随访
        /// <summary>
        /// 主观内容
        /// </summary>
        public string m_strSUBJECTIVE_VCHR;
        /// <summary>
        /// 客观内容
        /// </summary>
        public string m_strOBJECTIVITY_VCHR;
        /// <summary>
        /// 评估内容
        /// </summary>
        public string m_strASSESS_VCHR;
        /// <summary>
        /// 指导
        /// </summary>
        public string m_strPROPOSE_VCHR;
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAGNOSES_VCHR;
        /// <summary>
        /// No meaning for the status values is defined in this class, and a record that is never
        /// set reads 0.
        /// </summary>
        public int m_intSTATUS_INT;
    }
    
}
