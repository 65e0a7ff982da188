using System;
using System.Collections;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	///  药品入库计划
	/// </summary>
	[Serializable]
	public class clsStockMedApplication_VO : clsJALMEDOR_BaseVO
	{
		//药库
		public clsStorage_VO m_objStorage;
		//申请人
		public clsEmployeeVO m_objApplEmp;
		//申请科室
		public clsDepartmentVO m_objApplDept;
		//推荐供应商
		public clsVendor_VO m_objVendor;
		//领用药品明细
		public ArrayList m_objStockMedApplDetail;
		//入库计划ID
		public string m_strStockMedApplID = null;
		//入库计划单号
		public string m_strStockMedApplNo = null;
		//申请日期
		public string m_strApplDate = null;
		//总金额
		public float m_fltTolMny = 0;
		//进度
		public int m_intPStatus = 0;
		//备注
		public string m_strMemo = null;
	}
}
