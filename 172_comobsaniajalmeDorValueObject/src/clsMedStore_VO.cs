using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedStore_VO 药房。
	/// </summary>
	[Serializable]
	public class clsMedStore_VO:clsJALMEDOR_BaseVO
	{
		#region
		/// <summary>
		/// Type and dispensing mode default to 0, outside their documented 1 and 2; urgency
		/// defaults to 2, not emergency.
		/// </summary>
		public string m_strMedStoreID = null;
		public string m_strDeptid;
		public string m_strMedStoreName = null;
		//药房类型	1单库房   2 带药品类型管理的药房
		public int m_intMedStoreType = 0;
		//药品管理模式	1门诊自动拆零发药   2门诊普通发药
		public int m_intMedicneType = 0;
		////是否急诊药房 1是急诊  2不是
		public int m_intUrgency = 2;       
		//药库简称
		public string m_strMedStoreShortName = null;
		public string m_strDeptName;
		public clsMedStore_VO()
		{
		}
		#endregion
	}
}
