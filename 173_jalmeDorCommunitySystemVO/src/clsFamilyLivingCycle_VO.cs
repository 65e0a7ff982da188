/*
 * Holds one family life-cycle assessment: the family, the cycle as an int and as text, main
 * problems, remark, assessor id and name, and the date as text.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 家庭生命周期
    /// </summary>
    [Serializable]
    public class clsFamilyLivingCycle_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;                 //流水号；
        public string m_strFamilyCode_vchr;         //家庭ID；
        /// <summary>
        /// Nothing here keeps this int and the text form in step; each is set on its own.
        /// </summary>
        public int m_intFamilyLivingCycle_int;      //家庭生命周期类型；
        public string m_strFamilyLivingCycle;       //生命周期；
        public string m_strFamilyMainQuestion_vchr; //现存主要问题；
        public string m_strRemark_vchr;             //备注；
        public string m_strAssessDocId_chr;         //评估人员ID；
        public string m_strAccessDocName;           //评估人员；
        public string m_strAccessDate_dat;          //评估时间；
    }
}
