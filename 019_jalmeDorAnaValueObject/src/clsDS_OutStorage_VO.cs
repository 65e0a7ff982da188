/*
 * Header of a pharmacy outbound form held in public fields, with no methods. m_lngSERIESID_INT and
 * m_intSTATUS are explicitly 0. The other strings, including m_strPatientid and the type code and
 * name, start null.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject 
{
    /// <summary>
    /// 药剂科出库单类
    /// </summary>
    [Serializable]
    public class clsDS_OutStorage_VO : clsJALMEDOR_BaseVO
    {
        #region "药剂科出库单类变量"
        public long m_lngSERIESID_INT = 0;
        public string m_strOUTDRUGSTOREID_VCHR;
        public int m_intFORMTYPE_INT;
        public int m_intSTATUS= 0;
        public string m_strDRUGSTOREID_CHR;
        public string m_strDRUGSTOREName;
        public string m_strINSTOREDEPT_CHR;
        public string m_strINSTOREDEPTName_CHR;
        /// <summary>
        /// 病人id或者科室id
        /// </summary>
        public string m_strPatientid;
        /// <summary>
        /// These three dates have no initializer, so an unset one reads as DateTime.MinValue.
        /// </summary>
        public DateTime m_datMAKEORDER_DAT;
        public DateTime m_datEXAM_DATE;
        public DateTime m_datINACCOUNT_DAT;
        public string m_strCOMMENT_VCHR;
        public string m_strMAKERID_CHR;
        public string m_strMakeName;
        public string m_strEXAMID_CHR;
        public string m_strEXAMName;
        public string m_strINACCOUNTERID_CHR;
        /// <summary>
        /// 药剂科出库用到，药剂科出库的药品出库类型与入库药品的类型无关
        /// 医生开单治疗建议类型
        /// </summary>
        public string m_strTYPECODE_VCHR;
        /// <summary>
        /// 药剂科出库用到，药剂科出库的药品出库类型与入库药品的类型无关
        /// 出库类型名称
        /// </summary>
        public string m_strTYPENAME_VCHR;
        #endregion
    }
}
