/*
 * Maps one relation-to-householder code to its name, with a sequence id; there is no logic.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsFamilyRelation_VO:clsJALMEDOR_BaseVO
    {
        
        
        public int m_intSeqID;  //ID;
        public int m_intReHouseholder;  //与户主关系;
        public string m_strReHouseholder;//名称;
        
    }
}
