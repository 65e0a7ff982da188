/*
 * Serializable filter values for an out-of-storage statistics query; the fields are only stored
 * and nothing checks them here.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_OutStorageStatQueryCondition_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMS_OutStorageStatQueryCondition_VO : clsJALMEDOR_BaseVO
	{
		public string m_strStorageID;

        /// <summary>
        /// The begin and end dates are strings, so whoever fills or reads them must handle the
        /// format.
        /// </summary>
        public string m_dtmOutStorageBeginDate;

        public string m_dtmOutStorageEndDate;

		public string m_strReceiveDept;

		public int m_intOutStorageType;
		
		/// <summary>
		/// 入库统计时包含入库退药
		/// </summary>
		public bool m_blnStorageMedicineCancel;

		/// <summary>
		/// 出库统计时包含出库退药
		/// </summary>
		public bool m_blnPharmacyMedicineCancel;

        //通过药剂类型进行过滤
        public int m_intMedicineTypeSetID = 0;
	}
}
