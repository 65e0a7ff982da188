/*
 * Order header: order type, store, period, the creator, auditor and accountant with string dates,
 * detail lines, totals, a status, and a source id with a source type.
 */
using System;
using System.Collections;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 订单表VO
	/// </summary>	 
    [Serializable]
	public class clsMedStoreOrd_VO:clsJALMEDOR_BaseVO
	{
		public clsMedStoreOrdType_VO m_objMedStoreOrdType = null;//订单类型
		public clsMedStore_VO m_objMedStore = null;
		public clsPeriod_VO m_objPeriod = null;
        public clsEmployeeVO m_objCreator = null;
        public clsEmployeeVO m_objAduitEmp = null;
        public clsEmployeeVO m_objAcctEmp = null;
        /// <summary>
        /// Untyped and null until the caller creates it; elements are expected to be
        /// clsMedStoreOrdDe_VO.
        /// </summary>
        public System.Collections.ArrayList m_objMedStoreOrdDe = null;

		public string m_strMedStoreOrdID = null;//药品库房管理_订单表编号 主键
		public string m_strOrdDate = null;//订单日期
		/// <summary>
		/// Together with m_decTolMny, these totals are not derived from the detail lines here;
		/// callers must keep them consistent.
		/// </summary>
		public decimal m_decTolQty = 0;//总数量
		public decimal m_decTolMny = 0;//总金额
		public int m_intPStatus = 0;//处理状态
		public string m_strMemo = null;
		public string m_strCreateDate = null;
		public string m_strAduitDate = null;
		public string m_strAcctDate = null;
		public string m_strSrcID = null;
		public int m_intSrcType = 0;

		public clsMedStoreOrd_VO()
		{}
	}
}
