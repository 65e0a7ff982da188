/*
 * Stock-take header with its store, accounting period, creator, auditor and accountant, each with
 * a date held as a string, and its detail lines.
 */
using System;
using System.Collections;


namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 盘点表VO
	/// </summary>
    [Serializable]
	public class clsMedStoreCheck_VO:clsJALMEDOR_BaseVO
	{
		public clsMedStore_VO m_objMedStore=null;//药品库房编号
		public clsPeriod_VO m_objPeriod=null;//会计期间编号
		public string m_strRemark=null;//备注
		public clsEmployeeVO m_objCreator=null;
		public string m_strCreateDate=null;
        public clsEmployeeVO m_objAduitEmp = null;
		public string m_strAduitDate=null;
        public clsEmployeeVO m_objAcctEmp = null;
		public string m_strAcctDate=null;

        /// <summary>
        /// An untyped ArrayList that starts null. A caller must create it before adding
        /// clsMedStoreCheckDe_VO lines, and nothing checks the element type.
        /// </summary>
        public System.Collections.ArrayList m_objCheckDetail = null;//明细
		public string m_strCheckID=null;//主键
		public string m_strCheckDate=null;
		public int m_intPStatus=0;	//盘点处理状态  0 保存，1 审核  2 记账


			
	}
}
