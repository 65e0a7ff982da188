/*
 * Serializable record of three public string fields with no defaults, so each starts null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsItemSeries_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsItemSeries_VO:clsJALMEDOR_BaseVO
	{
		public string str_ClaassCode;
		public string str_SerCode;
		public string str_SerName;
	}
}
