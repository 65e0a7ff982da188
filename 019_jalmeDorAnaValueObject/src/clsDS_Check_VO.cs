using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药剂科药品盘点主表
    /// </summary>
    [Serializable]    
    public class clsDS_Check_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 关键SeriesID
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 药剂科ID
        /// </summary>
        public string m_strDRUGSTOREID_CHR = string.Empty;
        /// <summary>
        /// 药剂科名称
        /// </summary>
        public string m_strDRUGSTORE_VCHR = string.Empty;
        /// <summary>
        /// 盘点流水号
        /// </summary>
        public string m_strCHECKID_CHR = string.Empty;
        /// <summary>
        /// 请领人
        /// </summary>
        public string m_strASKERID_CHR = string.Empty;
        /// <summary>
        /// 请领人姓名
        /// </summary>
        public string m_strASKERNAME_VCHR = string.Empty;
        /// <summary>
        /// 审核人
        /// </summary>
        public string m_strEXAMERID_CHR = string.Empty;
        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string m_strEXAMERNAME_VCHR = string.Empty;
        /// <summary>
        /// 记账人
        /// </summary>
        public string m_strINACCOUNTID_CHR = string.Empty;
        /// <summary>
        /// 记账人姓名
        /// </summary>
        public string m_strINACCOUNTNAME_VCHR = string.Empty;
        /// <summary>
        /// 请领日期
        /// </summary>
        public DateTime m_dtmASKDATE_DAT = DateTime.MinValue;
        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime m_dtmEXAMDATE_DAT = DateTime.MinValue;
        /// <summary>
        /// 记账日期
        /// </summary>
        public DateTime m_dtmINACCOUNTDATE_DAT = DateTime.MinValue;
        /// <summary>
        /// 盘点日期
        /// </summary>
        public DateTime m_dtmCHECKDATE_DAT = DateTime.MinValue;
        /// <summary>
        /// 当前状态
        /// </summary>
        public int m_intSTATUS_INT;
}
}
