/*
 * Preparation type with an ID and name that start null, and a dose type and piece flag that start
 * at 0.
 */
using System;
using com.obsania.jalmeDor.ValueObject;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品制剂类型VO。
	/// </summary>
	[Serializable]
	public class clsMedicinePrepType_VO : clsJALMEDOR_BaseVO
	{
		public string m_strMedicinePrepTypeID = null;
		public string m_strMedicinePrepTypeName = null;
		public int m_intDoseType = 0;
		//拆零标志
		public int m_intPIECEFLAG_INT = 0;
	}
}
