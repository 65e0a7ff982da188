using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedStorageCheckDetail_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMedStorageCheckDetail_VO : clsJALMEDOR_BaseVO{
		/// <summary>
		/// Every string field in this class starts null and must be checked before use.
		/// </summary>
		public string m_strStorageCheckDetailID = null;
		public string m_strStorageCheckID = null;
		public string m_strRowNo = null;
		/// <summary>
		/// 药品ＩＤ
		/// </summary>
		public string m_strMedicineID = null;
		/// <summary>
		/// The name and unit start null, unlike the empty-string defaults in
		/// clsStorageCheckDetail_VO.
		/// </summary>
		public string m_strMedicineName = null;
		public string m_strUnit = null;
		/// <summary>
		/// 药品批次
		/// </summary>
		public string m_strSysLotNo = null;
		/// <summary>
		/// 账面数量
		/// </summary>
		public float m_fltCalcQty = 0;
		/// <summary>
		/// 盘点数量
		/// </summary>
		public float m_fltRealQty = 0;
		/// <summary>
		/// 进价
		/// </summary>
		public float m_fltBuyPrice = 0;
		/// <summary>
		/// 零售价
		/// </summary>
		public float m_fltSalePrice = 0;
	}
}
