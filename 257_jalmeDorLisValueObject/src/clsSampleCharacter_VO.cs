/*
 * Serializable sample character record holding a sample type ID, an order, a description and two
 * codes.
 */
using System;


namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsSampleCharacter_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strSample_Type_ID;
        public string m_strCharacter_Ord;
        public string m_strCharacter_Desc;
        public string m_strPyCode;
        public string m_strwbCode;
        public clsSampleCharacter_VO()
        {
        }
    }

}
