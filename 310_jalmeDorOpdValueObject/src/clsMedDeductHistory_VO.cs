/*
 * Records one medicine deduction against an outpatient recipe: medicine, drug store, operation
 * flag, record time as text, and two decimal amounts starting at zero.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsMedDeductHistory_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strOutpatientRecipeID = string.Empty;
        public string m_strMedicineID = string.Empty;
        public string m_strOperateFlag = string.Empty;
        public string m_strRecodeDateTime = string.Empty;
        public decimal m_decIpAmount = 0;
        public decimal m_decIpRealGross = 0;
        public string m_strDrugStoreID = string.Empty;
    }
}
