/*
 * Holds one report record as public serializable fields with no behaviour. Report type, work type
 * and sex each keep an int code beside a text companion, and the reporter is held as two strings;
 * nothing keeps these pairs in step. Every date, including the record and modify dates, is a
 * DateTime that starts at DateTime.MinValue when unset.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// VirusHepatitisRecord_VO实体类
	/// 创建日期：2010-12-13
	/// </summary>
	[Serializable]
	public class clsVirusHepatitisRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{

		#region 私有变量及属性
		public long m_lngSeqId_int;

		public int m_intStatus_int;

		public string m_strReportor_chr;

		public string m_strReportor;

		public int m_intReportType_int;

		public string m_strReportType;

		public DateTime m_datReportDate_dat;

		public DateTime m_datFallIllDate_dat;

		public int m_intWorkType_int;

		public string m_strWorkType;

		public string m_strVillage_vchr;

		public string m_strTown_vchr;

		public string m_strCounty_vchr;

		public string m_strCity_vchr;

		public string m_strProvice_vchr;

		public DateTime m_datPatientBirthday_dat;

		public string m_strPatientId_chr;

		public string m_strCasecode_chr;

		public string m_strReportorAddressCode_chr;

		public int m_intReportorGaniType_int;

		public int m_intReportorGaniLevel_int;

		public string m_strPatientname_vchr;

		public string m_strPatientIdentityCode_vchr;

		public int m_intPatientSex_int;

		public string m_strPatientSex;

		public DateTime m_strRecordDate;

		public string m_strModifyID;

		public string m_strModifyName;

		public DateTime m_dtModifyDate;
		#endregion

	}
}
