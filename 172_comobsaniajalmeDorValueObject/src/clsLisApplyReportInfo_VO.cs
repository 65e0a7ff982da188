/*
 * Serializable flat row for one lab application used in report or label printing: patient, sample,
 * collector, applicant, department, charge info, barcode and print history.
 */
using System;


namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsLisApplyReportInfo_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsLisApplyReportInfo_VO : clsJALMEDOR_BaseVO
	{
		public clsLisApplyReportInfo_VO()
		{			
		}
		public string m_strChargeState;
		public string m_strOutPatientNO;
		public string m_strPatientInHjalririaNO;
		public string m_strApplicationNO;
		public string m_strPatientName;
		public string m_strSex;
		public string m_strAge;
		public string m_strSampleType;
		public string m_strCollector;
		public string m_strCollectDat;
		public string m_strApplyer;
		public string m_strApplyDat;
		public string m_strApplyDept;
		public string m_strBedNO;
		public string m_strCheckContent;
		public string m_strChargeInfo;
		public string m_strDiagnose;
		/// <summary>
		/// DateTime field, so it reads DateTime.MinValue until set, unlike the string dates beside
		/// it.
		/// </summary>
		public DateTime m_dtPRINTED_DATE;
		/// <summary>
		/// Print count starts at 0.
		/// </summary>
		public int m_intPRINTED_NUM = 0;
		public string m_strBarCode;
		public string m_strBirthday;
		public string m_strRefenceDay;
		public string m_strSampleID;
		public string m_strEmergency;
		public string m_strPatientType;
	}
}
