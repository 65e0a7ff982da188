using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 慢病随访记录（药物）表值对象.
    /// </summary>
    [Serializable()]
    public class clsVisitRecordDrugVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 序号。
        /// </summary>
        public Int64 m_lngseqid_int;
        /// <summary>
        /// 记录唯一标识。
        /// </summary>
        public Int64 m_lngseqdrugid_int;
        /// <summary>
        /// 状态：-2记录作废.
        /// </summary>
        public Int32 m_intstatus_int;

        /// <summary>
        /// 居民唯一标识
        /// </summary>
        public string m_strInhabitantCode_chr = string.Empty;
        /// <summary>
        /// 疾病药物名称.
        /// </summary>
        public string m_strdrugname_vchr = string.Empty;
        /// <summary>
        /// 药物一天用药次数.
        /// </summary>
        public string m_strdrupfrequency_vchr = string.Empty;
        /// <summary>
        /// 药物一次使用单位.
        /// </summary>
        public string m_strdrupdoseunit_vchr = string.Empty;
        /// <summary>
        /// 药物一次使用量.
        /// </summary>
        public string m_strdrugdoseones_vchr = string.Empty;
        /// <summary>
        /// 药物一天使用量.
        /// </summary>
        public string m_strdrugdosetotal_vhcr = string.Empty;
        /// <summary>
        /// 药物用药情况.
        /// </summary>
        public string m_strdruguseage_vchr = string.Empty;
        /// <summary>
        /// 药物不良反应.
        /// </summary>
        public string m_strdrugreactions_vchr = string.Empty;
        /// <summary>
        /// 药物不良反应 状态.
        /// </summary>
        public Int32 m_intdrugreactions_int = 0;
        /// <summary>
        /// 不良反映出现的日期.
        /// </summary>
        public string m_strdate_vchr = string.Empty;
        /// <summary>
        /// 操作人.
        /// </summary>
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// 操作时间.
        /// </summary>
        public System.DateTime m_dtOPERATEDATE_DAT;
    }
}
