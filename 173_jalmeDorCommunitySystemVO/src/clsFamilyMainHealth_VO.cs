/*
 * Holds one main health problem of a family with an ICPC code, happen and record times, the
 * guiding staff member, a remark and a validity int.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 家庭主要健康问题
    /// </summary>
    [Serializable]
    public class clsFamilyMainHealth_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID;             //流水号;
        public string m_strFAMILYCODE;       //家庭ID;
        public string m_strHEALTHNAME;       //问题;
        public string m_strICPCCODE;        //ICPC编码;
        /// <summary>
        /// Both times are DateTime and stay at DateTime.MinValue until set.
        /// </summary>
        public DateTime m_dtmHAPPENDATE;      //发生时间;
        public DateTime m_dtmRECORDDATE;      //记录时间;
        public string m_strDOCTORID;        //指导人员ID;
        public string m_strDOCTORNAME;      //指导人员;

        public string m_strREMARK;          //备注;
        public int m_intSTATUS;             //有效性;
        
    }
}
