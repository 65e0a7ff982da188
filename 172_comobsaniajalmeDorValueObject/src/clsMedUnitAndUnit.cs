/*
 * Serializable record, derived from clsJALMEDOR_BaseVO, that links a medicine to a larger and a
 * smaller unit, with quantities and a level.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedUnitAndUnit 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMedUnitAndUnit :clsJALMEDOR_BaseVO
	{
		public clsUnit_VO m_objBigUnit;
		public clsUnit_VO m_objSmallUnit;
		public clsMedicine_VO m_objMedicine;
		/// <summary>
		/// Both quantities and the level start at 1, and the used flag starts null.
		/// </summary>
		public float m_fltBigUnitQty = 1;
		public float m_fltSmallUnit = 1;
		public int m_intLevel =1;
		public string m_strUsedFlag =null;
	}
}
