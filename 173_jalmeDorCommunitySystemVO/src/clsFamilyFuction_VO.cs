/*
 * Holds one family function assessment: the family, a score, a description, the assessor as id and
 * name, and the date as text.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 家庭功能
    /// </summary>
    [Serializable]
    public class clsFamilyFuction_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;                 //流水号；
        public string m_strFamilyCode_vchr;         //家庭ID；
        /// <summary>
        /// Declared float despite the _int suffix, so a fractional score is kept.
        /// </summary>
        public float m_fltFamilyFunction_int;             //家庭功能；
        public string m_strDescription_vchr;        //说明；
        public string m_strAssessDocId_chr;         //评估人员ID；
        public string m_strAccessDocName;           //评估人员；
        public string m_strAccessDate_dat;          //评估时间；
        
    }
}
