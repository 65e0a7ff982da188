/*
 * Price record that points to a clsMedicine_VO and a clsUnit_VO. It holds low, high and current in
 * and out prices as float, and its dates are strings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedicinePrice_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMedicinePrice_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// This holds a whole clsMedicine_VO object, not an ID string, and it starts null.
		/// </summary>
		public clsMedicine_VO m_objMedicineID;
		public clsUnit_VO m_objUnit ;//基本单位
		
		public string m_strModifyDate = null;
		public string m_strStartDate = null;
		public string m_strEndDate = null;
		public float m_fltLowInPrice = 0;
		public float m_fltHighInPrice = 0;		
		public float m_fltLowOutPrice = 0;
		public float m_fltHighOutPrice = 0;
		public float m_fltCurInPrice = 0;
		public float m_fltCurOutPrice = 0;
		public string m_strOpreatorID = null;
		public int m_intStatus = 1;
	}
}
