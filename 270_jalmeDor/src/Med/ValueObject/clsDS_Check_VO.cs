using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 药库药剂盘点VO.
    /// </summary>
    [Serializable]
    public class clsDS_Check_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// ID of the drug store named in m_strDRUGSTORE_VCHR. Every string here starts empty, not
        /// null.
        /// </summary>
        public string m_strDRUGSTOREID_CHR = string.Empty;
        /// <summary>
        /// 药库名称
        /// </summary>
        public string m_strDRUGSTORE_VCHR = string.Empty;
        /// <summary>
        /// 盘点人
        /// </summary>
        public string m_strCHECKID_CHR = string.Empty;
        /// <summary>
        /// ID of the person named in m_strASKERNAME_VCHR.
        /// </summary>
        public string m_strASKERID_CHR = string.Empty;
        /// <summary>
        /// 盘点人
        /// </summary>
        public string m_strASKERNAME_VCHR = string.Empty;
        /// <summary>
        /// ID of the person named in m_strEXAMERNAME_VCHR.
        /// </summary>
        public string m_strEXAMERID_CHR = string.Empty;
        /// <summary>
        /// 核查人
        /// </summary>
        public string m_strEXAMERNAME_VCHR = string.Empty;
        /// <summary>
        /// ID of the approver named in m_strINACCOUNTNAME_VCHR. The dates below have no
        /// initializer, so an unset one reads as DateTime.MinValue.
        /// </summary>
        public string m_strINACCOUNTID_CHR = string.Empty;
        /// <summary>
        /// 审批人
        /// </summary>
        public string m_strINACCOUNTNAME_VCHR = string.Empty;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// 盘点日期
        /// </summary>
        public DateTime m_dtmASKDATE_DAT;
        /// <summary>
        /// 核查日期
        /// </summary>
        public DateTime m_dtmEXAMDATE_DAT;
        /// <summary>
        /// 审批日期
        /// </summary>
        public DateTime m_dtmINACCOUNTDATE_DAT;
        /// <summary>
        /// 建单日期
        /// </summary>
        public DateTime m_dtmCHECKDATE_DAT;
    }
}
