using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Has no fields and, unlike the records around it, does not derive from clsJALMEDOR_BaseVO.
	/// </summary>
	[Serializable]
	public class clsRIS_VO
	{
		public clsRIS_VO()
		{
		}
	}
}
