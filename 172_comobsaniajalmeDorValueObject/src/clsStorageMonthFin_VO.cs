using System;
namespace com.obsania.jalmeDor.ValueObject {
	/// <summary>
	/// 药剂月总账目值对象
	/// </summary>
	[Serializable]
	public class clsStorageMonthFin_VO : clsJALMEDOR_BaseVO {

		/// <summary>
		/// 借方
		/// </summary>
		public decimal m_decBorrow = 0;
		/// <summary>
		/// 贷方
		/// </summary>
		public decimal m_decLoan = 0;
        /// <summary>
        /// These references start null. This ledger carries a period but no medicine, unlike
        /// clsStorageMedMonFin_VO.
        /// </summary>
        public clsStorage_VO m_objStorage;
        public clsStorageOrdType_VO m_objStorageOrdType;
        public clsPeriod_VO m_objPeriod;
	}
}
