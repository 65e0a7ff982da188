using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 慢病辨证记录表值对象.
    /// </summary>
    [Serializable()]
    public class clsChroniceSyndromeVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 唯一标识，对应慢病记录主表t_pub_chroniceman.seqid_int
        /// </summary>
        public Int64 m_lngSEQID_INT;
        /// <summary>
        /// 居民标识
        /// </summary>
        public string m_strINHABITANTID_VCHR;
        /// <summary>
        /// 慢病具体种类，对应慢病字典t_hypertension_chronice.seqid_int
        /// </summary>
        public Int64 m_lngCHRONICEID_INT;
        /// <summary>
        /// 证候，对应字典t_aid_syndrometype.syndformid_int
        /// </summary>
        public Int64 m_lngSYNDROME_INT;
        /// <summary>
        /// 辨证日期
        /// </summary>
        public string m_strSYNDATE_DAT;
        /// <summary>
        /// 录入人.
        /// </summary>
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// 录入时间.
        /// </summary>
        public System.DateTime m_dtOPEATEDATE_DAT;
    }
}
