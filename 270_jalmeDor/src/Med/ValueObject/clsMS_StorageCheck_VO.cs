using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
	/// <summary>
	/// [功能描述: 库存审核表（含盘点类型）——值对象类]<br></br>
	/// </summary>
	[Serializable]
	public class clsMS_StorageCheck_VO : clsJALMEDOR_BaseVO
	{

		/// <summary>
		/// 流水号
		/// </summary>
		public long m_lngSeriesID_INT;

		/// <summary>
		/// 药库编码
		/// </summary>
		public string m_strStorageID_CHR = string.Empty;

		/// <summary>
		/// 药库名称
		/// </summary>
		public string m_strStorageName_CHR = string.Empty;

		/// <summary>
		/// 单据状态
		/// </summary>
		public int m_intStatus_INT;

		/// <summary>
		/// 申请人ID
		/// </summary>
		public string m_strAskerID_CHR = string.Empty;
		/// <summary>
		/// Display name for the asker ID. It starts empty, not null.
		/// </summary>
		public string m_strAskerName = string.Empty;
		/// <summary>
		/// 申请日期
		/// </summary>
		public DateTime m_dtmAskDate_DAT;

		/// <summary>
		/// 审核人ID
		/// </summary>
		public string m_strExamerID_CHR = string.Empty;

		/// <summary>
		/// Examiner name, set separately from the examiner ID.
		/// </summary>
		public string m_strExamerName = string.Empty;

		/// <summary>
		/// 审核日期
		/// </summary>
		public DateTime m_dtmExamDate_DAT;

		/// <summary>
		/// 记账人ID
		/// </summary>
		public string m_strInaccountID_CHR = string.Empty;

		/// <summary>
		/// Account-keeper name. The dates in this class have no initializer, so unset ones read
		/// DateTime.MinValue.
		/// </summary>
		public string m_strInaccountName_CHR = string.Empty;

		/// <summary>
		/// 记账日期
		/// </summary>
		public DateTime m_dtmInaccountDate_DAT;

		/// <summary>
		/// 库存申请单号
		/// </summary>
		public string m_strCheckID_CHR = string.Empty;

		/// <summary>
		/// 操作日期
		/// </summary>
		public DateTime m_dtmCheckDate;
	}
}
