/*
 * Holds a medicine type id and name, both null until set.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsMedicineType_VO : clsJALMEDOR_BaseVO
    {
        public string m_strMedicineTypeID = null;
        public string m_strMedicineTypeName = null;
    }
}
