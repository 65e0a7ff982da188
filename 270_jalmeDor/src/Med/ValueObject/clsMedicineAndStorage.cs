using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 药品药剂库存(MedicineStorage)VO.
    /// </summary>
    [Serializable]
    public class clsMedicineAndStorage : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 药品药剂(Medicine)VO
        /// </summary>
        public clsMedicine_VO m_objMedicine;

        /// <summary>
        /// 库存(Storage)VO
        /// </summary>
   		public clsStorage_VO m_objStorage;

        /// <summary>
		/// Default constructor.
		/// </summary>
		public clsMedicineAndStorage()
		{
		}
    }
}
