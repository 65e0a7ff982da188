/*
 * Holds one line of a medicine storage price adjustment: the medicine, lot and spec, current
 * quantity, old and new retail and wholesale prices, a call price, reason, validity date and
 * units. Unlike the drug store adjustment line, it keeps one quantity and one price of each kind
 * instead of OP and IP pairs.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_Adjustment_Detail 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsMS_Adjustment_Detail : clsJALMEDOR_BaseVO
	{
		public long m_lngSERIESID_INT = 0;
        public long m_lngSERIESID2_INT = 0;
        public string m_strMEDICINEID_CHR = string.Empty;
        public string m_strMEDICINENAME_VCH = string.Empty;
        public string m_strMEDSPEC_VCHR = string.Empty;
        public string m_strLOTNO_VCHR = string.Empty;
        public double m_dblCURRENTGROSS_INT = 0;
        public double m_dblOLDRETAILPRICE_INT = 0;
        public double m_dblNEWRETAILPRICE_INT = 0;
        public string m_strREASON_VCHR = string.Empty;
        /// <summary>
        /// Status and m_intHasGross start at 1; every other number here starts at 0 and every
        /// string at string.Empty.
        /// </summary>
        public int m_intSTATUS_INT = 1;
        public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;
        public string m_strOPUNIT_VCHR = string.Empty;
        public string m_strIPUNIT_VCHR = string.Empty;
        public string m_strMedicineCode = string.Empty;
        public string m_strINSTORAGEID_VCHR = string.Empty;
        public double m_dblOLDWHOLESALEPRICE_INT = 0;
        public double m_dblNEWWHOLESALEPRICE_INT = 0;
        public double m_dblCALLPRICE_INT = 0;
        public string m_strPRODUCTORID_CHR = string.Empty;
        public double m_dblPackage = 0;
        public Int16 m_intHasGross = 1;
        /// <summary>
        /// 调入价格（药剂科用）
        /// </summary>
        public double m_dblINPUTCALLPRICE_INT = 0;
        /// <summary>
        /// 药品类型
        /// </summary>
        public string m_strMedicineTypeID=string.Empty;
	}
}
