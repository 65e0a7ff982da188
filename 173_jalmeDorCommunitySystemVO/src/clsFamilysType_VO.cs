/*
 * Holds one family type assessment: the family, the type as an int and as a name, a remark, and
 * the assessor id, name and date as text.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 家庭类型
    /// </summary>
    [Serializable]
    public class clsFamilysType_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;                 //流水号；
        public string m_strFamilyCode_vchr;         //家庭ID；
        /// <summary>
        /// The int and the name are set separately; nothing keeps them matched.
        /// </summary>
        public int m_intFamilyType_int;             //家庭类型；
        public string m_strFamilyTypeName;          //类型；
        public string m_strRemark_vchr;             //备注；
        public string m_strAssessDocId_chr;         //评估人员ID；
        public string m_strAccessDocName;           //评估人员；
        public string m_strAccessDate_dat;          //评估时间；
        
        
    }
}
