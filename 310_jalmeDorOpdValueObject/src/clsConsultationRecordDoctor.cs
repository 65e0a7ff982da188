using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Links a doctor ID to a patient and an order date. Dates start at DateTime.MinValue, meaning
    /// not set. m_intEmpIdFlag starts at 0.
    /// </summary>
    [Serializable]
    public class clsConsultationRecordDoctor:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病人编号
        /// </summary>
        public string m_strPatientid =string.Empty;
        /// <summary>
        /// 开单日期
        /// </summary>
        public DateTime d_datOpenDate =DateTime.MinValue;
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime d_datModifyDate =DateTime.MinValue;
        /// <summary>
        /// 医生编号
        /// </summary>
        public string m_strEmpId =string.Empty;
        /// <summary>
        /// 标识
        /// </summary>
        public int m_intEmpIdFlag;
    }
}
