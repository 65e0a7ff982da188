using System;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
	/// 药品基础表
	/// </summary>
	[Serializable]
	public class clsValue_MedicineBse_VO :jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{

		/// <summary>
		/// 药品标准库ID
		/// </summary>
		/// <remarks>
		/// 药品标准库ID
		/// </remarks>
		public string m_strMedicineStdID;

		/// <summary>
		/// 药品基础库ID
		/// </summary>
		/// <remarks>
		/// 药品基础库ID
		/// </remarks>
		public string m_strMedicineID;

		/// <summary>
		/// 药品助记符
		/// </summary>
		/// <remarks>
		/// 药品助记符
		/// </remarks>
		public string m_strAssistCode;
		
		/// <summary>
		/// 药品名称
		/// </summary>
		/// <remarks>
		/// 药品名称
		/// </remarks>
		public string m_strMedicineName;

		/// <summary>
		/// 药品生产厂家
		/// </summary>
		/// <remarks>
		/// 药品生产厂家
		/// </remarks>
		public string m_strProductorID;

		/// <summary>
		/// 药品规格
		/// </summary>
		/// <remarks>
		/// 药品规格
		/// </remarks>
		public string m_strMedSpec;

		/// <summary>
		/// 药物剂型
		/// </summary>
		/// <remarks>
		/// 药物剂型
		/// </remarks>
		public string m_strMedicinePrepType;

	}
}
