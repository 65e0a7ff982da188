/*
 * Records a patient, a report doctor, an infection id and diagnosis text, with a DateTime record
 * date and an int status, as public serializable fields.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// NotInfection_VO实体类
	/// </summary>
	[Serializable]
	public class clsNotInfection_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性
		public string m_strPatientID;

		public System.DateTime m_dtmRecordDate;

		public string m_strReportDoctor;

		public int m_intInfectionID;

		public string m_strDiagnoses;

		public int m_intStatus;
	    #endregion
	    
	}
}
