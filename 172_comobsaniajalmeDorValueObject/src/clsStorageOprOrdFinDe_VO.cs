using System;
namespace com.obsania.jalmeDor.ValueObject {
	/// <summary>
	/// 单据资金明细值对象
	/// </summary>
	[Serializable]
	public class clsStorageOprOrdFinDe_VO : clsJALMEDOR_BaseVO {

		/// <summary>
		/// 单据ID
		/// </summary>
		public string m_strStorageOprOrdID = null;

		/// <summary>
		/// 批次
		/// </summary>
		public string m_strSyslotNo = null;

		/// <summary>
		/// 数量
		/// </summary>
		public decimal m_decQty = 0;
		/// <summary>
		/// 借方
		/// </summary>
		public decimal m_decBorrow = 0;
		/// <summary>
		/// 贷方
		/// </summary>
		public decimal m_decLoan = 0;
		/// <summary>
		/// 创建日期
		/// </summary>
		public string m_strCreateDate = null;
        /// <summary>
        /// These references start null. The quantity and amounts above are decimal, while other
        /// storage objects use float or double, so values copied across may round.
        /// </summary>
        public clsStorage_VO m_objStorage;
        public clsStorageOrdType_VO m_objStorageOrdType;
        public clsPeriod_VO m_objPeriod;
        public clsMedicine_VO m_objMedicine;
        public clsUnit_VO m_objUnit;
        public clsEmployeeVO m_objOperator;
	}
}
