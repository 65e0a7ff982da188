/*
 * Serializable line of a drug request, carrying the medicine's identity, outpatient and inpatient
 * units and amounts, pack quantity and the requested quantity.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品请求单明细
	/// </summary>
	[Serializable]
	public class clsDS_Ask_Detail_VO : clsJALMEDOR_BaseVO
	{
        public long m_lngSERIESID_INT;

        public long m_lngSERIESID2_INT;
		
        public string m_strMEDICINEID_CHR;
        public string m_strMEDICINENAME_VCHR;
        public string m_strMEDSPEC_VCHR_VCHR;

        public string m_strOPUNIT_CHR;
        public string m_strIPUNIT_CHR;

        public double m_dblOPAMOUNT_INT;
        public double m_dblIPAMOUNT_INT;

        public double m_dblPACKQTY_DEC;

        public string m_strPRODUCTORID_CHR;
        //请领数量
        public double m_dblREQUESTPACKQTY_DEC = 0;
        /// <summary>
        /// The request fields start at zero or empty, while the other fields keep type defaults
        /// (null strings and zero numbers).
        /// </summary>
        public string m_strREQUESTUNIT_CHR = string.Empty;
        public double m_dblREQUESTAMOUNT_INT = 0;

	}
}
