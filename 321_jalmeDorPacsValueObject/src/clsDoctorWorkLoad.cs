/*
 * Collects one doctor's workload totals for a check type, split into outpatient and inpatient
 * report, audit and RF counts plus RF amounts.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pacs.ValueObject
{
    [Serializable()]
    public class clsDoctorWorkLoad : clsJALMEDOR_BaseVO
    {
        public string m_strEmployeeNo; // 医师编号
        public string m_strEmployeeID; // 医师ID
        public string m_strName; // 医师姓名
        /// <summary>
        /// Counts and amounts start at zero while the identifying strings start null, so adding an
        /// object that was never filled in to a total adds nothing.
        /// </summary>
        public int m_intOutPatientReportedPartQuantity = 0; // 门诊报告部位数
        public int m_intInPatientReportedPartQuantity = 0; // 住院报告部位数
        public int m_intOutPatientAuditedPartQuantity = 0; // 门诊审核部位数
        public int m_intInPatientAuditedPartQuantity = 0; // 住院审核部位数
        public int m_intOutPatientRFQuantity = 0; // 门诊RF数
        public int m_intInPatientRFQuantity = 0; // 住院RF数
        public decimal m_decOutPatientMoney = 0; // 门诊RF沉没成本
        public decimal m_decInPatientMoney = 0; // 住院RF沉没成本
        public string m_strCheckType; // 检查类型
    }
}
