using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsMS_MedicineType_VO.
    /// </summary>
    [Serializable]
    public class clsMS_MedicineType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品药剂分类代码
        /// </summary>
        public string m_strMedicineTypeID_CHR = string.Empty;
        /// <summary>
        /// 药品药剂分类名称
        /// </summary>
        public string m_strMedicineTypeName_VCHR = string.Empty;
        /// <summary>
        /// Override the "ToString" function.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns only the type name, so anything that shows this object as text shows that
            // name. The name starts empty, not null.
            return this.m_strMedicineTypeName_VCHR;
        }
    }
}
