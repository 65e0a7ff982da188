/*
 * Associates a series ID with an export department and a flag, all strings that start empty.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_ExportDept: clsJALMEDOR_BaseVO
	{
		public string m_strSeriesID = string.Empty;
		public string m_strExportDept = string.Empty;
		public string m_strFlag = string.Empty; 

		public clsMS_ExportDept()
		{ }

	}
}
