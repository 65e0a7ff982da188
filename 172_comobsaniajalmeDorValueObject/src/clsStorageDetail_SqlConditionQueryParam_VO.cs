/*
 * Holds the filter values for a stock list query and derives from no base class. Every string
 * except the rack ID and rack name starts null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	///清单条件查询的参数VO
	/// </summary>
    [Serializable]
	public class clsStorageDetail_SqlConditionQueryParam_VO
	{
		public string m_strStorageID;               //库存ID
		public string m_strStorageName;             //库存名字
		public string m_strMedicineTypeID;          //药品类别ID
		public string m_strMedicineID;              //药品ID
		/// <summary>
		/// Both validity bounds are strings with no format enforced, so the caller decides how they
		/// are written.
		/// </summary>
		public string m_strValidBeginDate;          //有效期起始日期
		public string m_strValidEndDate;            //有效截止时间
		public string m_strAssistCode;              //药品助记符
		/// <summary>
		/// Defaults to false when not set.
		/// </summary>
		public bool m_blnZeroGross;                 //库存为零标志
		public string m_strStorageRackID=string.Empty;   //库存架ID
		public string m_strStorageRackName=string.Empty;  //库存架名称
	}
}
