/*
 * Serializable drug-drug incompatibility record: one standard medicine ID, the ID and name of the
 * referenced medicine, an integer applicability flag and a memo.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 配伍禁忌(药药)
	/// </summary>
	[Serializable]
    public class clsMedicineTabu : clsJALMEDOR_BaseVO
	{
		public clsMedicineTabu()
		{ }

		public string m_strMEDICINESTDID_CHR;
		public string m_strREFMEDICINESTDID_CHR;
        public string m_strREFMEDICINESTDNAME_CHR;
		public int m_intAPPLICABILITYFLAG_INT;
		public string m_strMEMO_VCHR;
	}
}
