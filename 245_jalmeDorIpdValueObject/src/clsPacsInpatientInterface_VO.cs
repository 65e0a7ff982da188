/*
 * Serializable flat row for one imaging request. It holds patient identity, age, birthday,
 * contact, doctor, department, body part, diagnosis, symptom, request notes, charge date and order
 * fields. Strings default to empty.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsPacsInpatientInterface_VO : clsJALMEDOR_BaseVO
	{
		public int m_intIndex;

		/// <summary>
		/// Decimal quantity. m_intCharge, m_intState and m_intPatientType start at zero.
		/// </summary>
		public decimal m_dclQuantity;

		public int m_intCharge;

		public int m_intState;

		public int m_intPatientType;

		public string m_strTypeID = string.Empty;

		public string m_strTypeName = string.Empty;

		public string m_strUApplyID = string.Empty;

		public string m_strPatientID = string.Empty;

		public string m_strPatName = string.Empty;

		public string m_strPatSex = string.Empty;

		public string m_strPatAge = string.Empty;

		/// <summary>
		/// DateTime.Now is evaluated at construction, so this field and m_dtmChargeDate start at
		/// the creation time.
		/// </summary>
		public DateTime m_dtmBirthday = DateTime.Now;

		public string m_strAgeUnit = string.Empty;

		public string m_strDoctor = string.Empty;

		public string m_strDeptName = string.Empty;

		public string m_strPartName = string.Empty;

		public string m_strPartID = string.Empty;

		public string m_strDiagnose = string.Empty;

		public string m_strSymptom = string.Empty;

		public string m_strRequestMemo = string.Empty;

		/// <summary>
		/// m_strPatientID, m_strInPatientID, m_strPatientCardID and m_strCardID are filled
		/// separately. Nothing here relates them.
		/// </summary>
		public string m_strInPatientID = string.Empty;

		public string m_strBedCode = string.Empty;

		public string m_strTelPhone = string.Empty;

		public string m_strOtherContract = string.Empty;

		public string m_strPatientCardID = string.Empty;

		public string m_strCardID = string.Empty;

		public string m_strJob = string.Empty;

		public DateTime m_dtmChargeDate = DateTime.Now;

		public string m_strCheckApply = string.Empty;

		public string m_strRegister = string.Empty;

		public string m_strOrderExecDeptID = string.Empty;

		public string m_strOrderName = string.Empty;

		public string m_strOldCheckResult_vchr = string.Empty;

		public string m_strPHYSEXAM_VCHR = string.Empty;

		public string m_strOrderid_chr = string.Empty;
	}
}
