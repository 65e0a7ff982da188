/*
 * Serializable medicine store inbound form header. It holds form and state codes and IDs with
 * names for the vendor, buyer, storekeeper, director, accountant, maker and examiner. It also
 * carries dates, invoice and payment data, and fields used by pharmacy department outbound. It has
 * no methods. Fields from m_strRETURNDEPT_CHR onward start as empty strings. The earlier strings
 * start null, and m_intINSTORAGETYPE_INT is explicitly 0.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject 
{
    /// <summary>
    /// 药库入库单类
    /// </summary>
    [Serializable]
    public class clsMS_InStorage_VO : clsJALMEDOR_BaseVO
    {
        #region "药库入库单变量"
        public long m_lngSERIESID_INT = 0;
        public string m_strINSTORAGEID_VCHR;
        public int m_intFORMTYPE_INT;
        public int m_intINSTORAGETYPE_INT = 0;
        public int m_intSTATE_INT;
        public string m_strSTORAGEID_CHR;
        public string m_strVENDORID_CHR;
        public string m_strVENDORName;
        public string m_strBUYERID_CHAR;
        public string m_strBUYERName;
        public string m_strSTORAGERID_CHAR;
        public string m_strDirectorid;
        public string m_strDirectorName;
        public string m_strSTORAGERName;
        public string m_strACCOUNTERID_CHAR;
        public string m_strACCOUNTERName;
        /// <summary>
        /// Unset, this reads as DateTime.MinValue, as do the other five DateTime fields in the
        /// class.
        /// </summary>
        public DateTime m_dtmINSTORAGEDATE_DAT;//采购添加日期
        public DateTime m_dtmNEWORDER_DAT;
        public DateTime m_dtmEXAM_DAT;
        public DateTime m_dtmACCOUNT_DAT;
        public string m_strSUPPLYCODE_VCHR;
        public string m_strINVOICECODE_VCHR;
        public DateTime m_dtmINVOICEDATER_DAT;//采购发票日期
        public int m_intPAYSTATE_INT;
        public DateTime m_dtmPAYDATE_DAT;
        public string m_strCOMMNET_VCHR;
        public string m_strMAKERID_CHR;
        public string m_strMAKERName;
        public string m_strEXAMERID_CHR;
        public string m_strEXAMERName;
        public string m_strINACCOUNTERID_CHR;
        public string m_strINACCOUNTERName;
        public string m_strRETURNDEPT_CHR = string.Empty;
        /// <summary>
        /// 药剂科出库
        /// </summary>
        public string m_strExportDeptID_CHR = string.Empty;
        /// <summary>
        /// Starts empty, like m_strExportDeptID_CHR above; nothing here derives one from the other.
        /// </summary>
        public string m_strExportDept_CHR = string.Empty;
        /// <summary>
        /// 医生开单治疗建议类型
        /// </summary>
        public string m_strTYPECODE_VCHR = string.Empty;
        /// <summary>
        /// 药剂科出库用到，药剂科出库的药品出库类型与入库药品的类型无关
        /// </summary>
        public string m_strOutTypeCode_vchr = string.Empty;
        public string m_strTYPECODEName_VCHR = string.Empty;
        public string m_strOutTypeName_vchr = string.Empty;
        public string m_strOUTDRUGSTOREID_VCHR = string.Empty;
        #endregion
    }
}
