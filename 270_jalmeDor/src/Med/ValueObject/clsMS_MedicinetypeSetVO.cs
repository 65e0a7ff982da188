/*
 * Serializable binding of a medicine type set, given by an integer ID and a name, to the array of
 * type IDs bound to it. The array is null until assigned, so callers must check it before
 * iterating.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 物资类型集与物资类型绑定对应VO
    /// </summary>
    [Serializable]
    public class clsMS_MedicineTypeSetVO : clsJALMEDOR_BaseVO
    {
        #region ToString()

        /// <summary>
        /// Returns the set name, so any text conversion of the object shows that name instead of
        /// the type name.
        /// </summary>
        public override string ToString()
        {
            return m_strMedicineTypeSetName;
        }
        #endregion


        /// <summary>
        /// 药品类型集ID
        /// </summary>
        public int m_intMedicineTypeSetID = 0;

        /// <summary>
        /// 药品类型设置名称
        /// </summary>
        public string m_strMedicineTypeSetName = string.Empty;

        /// <summary>
        /// 当前绑定的物资类型数组
        /// </summary>
        public string[] m_strMedicineTypeIDArr = null;

      
    }
}
