using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsDS_Instorage_VO.
    /// </summary>
    [Serializable]
    public class clsDS_Instorage_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// 入库单号
        /// </summary>
        public string m_strINDRUGSTOREID_VCHR;
        /// <summary>
        /// 领药单号
        /// </summary>
        public string m_strASKID_VCHR;
        /// <summary>
        /// 出库单号
        /// </summary>
        public string m_strOUTSTORAGEID_VCHR;
        /// <summary>
        /// 单拣双盘标识
        /// </summary>
        public int m_intFORMTYPE_INT;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS;
        /// <summary>
        /// 药剂科
        /// </summary>
        public string m_strDRUGSTOREID_INT;
        /// <summary>
        /// 药剂科(I)
        /// </summary>
        public string m_strDRUGSTOREName;
        /// <summary>
        /// 请领科室
        /// </summary>
        public string m_strBORROWDEPT_CHR;
        /// <summary>
        /// 请领科室(I)
        /// </summary>
        public string m_strBORROWDEPTName_CHR;
        /// <summary>
        /// 建单日期
        /// </summary>
        public DateTime m_datMAKEORDER_DAT;
        /// <summary>
        /// 库房验收日期
        /// </summary>
        public DateTime m_datSTORAGEEXAM_DATE;
        /// <summary>
        /// 药剂科验收日期
        /// </summary>
        public DateTime m_datDRUGSTOREEXAM_DATE;
        /// <summary>
        /// 审批日期
        /// </summary>
        public DateTime m_datINACCOUNT_DAT;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strCOMMENT_VCHR;
        /// <summary>
        /// 建单人
        /// </summary>
        public string m_strMAKERID_CHR;
        /// <summary>
        /// 建单人(I)
        /// </summary>
        public string m_strMakeName;
        /// <summary>
        /// 库房验收人
        /// </summary>
        public string m_strSTORAGEEXAMID_CHR;
        /// <summary>
        /// 药剂科验收人
        /// </summary>
        public string m_strDRUGSTOREEXAMID_CHR;
        /// <summary>
        /// 药剂科验收人(I)
        /// </summary>
        public string m_strDRUGSTOREEXAMName;
        /// <summary>
        /// 审批人
        /// </summary>
        public string m_strINACCOUNTERID_CHR;
        /// <summary>
        /// 单据类型
        /// </summary>
        public string m_strTYPECODE_VCHR;
        /// <summary>
        /// 单据类型(I)
        /// </summary>
        public string m_strTYPENAME_VCHR;
        /// <summary>
        /// 急救药品
        /// </summary>
        public int m_intEMERGENCYSTATE_INT=0;
    }
}
