/*
 * Records one change to a medicine's available stock in a store, holding the old and new amounts
 * for both inpatient and outpatient units, along with who made the change and when.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品调价、调帐
	/// </summary>
	[Serializable]
	public class clsDS_StorageHistory_VO : clsJALMEDOR_BaseVO
	{
		public string m_strMEDICINEID_CHR = string.Empty;
        public long m_lngSERIESID2_INT = 0;
        public string m_strDRUGSTOREID_CHR = string.Empty;
        public double m_dblIPAVAILABLEGROSS_NUM = 0;
        public double m_dblNEWIPAVAILABLEGROSS_NUM = 0;
        public string m_strIPUNIT_CHR = string.Empty;
        public double m_dblOPAVAILABLEGROSS_NUM = 0;
        public double m_dblNEWOPAVAILABLEGROSS_NUM = 0;
        public string m_strOPUNIT_CHR = string.Empty;
        /// <summary>
        /// MinValue means no date has been set.
        /// </summary>
        public DateTime m_dtmMODIFYDATE_DAT = DateTime.MinValue;
        public string m_strMODIFYUSERID_CHR = string.Empty;
	}
}
