/*
 * Carries a resident's short identity for display. Sex and household relation each come as an int
 * code plus a string name, and nothing here keeps the pair in step.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsMinInhabitant_VO:居民简要信息值对象(用于显示教育指导居民信息)
    /// </summary> 
    [Serializable]
    public class clsMinInhabitant_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strInhabitantCode_chr;
        public string m_strInhabitantName_vchr;
        public int m_intSex_int;
        public string m_strSex;
        public int m_intReHouseholder_int;
        public string m_strReHouseHolder;
    }
}
