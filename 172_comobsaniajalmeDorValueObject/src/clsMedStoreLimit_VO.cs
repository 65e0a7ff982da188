/*
 * Medicine upper and lower limits in a store; the store, medicine and unit references start null.
 */
using System;
using com.obsania.jalmeDor.ValueObject;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品上下限
	/// </summary>
	[Serializable]
	public class clsMedStoreLimit_VO:clsJALMEDOR_BaseVO
	{
		#region 属性域
		public clsMedStore_VO m_objMedStore;
		public clsMedicine_VO m_objMedicine;
		public clsUnit_VO m_objUnit;
		public float  m_decLowLimit = 0F;
		public float  m_decHighLimit = 0F;
		public float  m_decPlanQty = 0F;
		/// <summary>
		/// Plan percent starts at 1 while the other three figures start at 0; all four are float.
		/// </summary>
		public float  m_decPlanPercent = 1;
		#endregion
	}
}
