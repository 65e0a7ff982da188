using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
	/// <summary>
	/// [功能描述: 库存明细查询参数 ValueObject]<br></br>
	/// </summary>

	[Serializable]
	public class clsStorageDetail_SqlConditionQueryParam_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 药库ID
		/// </summary>
		public string m_strStorageID;

		/// <summary>
		/// 药库名称
		/// </summary>
		public string m_strStorageName;

		/// <summary>
		/// 药品类型
		/// </summary>
		public string m_strMedicineTypeID;

		/// <summary>
		/// 药品ID
		/// </summary>
		public string m_strMedicineID;

		/// <summary>
		/// 药品有效期起
		/// </summary>
		public string m_strValidBeginDate;

		/// <summary>
		/// 药品有效期止
		/// </summary>
		public string m_strValidEndDate;

		/// <summary>
		/// 助记码
		/// </summary>
		public string m_strAssistCode;

		/// <summary>
		/// 是否包含零库存
		/// </summary>
		public bool m_blnZeroGross;

        /// <summary>
        /// 货架ID
        /// </summary>
        public string m_strStorageRackID = string.Empty;

        /// <summary>
        /// 货架名称
        /// </summary>
        public string m_strStorageRackName = string.Empty;

        /// <summary>
        /// 基本药物代码
        /// </summary>
        public string m_strBasicMedicineCode = string.Empty;

		/// <summary>
		/// Antibiotics filter, empty by default. The fields above without initializers start null.
		/// The validity bounds are strings, not DateTime. m_blnZeroGross starts false, which its
		/// summary gives as leaving zero stock out.
		/// </summary>
		public string m_strAntibiotics = string.Empty;
	}

}
