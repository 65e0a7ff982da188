using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsDS_Check_VO 药品报损的摘要说明。
    /// </summary>
    [Serializable]
    public class clsDS_Check_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品报损单主表记录SID
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// 药品报损单主表记录状态
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// 药品报损单申请日期
        /// </summary>
        public System.DateTime m_dtmASKDATE_DAT;
        /// <summary>
        /// 药品报损单审核日期
        /// </summary>
        public System.DateTime m_dtmEXAMDATE_DAT;
        /// <summary>
        /// 药品报损单记账日期
        /// </summary>
        public System.DateTime m_dtmINACCOUNTDATE_DAT;
        /// <summary>
        /// 药品报损单验收日期
        /// </summary>
        public System.DateTime m_dtmCHECKDATE_DAT;
        /// <summary>
        /// 药品库代码
        /// </summary>
        public string m_strDRUGSTOREID_CHR = string.Empty;
        /// <summary>
        /// 药品库名称
        /// </summary>
        public string m_strDRUGSTORE_VCHR = string.Empty;
        /// <summary>
        /// 药品报损验收编码
        /// </summary>
        public string m_strCHECKID_CHR = string.Empty;
        /// <summary>
        /// 申请人代码
        /// </summary>
        public string m_strASKERID_CHR = string.Empty;
        /// <summary>
        /// 申请人姓名
        /// </summary>
        public string m_strASKERNAME_VCHR = string.Empty;
        /// <summary>
        /// 审核人代码
        /// </summary>
        public string m_strEXAMERID_CHR = string.Empty;
        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string m_strEXAMERNAME_VCHR = string.Empty;
        /// <summary>
        /// 记账人代码
        /// </summary>
        public string m_strINACCOUNTID_CHR = string.Empty;
        /// <summary>
        /// 记账人
        /// </summary>
        public string m_strINACCOUNTNAME_VCHR = string.Empty;
    }
}
