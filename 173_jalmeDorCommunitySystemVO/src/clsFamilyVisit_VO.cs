/*
 * Holds one family visit record: the family, four assessment texts, a remark, the visit date, a
 * serial number, the cause, the main question and the record date.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 家庭访视记录
    /// </summary>
    [Serializable]
    public class clsFamilyVisit_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId;                 //流水号；
        public string m_strFamilyCode_vchr;     //家庭ID；
        public string m_strS_vchr;              //自我评估；
        public string m_strO_vchr;              //客观评估；
        public string m_strA_vchr;              //评估分析；
        public string m_strP_vchr;              //做什么；
        public string m_strRemark_vchr;         //备注；
        /// <summary>
        /// The visit and record dates are strings, so no date format or order is checked here.
        /// </summary>
        public string m_strVisitDate_dat;       //访视日志
        public int m_intSerialNum_int;          //序号
        public string m_strCause_vchr;          //访视原因
        public string m_strQuestion_vchr;       //主要问题
        public string m_strRecorddate_date;     //记录日期
    }
}
