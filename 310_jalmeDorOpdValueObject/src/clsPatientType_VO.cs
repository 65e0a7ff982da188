using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 病人身份(费用类别)
    /// </summary>
    [Serializable]
    public class clsPatientType_VO : clsJALMEDOR_BaseVO
    {
        public string m_strPayTypeID;
        public string m_strPayTypeName;
        public string m_strPayTypeNo;
        public string m_strMemo;
        public decimal m_decRecipeLimit;
        public decimal m_decBedFeeLimit;
        public decimal m_decDiscount = 1;

        public override string ToString()
        {
            return m_strPayTypeName;
        }
    }
}
