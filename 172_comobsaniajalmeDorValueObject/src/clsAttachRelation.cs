using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// A plain class not derived from clsJALMEDOR_BaseVO; both fields start non-null.
	/// </summary>
	[Serializable]
	public class clsAttachRelation
	{
		public int m_intSysFrom = 0;
		public string m_strSourceItemID  = "";
	}
}
