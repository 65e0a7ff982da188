/*
 * Carries a medicine price change application. It links the order type, storage, period and three
 * employees (creator, auditor and accountant) as objects, together with the application ID,
 * number, date, status, memo, creation, audit and accounting dates, and a list of detail lines.
 */
using System;
using System.Collections;


namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品价格调价申请
	/// </summary>
	[Serializable]
	public class clsMedicinePriceChgAppl_VO:clsJALMEDOR_BaseVO
	{
		public clsStorageOrdType_VO  m_objStorageOrdType;
		public clsStorage_VO m_objStorage;
		public clsPeriod_VO m_objPeriod;

		public clsEmployeeVO m_objCreateor;
		public clsEmployeeVO m_objAduitEmp;
		public clsEmployeeVO m_objAcctEmp;

		public string m_strMecicinePriceChgApplID = null;
		public string m_strMecicinePriceChgApplNo = null;
		public string m_strApplDate = null;
		public int m_intPStatus = 0;
		public string m_strMemo = null;
		/// <summary>
		/// An untyped list, so elements must be cast when read, and each element must be
		/// serializable for the whole object to serialize.
		/// </summary>
		public ArrayList m_objApplDetail = null;

		public string m_strCreateDate = null;
		public string m_strAduitDate = null;
		public string m_strAcctDate = null;
		public clsMedicinePriceChgAppl_VO()
		{
		}
	}
}
