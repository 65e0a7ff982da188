/*
 * Holds a serializable ID and name pair, with no behaviour beyond its base class.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// DateCreated:2004-01-10-15:08:29
	/// </summary>
	[Serializable]
	public class clsChargeHjalririaInfoVO:clsJALMEDOR_BaseVO
	{
		public string strID;
		public string strName;
	}
}
