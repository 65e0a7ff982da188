using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 慢病记录值对象.
    /// </summary>
    [Serializable()]
    public class clsChroniceMain_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 唯一编码
        /// </summary>
        public Int64 m_lngSeqId;
        /// <summary>
        /// 居民编码
        /// </summary>
        public string m_strINHABITANTID_CHR;
        /// <summary>
        /// 慢病种类.
        /// </summary>
        public Int64 m_lngChroniceId_int;
        /// <summary>
        /// 慢病种类
        /// </summary>
        public string m_strChronice;
        /// <summary>
        /// 病人分型
        /// </summary>
        public string m_strChroniceminType_CHR;
        /// <summary>
        /// 开始管理日期
        /// </summary>
        public string m_strSTARTDATE_DAT;
        /// <summary>
        /// 目前诊断.
        /// </summary>
        public Int64 m_lngCurrentState_int;
        /// <summary>
        /// 并发症
        /// </summary>
        public string m_strRelateDIsease_vchr;
        /// <summary>
        /// 服药情况
        /// </summary>
        public string m_strMEDICINEName_CHR;
        /// <summary>
        /// 证型
        /// </summary>
        public Int64 m_lngSyndrome_int;
        /// <summary>
        /// 接受中医辨证确定日期
        /// </summary>
        public string m_strSYNDATE_DAT;
        /// <summary>
        /// 状态.
        /// </summary>
        public Int32 m_intSTATUS_INT = 0;
        /// <summary>
        /// 操作人姓名.
        /// </summary>
        public string m_strOperatorID_chr;
        /// <summary>
        /// 操作时间.
        /// </summary>
        public System.DateTime m_dtOpeateDate_dat;
    }
}
