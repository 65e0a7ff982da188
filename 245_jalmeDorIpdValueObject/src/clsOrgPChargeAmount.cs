/*
 * Serializable snapshot of one charge entry. It holds recipe number, old and new amounts, pack
 * quantity, execution time, flags and unit price, total and dosage. It also carries the order,
 * execution, department, patient, register, category, doctor, medicine, frequency and series
 * identifiers. Strings start empty and numbers start at zero.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsOrgPChargeAmount : clsJALMEDOR_BaseVO
	{
		public int m_intRecipeno;

		public decimal m_dclAmount;

		/// <summary>
		/// Stored beside m_dclAmount. No code here derives one from the other.
		/// </summary>
		public decimal m_dclNewAmount;

		public int m_intPutFlag;

		public int m_intIPChargeFlag;

		public decimal m_dclPACKQTY;

		/// <summary>
		/// Kept as a decimal, while m_strExecTime holds a separate string. Nothing keeps the two in
		/// step.
		/// </summary>
		public decimal m_dclExecTime;

		public int m_intMainFlag;

		public int m_intPStatus;

		/// <summary>
		/// The only bool field, and it starts false.
		/// </summary>
		public bool blnDeptChange;

		public decimal m_dclPrecent;

		/// <summary>
		/// The three m_dml fields are decimals. m_dmlTotalmoney is not computed from unit price and
		/// dosage here.
		/// </summary>
		public decimal m_dmlUnitPrice;

		public decimal m_dmlTotalmoney;

		public decimal m_dmlDosage;

		public string m_strPChargeID = string.Empty;

		public string m_strItemID = string.Empty;

		public string m_strPutMedDetial = string.Empty;

		public string m_strOrderID = string.Empty;

		public string m_strExecTime = string.Empty;

		public string m_strOrderExecID = string.Empty;

		public string m_strDeptID = string.Empty;

		public string m_strPatientId = string.Empty;

		public string m_strRegisterId = string.Empty;

		public string m_strCalccateId = string.Empty;

		public string m_strInvcateId = string.Empty;

		public string m_strItemName = string.Empty;

		public string m_strUnit = string.Empty;

		public string m_strCreatorId = string.Empty;

		public string m_strCreateArea = string.Empty;

		public string m_strCurarAaid = string.Empty;

		public string m_strCurBedId = string.Empty;

		public string m_strSpec = string.Empty;

		public string m_strDoctorId = string.Empty;

		public string m_strDoctorName = string.Empty;

		public string m_strChargeDoctorId = string.Empty;

		public string m_strChargeDoctorName = string.Empty;

		public string m_strChargeDoctorGroupId = string.Empty;

		public string m_strMedinceId = string.Empty;

		public string m_strFreqid = string.Empty;

		public string m_strDosetypeid = string.Empty;

		public string m_strDosageunit = string.Empty;

		public string m_strSeriesid = string.Empty;
	}
}
