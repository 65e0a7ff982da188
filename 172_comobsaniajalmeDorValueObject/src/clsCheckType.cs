/*
 * Check type record with no initializers, so every field starts null; ToString returns
 * m_strTypeName and so yields null until it is set.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsCheckType
	{
		public string m_strTypeName;
		public string m_strCheckPart;
		public string m_strCheckAim;
		public string m_strApplyID;
		public string m_strChargeDetail;
		public string m_strTypeID;
		public clsChargeItem_VO objItem_VO;
		public override string ToString()
		{
			return m_strTypeName;
		}
	}
}
