using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{
	/// <summary>
	/// 病毒性肝炎报卡
	/// </summary>
	[System.Serializable]
	public class clsVirusHepatitisRecord_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 顺序号object
		/// </summary>
		public long m_lngSeqId_int;
		/// <summary>
		/// 状态
		/// </summary>
		public int m_intStatus_int;
		/// <summary>
		/// 报告人Id
		/// </summary>
		public string m_strReportor_chr;
		/// <summary>
		/// 报告人
		/// </summary>
		public string m_strReportor;
		/// <summary>
		/// 报告卡类型编码
		/// </summary>
		public int m_intReportType_int;
		/// <summary>
		/// 报告卡类型
		/// </summary>
		public string m_strReportType;
		/// <summary>
		/// 报告日期
		/// </summary>
		public DateTime m_datReportDate_dat;
		/// <summary>
		/// 发病日期
		/// </summary>
		public DateTime m_datFallIllDate_dat;
		/// <summary>
		/// 工作类型编码
		/// </summary>
		public int m_intWorkType_int;
		/// <summary>
		/// 工作类型
		/// </summary>
		public string m_strWorkType;
		/// <summary>
		/// 户口地址类型编码--村
		/// </summary>
		public string m_strVillage_vchr;
		/// <summary>
		/// 户口地址类型编码--乡
		/// </summary>
		public string m_strTown_vchr;
		/// <summary>
		/// 户口地址类型编码--县
		/// </summary>
		public string m_strCounty_vchr;
		/// <summary>
		/// 户口地址类型编码--市
		/// </summary>
		public string m_strCity_vchr;
		/// <summary>
		/// 户口地址类型编码--省
		/// </summary>
		public string m_strProvice_vchr;
		/// <summary>
		/// 病人生日
		/// </summary>
		public DateTime m_datPatientBirthday_dat;
		/// <summary>
		/// 病人Id
		/// </summary>
		public string m_strPatientId_chr;
		/// <summary>
		/// 病例编码
		/// </summary>
		public string m_strCasecode_chr;
		/// <summary>
		/// 报告单位地址编码
		/// </summary>
		public string m_strReportorAddressCode_chr;
		/// <summary>
		/// 报告单位类型编码
		/// </summary>
		public int m_intReportorGaniType_int;
		/// <summary>
		/// 报告单位级别编码
		/// </summary>
		public int m_intReportorGaniLevel_int;
		/// <summary>
		/// 病人名称
		/// </summary>
		public string m_strPatientname_vchr;
		/// <summary>
		/// 病人身份证
		/// </summary>
		public string m_strPatientIdentityCode_vchr;
		/// <summary>
		/// 病人性别类型编码
		/// </summary>
		public int m_intPatientSex_int;
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strPatientSex;
		/// <summary>
		/// 记录时间
		/// </summary>
		public DateTime m_strRecordDate;
		/// <summary>
		/// 修改人Id
		/// </summary>
		public string m_strModifyID;
		/// <summary>
		/// 修改人
		/// </summary>
		public string m_strModifyName;
		/// <summary>
		/// 修改时间
		/// </summary>
		public DateTime m_dtModifyDate;
	}
}
