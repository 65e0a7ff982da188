using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 药品类型--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsValue_MedicineType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药库ID
        /// </summary>
        public string m_strMedicineRoomID;

        /// <summary>
        /// 药品类型ID
        /// </summary>
        public string m_strMedicineTypeID;

        /// <summary>
        /// 药品类型名称
        /// </summary>
        public string m_strMedicineTypeName;

        /// <summary>
        /// 药品类型集ID
        /// </summary>
        public string m_strMedicineTypesetID;

        /// <summary>
        /// 药品类型集名称
        /// </summary>
        public string m_strMedicineTypesetName;
    }
}
