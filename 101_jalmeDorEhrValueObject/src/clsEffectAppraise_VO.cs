using System;

using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 慢病效果评估表值对象.
    /// </summary>
    [Serializable()]
    public class clsEffectAppraise_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 序号
        /// </summary>
        public Int64 m_lngSeqID = 0;
        /// <summary>
        /// 种族id
        /// </summary>
        public Int64 m_lngMainSeqID = 0;
        /// <summary>
        /// 居民唯一标识
        /// </summary>
        public string m_strINHABITANTID_CHR;
        /// <summary>
        /// 展示日期
        /// </summary>
        public string m_strRECORDDATE_DAT;
        /// <summary>
        /// 检查年份
        /// </summary>
        public Int32  m_intAPPRAISEYEAR_INT = 0;
        /// <summary>
        /// 发病日期
        /// </summary>
        public string m_strHAPPENDATE_DAT;
        /// <summary>
        /// 疾病证候.
        /// </summary>
        public string m_strSYNDROME_VCHR;
        /// <summary>
        /// 用药情况诊断
        /// </summary>
        public string m_strMEDICAMENT_VCHR;
        /// <summary>
        /// 检查结果
        /// </summary>
        public string m_strAPPRISERESULT_VCHR;
        /// <summary>
        /// 状态
        /// </summary>
        public Int32 m_intSTATUS_INT = 0;
        /// <summary>
        /// 方主症状态.
        /// </summary>
        public string m_strCHECKEDRESULT1_VCHR;
        /// <summary>
        /// 从症状状态.
        /// </summary>
        public string m_strCHECKEDRESULT2_VCHR;
        /// <summary>
        /// 开始时间
        /// </summary>
        public string  m_strStartDate_dat;
        /// <summary>
        /// 本年结束
        /// </summary>
        public string m_strEndDat_dat;
        /// <summary>
        /// Read-only property over m_lngSeqID, for consumers that read properties rather than
        /// fields.
        /// </summary>
        public Int64 M_lngSeqId
        {
            get { return m_lngSeqID; }
        }

        /// <summary>
        /// Returns the record date string, not m_intAPPRAISEYEAR_INT. It is null until a record
        /// date is assigned.
        /// </summary>
        public string M_strAppraiseYear
        {
            get { return m_strRECORDDATE_DAT; }
        }

        /// <summary>
        /// Returns the instance itself, so a property-only consumer can reach the whole record.
        /// </summary>
        public clsEffectAppraise_VO M_objEffectAppraise
        {
            get { return this; }
        }
    }
}
