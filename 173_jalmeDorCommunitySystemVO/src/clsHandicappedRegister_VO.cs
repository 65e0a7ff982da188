using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Serializable so it can travel between layers. Its DateTime fields start at DateTime.Now on
    /// construction, so an unset date reads as the creation time; IQ starts at 0.
    /// </summary>
    [Serializable]
    public class clsHandicappedRegister_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID_INT = 0;
        /// <summary>
        /// Held apart from m_lngSEQID_INT; both start at 0 and nothing here relates them.
        /// </summary>
        public long m_lngMSEQID_INT = 0;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT = 0;
        /// <summary>
        /// 残疾人类型
        /// </summary>
        public int m_intHANDICAPPEDTYPE_INT = 0;
        /// <summary>
        /// 残疾人编号
        /// </summary>
        public string m_strINHABITANTCODE_CHR = string.Empty;
        /// <summary>
        /// 登记日期
        /// </summary>
        public string M_strRegisterDate
        {
            // Read-only view of the string m_strREGISTERDATE_VCHR, returned unparsed. It does not
            // read the DateTime m_strREGISTERDATE_DAT, so the two can differ; a new instance
            // returns empty text.
            get { return m_strREGISTERDATE_VCHR; }
        }
        public clsHandicappedRegister_VO M_TrainRegister
        {
            // Returns this same instance, not a copy, so a change made through it changes this
            // object.
            get { return this; }
        }
        /// <summary>
        /// 登记日期
        /// </summary>
        public string m_strREGISTERDATE_VCHR = string.Empty;
        /// <summary>
        /// 户主姓名
        /// </summary>
        public string m_strMASTERNAME_VCHR = string.Empty;
        /// <summary>
        /// 与户主关系
        /// </summary>
        public string m_strRELATION_VCHR = string.Empty;
        /// <summary>
        /// 住宅电话
        /// </summary>
        public string m_strPHONE_VCHR = string.Empty;
        /// <summary>
        /// 残疾人类别
        /// </summary>
        public string m_strHANDICAPCLASS_VCHR = string.Empty;
        /// <summary>
        /// 残疾人类别其他
        /// </summary>
        public string m_strHANDICAPCLASS_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 是否有其他残疾
        /// </summary>
        public string m_strISOTHERHANDICAP_VCHR = string.Empty;
        /// <summary>
        /// 诊断机构
        /// </summary>
        public string m_strDIAGNOSISORG_VCHR = string.Empty;
        /// <summary>
        /// 诊断结果
        /// </summary>
        public string m_strDIAGNOSISRESULT_VCHR = string.Empty;
        /// <summary>
        /// IQ测试
        /// </summary>
        public int m_intIQ_INT = 0;
        /// <summary>
        /// 适应能力
        /// </summary>
        public string m_strADAPTIVE_VCHR = string.Empty;

        /// <summary>
        /// 脑瘫发生日期
        /// </summary>
        public DateTime m_strCRIPPLEDATE_DAT = DateTime.Now;
        /// <summary>
        /// 脑瘫原因
        /// </summary>
        public string m_strCRIPPLEREASON_VCHR = string.Empty;
        /// <summary>
        /// 脑瘫原因其他
        /// </summary>
        public string m_strCRIPPLEREASON_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 治疗史
        /// </summary>
        public string m_strTREATHISTORY_VCHR = string.Empty;
        /// <summary>
        /// 治疗史其他
        /// </summary>
        public string m_strTREATHISTORY_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 诊断结果
        /// </summary>
        public string m_strDESCRIBE_VCHR = string.Empty;
        /// <summary>
        /// 管理人
        /// </summary>
        public string m_strTHERAPISTID_INT = string.Empty;
        /// <summary>
        /// 管理人姓名
        /// </summary>
        public string m_strTHERAPISTNAME = string.Empty;
        /// <summary>
        /// 登记时间
        /// </summary>
        public DateTime m_strREGISTERDATE_DAT = DateTime.Now;
        /// <summary>
        /// 登记人
        /// </summary>
        public string m_strRECORDID_INT = string.Empty;
        /// <summary>
        /// 登记人姓名
        /// </summary>
        public string m_strRECORDNAME = string.Empty;
        /// <summary>
        /// 登记日期
        /// </summary>
        public DateTime m_strRECORDDATE_DAT = DateTime.Now;

    }
}
