/*
 * Bundles first-print state, patient header details, HIS identifiers and one discharge record into
 * one serializable value for printing the discharge form. The class has only fields.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
    /// 打印出院志表格的信息，把所有信息集中在一个类。
	/// </summary>
    [Serializable]
    public class clsPrintInfo_OutHjalriria
    {
        // 打印时需要的【表单】信息
        public bool m_blnIsFirstPrint;              // 是否第一次打印
        /// <summary>
        /// If never assigned, this holds DateTime.MinValue, the default for DateTime, whatever
        /// m_blnIsFirstPrint says. The class does not keep the two in step.
        /// </summary>
        public DateTime m_dtmFirstPrintDate;        // 第一次打印日期

        // 病人基本信息
        public string m_strInPatentID;              // 病历号
        public string m_strPatientName;             // 姓名
        public string m_strSex;                     // 性别
        public string m_strAge;                      // 年龄
        public string m_strBedName;                 // 床位
        public string m_strDeptName;                // 科室
        public string m_strOutDeptName;                // 科室
        public string m_strAreaName;                // 病区
        public DateTime m_dtmInPatientDate;         // 入院日期
        public DateTime m_dtmOpenDate;              // 开单日期
        public DateTime m_dtmRecordDate;            // 记录日期

        // HIS的入院号与内部流水号是不相同的
        public string m_strHISInPatientID;          // HIS的ID
        public DateTime m_dtmHISInDate;            // HIS的入院日期

        // 出院记录信息
        public clsOutHjalririaRecordContent m_objRecordContent;
    }
}
