using System;
namespace com.obsania.jalmeDor.ValueObject {
	/// <summary>
	/// 药品库存明细值对象
	/// </summary>
	[Serializable]
	public class clsStorageMedicine_VO : clsJALMEDOR_BaseVO {

		/// <summary>
		/// 数量
		/// </summary>
		public float m_fltAmount = 0;

		//引用
        public clsStorage_VO m_objStorage;
        /// <summary>
        /// Both references start null until they are filled.
        /// </summary>
        public clsMedicine_VO m_objMedicine;
	}
}
