/*
 * Bundles patient header fields with one clsCaseGradeValue content object for printing a condition
 * record sheet. It is serializable and has no logic.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 病情记录单
    /// </summary>
    [Serializable]
    public class clsPrintInfo_CaseGradeValue
    {
        /// <summary>
        /// These strings have no initializer and start null, so a consumer that calls methods on
        /// them needs a null check.
        /// </summary>
        public string m_strInPatentID; // 住院号
        public string m_strPatientName; // 姓名
        public DateTime m_dtmFirstPrintDate = DateTime.MinValue;
        public string m_strSex; // 性别
        public string m_strAge; // 年龄
        public string m_strBedName; // 床号
        public string m_strDeptName; // 科室名称
        public string m_strAreaName; // 病区名称
        public string m_strCellPhone;//电话
        public string m_strJob;//职业
        public DateTime m_dtmInPatientDate; // 住院日期
        public DateTime m_dtmOpenDate; // 建档日期
        public DateTime m_dtmHISInDate = DateTime.MinValue; // 入院日期
        public string m_strHISInPatientID; // HIS的InPatientID
        public clsCaseGradeValue m_objRecordContent;            
    }
}
