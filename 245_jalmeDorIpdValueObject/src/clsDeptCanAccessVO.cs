/*
 * Serializable department record. Its ID, name and code strings start empty, and its six integer
 * type, nature and default fields start at zero.
 */
using jalmeDor.Base.ValueObject;
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsDeptCanAccessVO : clsJALMEDOR_BaseVO
	{
		public int m_intDeptType;

		public int m_intDeptNature;

		public int m_intPutMed;

		public int m_intAttribute;

		public int m_intCommonDefault;

		public int m_intBIHDefault;

		public string m_strDeptID = string.Empty;

		public string m_strDeptName = string.Empty;

		public string m_strDeptCode = string.Empty;
	}
}
