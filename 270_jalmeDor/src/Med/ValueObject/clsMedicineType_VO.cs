using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsMedicineType_VO.
    /// </summary>
    [Serializable]
    public class clsMedicineType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品分类代码
        /// </summary>
        public string m_strMedicineTypeID = null;
        /// <summary>
        /// 药品分类名称
        /// </summary>
        public string m_strMedicineTypeName = null;  
    }
}
