/*
 * Holds one health check record for a resident as public fields. They run from the check date and
 * chief complaint through subjective and objective findings to assessment, advice and diagnosis.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsInMainHealthRecord_VO : Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId;//编码
        public string m_strINHABITANTID;//居民编号
        public string m_strCHECKDATE_DAT;//体检时间
        public string m_strMAINQUESTION_VCHR;//主诉
        public string m_strCHECKSCHEMEID;//体检套餐编号
        /// <summary>
        /// A string rather than a bool, so the flag holds whatever text the caller writes.
        /// </summary>
        public string m_strISTRACK_CHR;//是否重点跟踪
        public string m_strSUBJECTIVE_VCHR;//主观资料
        public string m_strOBJECTIVITY_VCHR;//客观资料
        public string m_strASSESS_VCHR;//评估
        public string m_strPROPOSE_VCHR;//诊疗意见
        public string m_strDIAGNOSES_VCHR;//诊断
        public int m_intSTATUS_INT;//状态标识
    }
}
