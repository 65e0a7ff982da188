using System;
namespace com.obsania.jalmeDor.ValueObject {
	/// <summary>
	/// 药剂总账目值对象
	/// </summary>
	[Serializable]
	public class clsStorageFin_VO : clsJALMEDOR_BaseVO
	{

		/// <summary>
		/// 借方
		/// </summary>
		public decimal m_decBorrow = 0;
		/// <summary>
		/// 贷方
		/// </summary>
		public decimal m_decLoan = 0;
		//引用
		public clsStorage_VO m_objStorage;
		/// <summary>
		/// Starts null. This ledger has no period or medicine reference.
		/// </summary>
		public clsStorageOrdType_VO m_objStorageOrdType;
	}
}
