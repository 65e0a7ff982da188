/*
 * Header of a pharmacy inbound form as public fields on clsJALMEDOR_BaseVO, with no methods or
 * checks. Only m_lngSERIESID_INT has an initializer. Every other field takes its type default:
 * strings null, ints 0, and the four DateTime fields DateTime.MinValue until assigned.
 */
using System;
using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药剂科入库单类
    /// </summary>
    [Serializable]
    public class clsDS_Instorage_VO : clsJALMEDOR_BaseVO
    {
        #region "药剂科入库单变量"
        public long m_lngSERIESID_INT = 0;
        public string m_strINDRUGSTOREID_VCHR;
        public string m_strASKID_VCHR;
        public string m_strOUTSTORAGEID_VCHR;
        public int m_intFORMTYPE_INT;
        public int m_intSTATUS;
        public string m_strDRUGSTOREID_INT;
        public string m_strDRUGSTOREName;
        public string m_strBORROWDEPT_CHR;
        public string m_strBORROWDEPTName_CHR;
        /// <summary>
        /// Unset, this and the next three dates equal DateTime.MinValue, the value other classes
        /// here set explicitly.
        /// </summary>
        public DateTime m_datMAKEORDER_DAT;
        public DateTime m_datSTORAGEEXAM_DATE;
        public DateTime m_datDRUGSTOREEXAM_DATE;
        public DateTime m_datINACCOUNT_DAT;
        public string m_strCOMMENT_VCHR;
        public string m_strMAKERID_CHR;
        public string m_strMakeName;
        public string m_strSTORAGEEXAMID_CHR;
        public string m_strDRUGSTOREEXAMID_CHR;
        public string m_strDRUGSTOREEXAMName;
        public string m_strINACCOUNTERID_CHR;
        public string m_strTYPECODE_VCHR;
        public string m_strTYPENAME_VCHR;
        public int m_intEMERGENCYSTATE_INT;
        #endregion
    }
}
