/*
 * Requisition header with its store, storage, creator, date and memo. It carries its detail lines
 * in an untyped list.
 */
using System;
using System.Collections;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 领用表VO
	/// </summary>
    [Serializable]
	public class clsMedStoreMedAppl_VO:clsJALMEDOR_BaseVO
	{
		public clsMedStore_VO m_objMedStore=null;//药品库房表编号
		public clsStorage_VO m_objStorage=null;//中药柜ID
		public clsEmployeeVO m_objCreator=null;
		/// <summary>
		/// Starts null; callers must create the list before adding clsMedStoreMedApplDe_VO lines.
		/// </summary>
		public System.Collections.ArrayList m_objMedApplDe=null;

		public string m_strMedApplID=null;//领用表编号
		public string m_strApplDate=null;//领用日期
		public string m_strMemo=null;//备注
		public int m_intPStatus=0;//处理状态   0:保存  1：已执行

		public clsMedStoreMedAppl_VO()
		{}
	}
}
