/*
 * Current stock of one medicine in one drugstore, as gross amounts with their units for inpatient
 * and outpatient use; all fields start at zero or empty.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品库存
	/// </summary>
	[Serializable]
	public class clsDS_Storage_VO : clsJALMEDOR_BaseVO
	{
        public long m_lngSERIESID_INT = 0;
        public string m_strDRUGSTOREID_CHR = string.Empty;
        public string m_strMEDICINEID_CHR = string.Empty;
        public string m_strMEDICINENAME_VCHR = string.Empty;
        public string m_strMEDSPEC_VCHR = string.Empty;
        public double m_dblIPCURRENTGROSS_NUM = 0;
        public string m_strIPUNIT_CHR = string.Empty;
        public double m_dblOPCURRENTGROSS_NUM = 0;
        public string m_strOPUNIT_CHR = string.Empty;
        
	}
}
