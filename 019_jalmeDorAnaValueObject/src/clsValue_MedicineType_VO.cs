/*
 * Serializable drug type row with a room ID, a type ID and name, and the type set the type belongs
 * to.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药品类型表
    /// </summary>
    [Serializable]
    public class clsValue_MedicineType_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strMedicineRoomID;
        public string m_strMedicineTypeID;//药品类型ID
        public string m_strMedicineTypeName;//药品类型名称
        public string m_strMedicineTypesetID;//药品类型集ID
        public string m_strMedicineTypesetName;//药品类型集名称
    }
}
