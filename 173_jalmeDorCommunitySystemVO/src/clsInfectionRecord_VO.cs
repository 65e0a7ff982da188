/*
 * Holds one full infection report as serializable public fields on the shared base value object.
 * It has a long record id with a second long id beside it, int codes each followed by a text
 * companion, DateTime dates that start at DateTime.MinValue, and some dates kept as strings that
 * start as null; nothing converts between the two date forms. Audit fields and the patient card,
 * inpatient and department fields sit at the end.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// InfectionRecord_VO实体类
	/// 重大传染病模块2010-12-13
	/// </summary>
	[Serializable]
	public class clsInfectionRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性
	
		public long m_lngSeqId_int;
	    
		public long m_lngPreSeqId;
	
		public string m_strReportCode_chr;

		public int m_intReportType_int;

		public string m_strPatientName_vchr;

		public string m_strPatientParentName_vchr;

		public string m_strIdCard_vchr;

		/// <summary>
		/// The sex code and the text below it are set independently, as are the career, infection
		/// type, content and node pairs.
		/// </summary>
		public int m_intPatientSex_int;

		public string m_strPatientSex;


		public DateTime m_dtmBirthday_dat;

		public int m_intRealAge;

		public int m_intRealAgeUnit;

		public string m_strWorkPlace_vchr;

		public string m_strPatientLinkPhone_vchr;

		public int m_intPatientBeyond_int;

		public string m_strPatientAddressProvice_vchr;

		public string m_strPatientAddressCity_vchr;

		public string m_strPatientAddressCounty_vchr;

		public string m_strPatientAddressTown_vchr;

		public string m_strPatientAddressVillage_vchr;

		public string m_strPatientAddressRoad_vchr;

		public int m_intPatientCareer_int;

		public string m_strPatientCareer;

		public int m_intIllType1_int;

		public int m_intIllType2_int;

		/// <summary>
		/// Illness, examination and death dates are DateTime, so an unset one reads as
		/// DateTime.MinValue rather than null.
		/// </summary>
		public DateTime m_dtmIllDate_dat;

		public DateTime m_dtmExamineDate_dat;

		public DateTime m_dtmDieDate_dat;

		public int m_intInfectionType_int;

		public string m_strInfectionType;

		public string m_strIllName_vchr;

		public string m_strBackCard_vchr;

		public string m_strRepordOrganize_vchr;

		public string m_strHosptialLinkPhone_vchar;

		public string m_strReportDoctor_chr;

		public string m_strReportDoctorName;

		public DateTime m_dtmReportdate_dat;

		public string m_strReMark_vchr;

		public int m_intStatus_int;

		public int m_intInfectioncontent_int;

		public string m_strInfectioncontent;

		public string m_strPatientID_chr;

		public int m_intReportHasChecked_int;

		public int m_intInfectionNode_int;

		public string m_strInfectionNode;

		public string m_strInfectionICD;

		/// <summary>
		/// The record and correction dates here are strings, unlike the DateTime dates above.
		/// </summary>
		public string m_strRecordDate_dat;

		public long m_lngCorrectReportid_int;

		public string m_strCorrectDate_dat;

		public string m_strModifyID;

		public string m_strModifyName;

		public string m_strModifyDate;

		public string m_strPatientCard;

		public string m_strInPatientID;

		public string m_strDeptName;

		public string m_strDeptID;

		public string m_strInOutPatient;

		public int m_intOPFurtherDiag = 0;
		
	
		#endregion
	}
}
