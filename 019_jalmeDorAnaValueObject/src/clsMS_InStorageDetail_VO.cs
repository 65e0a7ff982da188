/*
 * Serializable medicine inbound detail line: identity, package amount and conversion, lot, prices,
 * acceptance and inspection flags, and links to inbound and outbound numbers. It has no methods.
 * m_intStatus and m_intGMPFlag start at 1, and every other int starts at 0. Strings declared
 * without initializers start null, and the rest start empty.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject 
{
    /// <summary>
    /// 药品入库明细类
    /// </summary>
    [Serializable]
    public class clsMS_InStorageDetail_VO : clsJALMEDOR_BaseVO
    {
        #region "药品入库明细类变量"
        /// <summary>
        /// 药品入库明细
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 药品库存明细
        /// </summary>
        public long m_lngSERIESID_INT2 = 0;
        public string m_strMEDICINEID_CHR;
        public string m_strMEDICINENAME_VCH;
        public string m_strMEDICINECode;
        public string m_strMEDSPEC_VCHR;
        public double m_dblPACKAMOUNT = 0.00;
        public string m_strPACKUNIT_VCHR;
        /// <summary>
        /// Prices in this class are decimal, while amounts, conversions and rates are double, so
        /// multiplying a price by an amount needs an explicit conversion, or C# rejects the
        /// expression.
        /// </summary>
        public decimal m_dcmPACKCALLPRICE_INT = 0.00M;
        public double m_dblPACKCONVERT_INT = 0.00;
        public string m_strLOTNO_VCHR;
        public double m_dblAMOUNT = 0.00;
        public string m_strACCEPTANCECOMPANY_CHR = string.Empty;
        public string m_strACCEPTANCECOMPANYName = string.Empty;
        public decimal m_dcmCALLPRICE_INT = 0.00M;
        public decimal m_dcmWHOLESALEPRICE_INT = 0.00M;
        public decimal m_dcmRETAILPRICE_INT = 0.00M;
        /// <summary>
        /// No initializer, so it is DateTime.MinValue until set; the same holds for
        /// m_dtmInvoicedater_dat and m_dtmPRODUCEDATE_DAT.
        /// </summary>
        public DateTime m_dtmVALIDPERIOD_DAT;
        public string m_strUNIT_VCHR = string.Empty;
        public int m_intACCEPTANCE_INT;
        public string m_strAPPROVECODE_VCHR;
        public int m_intAPPARENTQUALITY_INT;
        public int m_intPACKQUALITY_INT;
        public int m_intEXAMRUSULT_INT;
        public string m_strEXAMINER;
        public string m_strEXAMINERName;
        public string m_strPRODUCTORID_CHR;
        public string m_strMEDICINEPREPTYPE_CHR = string.Empty;
        public long m_lngACCOUNTPERIOD_INT = 0;
        public int m_intRUTURNNUM_INT = 0;
        public double m_dblGrossProfitRate = 0.00;
        public double m_dblLimitunitPrice = 0.00;
        public DateTime m_dtmInvoicedater_dat;
        public string m_strTYPECODE_CHR;
        public DateTime m_dtmPRODUCEDATE_DAT;
        /// <summary>
        /// Starts at 1, so a new line carries that status unless a caller changes it.
        /// </summary>
        public int m_intStatus = 1;
        public int m_intGovPrice = 0;
        public string m_strRejectReason;
        public string m_strInStorageID = string.Empty;
        public string m_strOUTSTORAGEID_VCHR = string.Empty;
        public string m_strMedicineTypeID_chr = string.Empty;
        public string m_strInvoicecode_vchr = string.Empty;
        public int m_intGMPFlag = 1;
        /// <summary>
        /// 商品名
        /// </summary>
        public string m_strTrade = string.Empty;
        /// <summary>
        /// 药品别名
        /// </summary>
        public string m_strMedicineAlias = string.Empty;
        
        public string m_strInSpdId = string.Empty;
        #endregion
    }
}
