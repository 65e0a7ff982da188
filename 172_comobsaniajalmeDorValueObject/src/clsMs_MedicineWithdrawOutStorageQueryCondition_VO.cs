using System;
using System.Xml.Serialization ;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 功能: 药退库查询封装对象
	/// </summary>
	[Serializable]
	public class clsMs_MedicineWithdrawOutStorageQueryCondition_VO:clsJALMEDOR_BaseVO
	{
		// 查询开始时间
		public string m_strQueryBeginDate;
		// 查询结束时间
		public string m_strQueryEndDate;
		// 出库方库房ID
		public string m_strStorageID;
		// 退药出库单据号
		public string m_strOutStorageID;
		// 出库类型
		public int m_intOutStorageType;
		// 单据状态
		public int m_intStatus;
		// 具体单据类型
		public int m_intFormType;
		// 药品编码
		public string m_strMedicineID;
		// 批号
		public string m_strLotNo;
		// 申领科室
		public string m_strASKDEPT_CHR;

		/// <summary>
		/// The int filters default to 0 and the strings to null, so callers cannot tell an unset
		/// filter from a zero one.
		/// </summary>
		public clsMs_MedicineWithdrawOutStorageQueryCondition_VO()
		{
		}
	}
}
