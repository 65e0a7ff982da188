/*
 * Pairs a disease code with its name, and both start as empty strings rather than null.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsDisease_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsDisease_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string DeaCode=string.Empty;
		public string DeaName=string.Empty;
	}
}
