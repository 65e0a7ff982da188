/*
 * Ties a storage, a medicine and a unit to float low and high stock limits and a planned quantity
 * and percent, all starting at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsStorageMedLimit_Vo。
	/// (本类为辅助类,无数据表与之对应)
	/// (科室药品库存限额表业务对象,设计时请将基本属性写在基类clsJALMEDOR_BaseVO中)
	/// </summary>
	/// 
	[Serializable]
	public class clsStorageMedLimit_VO:clsJALMEDOR_BaseVO
	{
		public clsStorageMedLimit_VO()
		{
		}
		/// <summary>
		/// The three object references start as null until a caller fills them.
		/// </summary>
		public clsStorage_VO m_objStorage;
		public clsMedicine_VO m_objMedicine;
		public clsUnit_VO m_objUnit;
		public float m_fltLowLimit=0;
		public float m_fltHighLimit=0;
		public float m_fltPlanQty=0;
		public float m_fltPlanPercent=0;
	}
}
