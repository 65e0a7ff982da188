/*
 * Serializable monthly ledger entry per medicine, with decimal debit and credit amounts and
 * references to storage, order type, period and medicine.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject {
	/// <summary>
	/// 药剂月明细账目值对象
	/// </summary>
	[Serializable]
	public class clsStorageMedMonFin_VO : clsJALMEDOR_BaseVO {

		/// <summary>
		/// 借方
		/// </summary>
		public decimal m_decBorrow = 0;
		/// <summary>
		/// 贷方
		/// </summary>
		public decimal m_dedLoan = 0;
		/// <summary>
		/// These references start null.
		/// </summary>
		public clsStorage_VO m_objStorage;
        public clsStorageOrdType_VO m_objStorageOrdType;
        public clsPeriod_VO m_objPeriod;
        public clsMedicine_VO m_objMedicine;
	}
}
