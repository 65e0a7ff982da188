using System;
namespace com.obsania.jalmeDor.ValueObject {
	/// <summary>
	/// 药剂总明细账目值对象
	/// </summary>
	[Serializable]
	public class clsStorageMedFin_VO : clsJALMEDOR_BaseVO {

		/// <summary>
		/// 借方
		/// </summary>
		public decimal m_decBorrow = 0;
		/// <summary>
		/// 贷方
		/// </summary>
		public decimal m_decLoan = 0;
		/// <summary>
		/// These references start null. Unlike the monthly ledgers, this one has no period
		/// reference.
		/// </summary>
		public clsStorage_VO m_objStorage;
        public clsStorageOrdType_VO m_objStorageOrdType;
        public clsMedicine_VO m_objMedicine;
	}
}
