using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药库出库单
    /// </summary>
    [Serializable]
    public class clsMS_OutStorage_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 关键SeriesID
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 药剂科ID 
        /// </summary>
        public string m_strSTORAGEID_CHR;
        /// <summary>
        /// 出库单号
        /// </summary>
        public string m_strOUTSTORAGEID_VCHR;
        /// <summary>
        /// 出库类别
        /// </summary>
        public int m_intOutStorageTYPE_INT;
        /// <summary>
        /// 出库单类型
        /// </summary>
        public int m_intFORMTYPE_INT = 0;
        /// <summary>
        /// 出库部门Id
        /// </summary>
        public string m_strEXPORTDEPT_CHR;
        /// <summary>
        /// 出库部门名称
        /// </summary>
        public string m_strEXPORTDEPTName;
        /// <summary>
        /// 请领科室
        /// </summary>
        public string m_strASKDEPT_CHR;
        /// <summary>
        /// 请领科室名称
        /// </summary>
        public string m_strASKDEPTName;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS = 0;
        /// <summary>
        /// 请领日期
        /// </summary>
        public DateTime m_dtmASKDATE_DAT;
        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime m_dtmEXAMDATE_DAT;
        /// <summary>
        /// 记账日期
        /// </summary>
        public DateTime m_dtmINACCOUNTDATE_DAT;
        /// <summary>
        /// 请领人ID
        /// </summary>
        public string m_strASKERID_CHR;
        /// <summary>
        /// 请领人
        /// </summary>
        public string m_strASKERName;
        /// <summary>
        /// 审核人ID
        /// </summary>
        public string m_strEXAMERID_CHR;
        /// <summary>
        /// 审核人
        /// </summary>
        public string m_strEXAMERName;
        /// <summary>
        /// 记账人ID
        /// </summary>
        public string m_strINACCOUNTID_CHR;
        /// <summary>
        /// 记账人
        /// </summary>
        public string m_strINACCOUNTName;
        /// <summary>
        /// 请领单号
        /// </summary>
        public string m_strASKID_VCHR;
        /// <summary>
        /// 父流水号
        /// </summary>
        public string m_strPARENTNID;
        /// <summary>
        /// 注释
        /// </summary>
        public string m_strCOMMENT_VCHR;
        /// <summary>
        /// 出库日期
        /// </summary>
        public DateTime m_dtmOutStorageDate;
        /// <summary>
        /// 领用人ID
        /// </summary>
        public string m_strRECEIPTORID_CHR;
        /// <summary>
        /// 领用人
        /// </summary>
        public string m_strRECEIPTORName;
        /// <summary>
        /// 是否补货
        /// </summary>
        public int m_intISMAKEUP_INT;
        /// <summary>
        /// 类别
        /// </summary>
        public int m_intInStorageTYPE_INT = 1;
        /// <summary>
        /// 药房药剂科ID
        /// </summary>
        public string m_strINDRUGSTOREID = string.Empty;
        /// <summary>
        /// 出入库流水号
        /// </summary>
        public string m_strInOutStorageID = string.Empty;
    }
}
