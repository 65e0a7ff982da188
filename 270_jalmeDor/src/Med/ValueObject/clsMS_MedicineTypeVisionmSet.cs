/*
 * Serializable setting that pairs a medicine type ID with two integer settings, one for lot number
 * and one for valid period.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 物资批号，有效期设置
    /// </summary>
    [Serializable]
    public class clsMS_MedicineTypeVisionmSet : clsJALMEDOR_BaseVO
    {
        public string m_strMedicineTypeid;

        public int m_intLotno;

        public int m_intValidperiod;
    }
}
