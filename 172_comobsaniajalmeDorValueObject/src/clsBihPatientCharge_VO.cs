using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 住院病人费用VO
	/// clsBIHOrder holds an array of it (m_arrPatientChareVO); no code of this namespace reads a
	/// member of it, so it has none of its own.
	/// </summary>
	[Serializable]
	public class clsBihPatientCharge_VO : clsJALMEDOR_BaseVO
	{
		public clsBihPatientCharge_VO()
		{
		}
	}
}
