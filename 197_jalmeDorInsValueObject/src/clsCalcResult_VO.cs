/*
 * Carries three string fields, all initialized empty. Even m_strRealPay is text, not a numeric
 * type.
 */
using System;

namespace jalmeDor.Ins.ValueObject
{
    [Serializable]
    public class clsCalcResult_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strFundId = string.Empty;
        public string m_strFundName = string.Empty;
        public string m_strRealPay = string.Empty;
    }
}
