/*
 * Serializable statistics row: a result with patient name, sex, age, check date and sample number,
 * all as strings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsLisScienceStat 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsLisScienceStat_VO:clsJALMEDOR_BaseVO
	{
		public string m_strResult;
		public string m_strPatientName;
		
		public string m_strSex;

		public string m_strAge;
		public string m_strCheckDat;
		public string m_strSampleNO;
	}
}
