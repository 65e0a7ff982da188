/*
 * Window ID and name with a DataTable created on construction, so m_dtTable is non-null on a new
 * object.
 */
using System;
using System.Data;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsWindowsInfo : clsJALMEDOR_BaseVO
	{
		public string m_strWindowID = string.Empty;
		public string m_strWindowName = string.Empty;
		public DataTable m_dtTable = new DataTable();
	}
}
