/*
 * Serializable medicine-disease contraindication record: a standard medicine ID, a disease name,
 * an integer applicability flag and a memo.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 药品禁忌症(药病)
    /// </summary>
	[Serializable]
    public class clsDiseaseTabu : clsJALMEDOR_BaseVO
	{
		public clsDiseaseTabu()
		{ }

		public string m_strMEDICINESTDID_CHR;
		public int m_intAPPLICABILITYFLAG_INT;
		public string m_strMEMO_VCHR;
        public string m_strDISEASENAME_VCHR;
	}
}
