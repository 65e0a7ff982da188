using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 物资类型毛利率设置VO]<br></br>
    /// </summary>
    [Serializable]
    public class clsMS_GrossProfitRateSet_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 物资类型ID
        /// </summary>
        public string m_strMEDICINETYPEID_CHR = string.Empty;

        /// <summary>
        /// 最大毛利率
        /// </summary>
        public double m_dblGROSSPROFITRATE = 0;

        /// <summary>
        /// 物资类型名称
        /// </summary>
        public string m_strMEDICINETYPENAME = string.Empty;

        /// <summary>
        /// 是否出现在毛利率设置表中
        /// </summary>
        public bool m_blnIsInGrossProfitRateSet = false;


        /// <summary>
        /// 物资定价类型
        /// </summary>
        public int m_intPricingType = 0;
    }
}
