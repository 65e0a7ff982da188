/*
 * Serializable header of a receive/issue summary order. It holds an amount, a status, date
 * strings, a detail list and references to related value objects.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject {
	/// <summary>
	/// 收发药汇总值对象
	/// </summary>
	[Serializable]
	public class clsStorageOrd_VO : clsJALMEDOR_BaseVO {

		/// <summary>
		/// 药品收发类别编码
		/// </summary>
		public string m_strStorageOrdID = null;

		/// <summary>
		/// 创建日期
		/// </summary>
		public string m_strOrdDate = null;

		/// <summary>
		/// 合计金额
		/// </summary>
		public float m_fltTolMny = 0;

		/// <summary>
		/// 通过标志
		/// </summary>
		public int m_intPStatus = 0;

		/// <summary>
		/// 代码和
		/// </summary>
		public string m_strDocID = null;
		/// <summary>
		/// 附表
		/// </summary>
		public System.Collections.ArrayList m_objStorageOrdDe = null;

		/// <summary>
		/// The create, audit and account dates are strings, so this class does no date checks.
		/// </summary>
		public string m_strCreateDate = null;

		public string m_strAduitDate = null;

		public string m_strAcctDate = null;

		public string m_strMemo = null;

		//引用
        public clsStorageOrdType_VO m_objStorageOrdType;
        /// <summary>
        /// These references start null. So does the detail list above, an untyped ArrayList whose
        /// elements readers must cast.
        /// </summary>
        public clsStorage_VO m_objStorage;
        public clsPeriod_VO m_objPeriod;
        public clsEmployeeVO m_objOffer;
        public clsDepartmentVO m_objDept;
        public clsVendor_VO m_objVendor;
        public clsEmployeeVO m_objCreator;
        public clsEmployeeVO m_objAduitEmp;
        public clsEmployeeVO m_objAcctEmp;

	}

}
