/*
 * Serializable sample type record with an ID, a description and four codes.
 */
using System;


namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsSampleType_VO :jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strSample_Type_ID;
        public string m_strSample_Type_Desc;
        public string m_strPyCode;
        public string m_strWbCode;
        public string m_strStdCode1;
        public string m_strStdCode2;
        /// <summary>
        /// Both ints start at 0 because the constructor sets nothing.
        /// </summary>
        public int m_intHasBarCode;
        public int m_intShowSeq;
        public clsSampleType_VO()
        {
        }
    }

}
