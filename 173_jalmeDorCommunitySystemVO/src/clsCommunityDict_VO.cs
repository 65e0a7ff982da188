/*
 * Serializable dictionary entry made only of public fields for several codes, a name, three ints
 * and a standard code; it has no logic, so every field keeps exactly what callers assign.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsCommunityDict_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        //数据2013-6-8
        public string m_strCommunityDictJXCode;
        public string m_strCommunityDictWBCode;
        public string m_strCommunityDictPYCode; 
        public string m_strCommunityDictCode;
        public string m_strCommunityDictName;
        public string m_strCommunityDictDefineCode;  //自定义码
        public int m_intCommunityDictKind;  //类别
        public int m_intCommunityDictSeq;
        /// <summary>
        /// 传染病类型
        /// </summary>
        public int m_intPESTIFEROUSPATH_INT;

        public string m_strStandardCode_vchr;
    }
}
