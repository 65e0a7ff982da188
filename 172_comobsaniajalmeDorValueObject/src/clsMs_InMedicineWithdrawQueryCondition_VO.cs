using System;
using System.Xml.Serialization ;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 功能: 入库退药单查询条件封装类
	/// </summary>
	[Serializable]
	public class clsMs_InMedicineWithdrawQueryCondition_VO:clsJALMEDOR_BaseVO
	{
		// 查询开始时间
		public string m_strQueryBeginDate;
		// 查询结束时间
		public string m_strQueryEndDate;
		// 库房ID
		public string m_strStorageID;
		// 供应商ID
		public string m_strVendorID;
		// 药品ID
		public string m_strMedicineID;
		// 药品类型
		public string m_strMedicineTypeID;
		// 退药入库单据号
		public string m_strInStorageID;
		// 具体单据类型
		public int m_intFormType;
		// 单据状态
		public int m_intState;
		// 制单人工号
		public string m_strMakeBillPeopleID;
		// 退药科室ID
		public string m_strReturnDeptID;

		/// <summary>
		/// A fresh instance has null strings and zero ints, so an unset type or state cannot be
		/// told apart from one set to 0.
		/// </summary>
		public clsMs_InMedicineWithdrawQueryCondition_VO()
		{
		}
	}
}
