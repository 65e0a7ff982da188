using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Per-doctor outpatient and inpatient totals. Each decimal starts at 0, so check a total for
    /// zero before dividing anything by it.
    /// </summary>
    [System.Serializable]
    public class clsDoctorMedChargeRatio: clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 医生编号
        /// </summary>
        public string m_strDoctorID = string.Empty;

        /// <summary>
        /// 分组名称
        /// </summary>
        public string m_strGroupName = string.Empty;

        /// <summary>
        /// 医生姓名
        /// </summary>
        public string m_strDoctorName = string.Empty;

        /// <summary>
        /// 门诊总计费用
        /// </summary>
        public decimal m_dclOPAllTotalMoney;

        /// <summary>
        /// 门诊药费
        /// </summary>
        public decimal m_dclOPMedTotalMoney;

        /// <summary>
        /// 住院总计费用
        /// </summary>
        public decimal m_dclIPAllTotalMoney;

        /// <summary>
        /// 住院药费
        /// </summary>
        public decimal m_dclIPMedTotalMoney;
    }
}
