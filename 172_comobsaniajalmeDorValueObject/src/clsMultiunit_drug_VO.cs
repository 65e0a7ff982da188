using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品信息多单位表MultiUnit_Drug的VO
	/// </summary>
	[Serializable]
	public class clsMultiunit_drug_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Fields keep their language defaults, except m_intStauts, which starts at 1.
		/// </summary>
		public clsMultiunit_drug_VO()
		{
		}

		#region member

		// 药品ID
		public string m_strItemId;

		// 单位
		public string m_strUnit;

		// 包装
		public int m_intPackage;

		// 当前使用单位标志 // 1 : 当前使用单位
		public int m_intCurruseFlag_Int;

		// 数据状态
		public int m_intStauts = 1;

		#endregion
	}
}
