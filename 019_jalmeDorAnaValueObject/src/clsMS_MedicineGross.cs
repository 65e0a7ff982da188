using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药品结存VO
    /// </summary>
    [Serializable]
    public class clsMS_MedicineGross:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品ID
        /// </summary>
        public string m_strMedicineID = string.Empty;

        /// <summary>
        /// 基本核算单位结存数量
        /// </summary>
        public double m_dblRealGross;

        /// <summary>
        /// 基本核算单位可用数量
        /// </summary>
        public double m_dblAvailaGross;

    }
}
