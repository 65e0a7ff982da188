using System;

namespace jalmeDor.Emr.ValueObject
{
	#region ICU集中监护表格 统计数值 Object
	/// <summary>
	/// IntensiveTendSummary_VO the 传输实体类
	/// </summary>
	[Serializable]
	public class clsICUIntensiveTendSummary
	{
		/// <summary>
		/// 输血总量
		/// </summary>
		public int m_intTransfusion_Total;
		/// <summary>
		/// 进食总量
		/// </summary>
		public int m_intTakeFood_Total;
		/// <summary>
		/// 小便总量
		/// </summary>
		public int m_intOutPeeQuantity_Total;
		/// <summary>
		/// 大便总量
		/// </summary>
		public int m_intOutDefecateQuantity_Total;
		/// <summary>
		/// 引流总量
		/// </summary>
		public int m_intOutLeadQuantity_Total;
		/// <summary>
		/// 痰量总量
		/// </summary>
		public int m_intSputumQuantity_Total;
		/// <summary>
		/// 入量总计
		/// </summary>
		public int m_intTotal_In;
		/// <summary>
		/// 出量总计
		/// </summary>
		public int m_intTotal_Out;
		/// <summary>
		/// 痰量
		/// </summary>
		public int m_intSputum;

		/// <summary>
		/// 记录日期
		/// </summary>
		public string m_strCreateDate = string.Empty;
	}
	#endregion
}
