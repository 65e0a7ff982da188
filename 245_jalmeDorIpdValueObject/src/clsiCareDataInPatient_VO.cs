/*
 * An empty serializable class that has only a default constructor and no fields.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsiCareDataInpatient_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsiCareDataInPatient_VO
	{
		public clsiCareDataInPatient_VO()
		{
		}
	}
}
