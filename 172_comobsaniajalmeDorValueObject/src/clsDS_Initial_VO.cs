/*
 * Serializable record for one drug initialization entry: a store and a medicine, inpatient and
 * outpatient amounts and units, pack quantity, retail and wholesale prices, lot, validity date and
 * the IDs of the people involved.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品初始化单据信息
	/// </summary>
	[Serializable]
	public class clsDS_Initial_VO : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
        public long m_lngSERIESID_INT = 0;
        public string m_strDRUGSTOREID_CHR = string.Empty;
        public string m_strMEDICINEID_CHR = string.Empty;
        public string m_strMEDICINENAME_VCH = string.Empty;
        public string m_strMEDSPEC_VCHR = string.Empty;
        /// <summary>
        /// Every field has an explicit default (zero, an empty string or MinValue), so a new
        /// instance holds no nulls.
        /// </summary>
        public double m_dblIPAMOUNT = 0;
        public string m_strIPUNIT_CHR = string.Empty;
        public double m_dblOPAMOUNT = 0;
        public string m_strOPUNIT_CHR = string.Empty;
        public double m_dblPACKQTY_DEC = 0;
        public double m_dblIPRETAILPRICE_INT = 0;
        public double m_dblOPRETAILPRICE_INT = 0;
        public double m_dblIPWHOLESALEPRICE_INT = 0;
        public double m_dblOPWHOLESALEPRICE_INT = 0;
        /// <summary>
        /// DateTime.MinValue stands for no validity date, since a DateTime field cannot be null.
        /// </summary>
        public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;
        public string m_strLOTNO_VCHR = string.Empty;
        public string m_strCREATERID = string.Empty;
        public string m_strEXAMERID = string.Empty;
        public string m_strINACCOUNTERID_CHR = string.Empty;
        public string m_strINITIALID_CHR = string.Empty;
        public string m_strPRODUCTORID_CHR = string.Empty;
	}
}
