/*
 * Serializable pair of medicine type ID and name whose ToString yields the name.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药品类型字典
    /// </summary>
    [Serializable]
    public class clsMS_MedicineType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品类型ID
        /// </summary>
        public string m_strMedicineTypeID_CHR = string.Empty;
        /// <summary>
        /// 药品类型名称
        /// </summary>
        public string m_strMedicineTypeName_VCHR = string.Empty;


        /// <summary>
        /// Makes string conversion and formatting show the type name rather than the class's full
        /// name.
        /// </summary>
        public override string ToString()
        {
            // Returns null if the name was set to null.
            return m_strMedicineTypeName_VCHR;
        }
    }
}
