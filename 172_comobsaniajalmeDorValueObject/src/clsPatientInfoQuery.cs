/*
 * Search criteria for patient records: text fields for numbers, name, sex, check part, image type,
 * disease, departments and doctors, plus a check date range. The constructor sets every string
 * field to null and bDateTimeIsAvalable to false. The two DateTime fields keep their default,
 * DateTime.MinValue.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPatientInfoQuery 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPatientInfoQuery : clsJALMEDOR_BaseVO
	{
		
		public string m_strDiagnoreNO;
		public string m_strPatientName;
		public string m_strPatientSex;
		public string m_strInHjalririaNo;
		public string m_strImageNO;
		public string m_strCheckPartName;
		public string m_strCheckPartNO;
		public string m_strImageTypeName;
		public string m_strImageTypeNO;
		public string m_strDiseaseType;
		public string m_strSDDepartmentName;
		public string m_strSDDoctorName;
		public string m_strReportDoctorName;
		public string m_strReportDoctorNO;
		public DateTime m_dtCheckDateBeg;
		public DateTime m_dtCheckDateEnd;

		private int m_intSexIndex=-1;

		/// <summary>
		/// DateTime fields cannot be null, so this flag is the record's only way to show whether
		/// m_dtCheckDateBeg and m_dtCheckDateEnd were filled in.
		/// </summary>
		public bool bDateTimeIsAvalable;

		public clsPatientInfoQuery()
		{	m_strDiagnoreNO=null;
			m_strPatientName=null;
			m_strPatientSex=null;
			m_strInHjalririaNo=null;
			m_strImageNO=null;
			m_strCheckPartName=null;
			m_strCheckPartNO=null;
			m_strImageTypeName=null;
			m_strImageTypeNO=null;
			m_strDiseaseType	=null;
			m_strSDDepartmentName=null;
			m_strSDDoctorName=null;
			m_strReportDoctorName=null;
			m_strReportDoctorNO=null;
			bDateTimeIsAvalable=false;
		}
	}
}
