/*
 * A reduced infection report record in which the ids and the corrected report id are longs, while
 * the report, record and correction dates are strings that start as null. Its fields are public
 * and serializable, with no behaviour or checks.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// InfectionMin_VO实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public  class clsInfectionMin_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性

		public long m_lngSeqId_int;

		public int m_intReportType_int;

		public int m_intIllType1_int;

		public long m_lngInfection_int;

		public string m_strInfectionName;

		public string m_strReportDoctor_chr;

		public string m_strReportDoctorName;

		public string m_strReportDate;

		public string m_strPatientID_chr;

		public int m_intReportHasChecked_int;

		public string m_strInfectionICD;

		public string m_strRecordDate_dat;

		public long m_lngCorrectReportid_int;

		public string m_strCorrectDate_dat;
		#endregion
	}
}
