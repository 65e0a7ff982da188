using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{
	/// <summary>
	/// 感染病报卡简致信息
	/// </summary>
	[System.Serializable]
	public class clsInfectionMin_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 报告卡编号
		/// </summary>
		public long m_lngSeqId_int;
		/// <summary>
		/// 传染病类别
		/// </summary>
		public int m_intReportType_int;
		/// <summary>
		/// 病种
		/// </summary>
		public int m_intIllType1_int;
        /// <summary>
        /// 病种编号
        /// </summary>
        public long m_lngInfection_int;
        /// <summary>
        /// 病种
        /// </summary>
        public string m_strInfectionName;
		/// <summary>
		/// 报告人
		/// </summary>
		public string m_strReportDoctor_chr;
		/// <summary>
		/// 报告人
		/// </summary>
        public string m_strReportDoctorName;
		/// <summary>
		/// 报告日期
		/// </summary>
        public string m_strReportDate;
		/// <summary>
		/// 病人号
		/// </summary>
		public string m_strPatientID_chr;
		/// <summary>
		/// 报告是否已审核
		/// </summary>
		public int m_intReportHasChecked_int;
		/// <summary>
		/// 归属的传染病类别/专病
		/// </summary>
		public string m_strInfectionICD;
        /// <summary>
        /// 逐步存储日期
        /// </summary>
        public string m_strRecordDate_dat;
		/// <summary>
		/// 被更正的病历Id
		/// </summary>
		public long m_lngCorrectReportid_int;
		/// <summary>
		/// 更正日期
		/// </summary>
		public string m_strCorrectDate_dat;
	}
}
