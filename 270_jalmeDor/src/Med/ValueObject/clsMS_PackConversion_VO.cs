/*
 * Serializable pack conversion record: amount, pack unit, conversion factor, decimal pack price
 * and unit. Numbers start at 0 and strings start empty.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
/// <summary>
/// 整包装转换支持的转换单位修改 
/// </summary>
    [Serializable]
    public class clsMS_PackConversion_VO : clsJALMEDOR_BaseVO
    {
        public double m_dblPackAmount = 0;
        public string m_strPackUnit = string.Empty;
        public double m_dblPackConvert = 0;
        public decimal m_dcmPackPrice = 0;
        public string m_strUnit = string.Empty;
    }
}
