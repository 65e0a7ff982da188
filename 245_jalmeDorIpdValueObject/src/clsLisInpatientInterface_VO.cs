/*
 * Serializable flat row of patient, department, bed, item, doctor, diagnosis, sample and order
 * data, one per laboratory item. Strings default to empty.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsLisInpatientInterface_VO : clsJALMEDOR_BaseVO
	{
		public int m_intIndex;

		public decimal m_dclPat_ItemPrice;

		public int m_intPat_ItemNum;

		/// <summary>
		/// Holds an int despite the str prefix. m_strPat_Sample_Num is likewise a decimal.
		/// </summary>
		public int m_strPat_SF_Flag;

		public int m_intPat_Print_Flag;

		public int m_intPat_FC_Flag;

		public decimal m_strPat_Sample_Num;

		/// <summary>
		/// DateTime.Now is read when each instance is built, so this field and
		/// m_dtmPat_Exec_DateTime start at the creation time, not a blank date.
		/// </summary>
		public DateTime m_dtmPat_Birthday = DateTime.Now;

		public string m_strPat_Name = string.Empty;

		public string m_strPat_Sex = string.Empty;

		public string m_strPat_DeptName = string.Empty;

		public string m_strPat_DeptCode = string.Empty;

		public string m_strPat_BedCode = string.Empty;

		public string m_strPat_ZYH = string.Empty;

		public string m_strPat_CardNo = string.Empty;

		/// <summary>
		/// Starts at 1, not 0.
		/// </summary>
		public int m_intPat_Times = 1;

		public string m_strPat_ItemCode = string.Empty;

		public string m_strPat_ItemName = string.Empty;

		public string m_strPat_YZH = string.Empty;

		public DateTime m_dtmPat_Exec_DateTime = DateTime.Now;

		public string m_strPat_Doctor = string.Empty;

		public string m_strPat_Doctor_Code = string.Empty;

		public string m_strPat_Diag = string.Empty;

		/// <summary>
		/// Defaults to the fixed text "HIS-ZY". A caller that never sets it sends that value.
		/// </summary>
		public string m_strPat_Type = "HIS-ZY";

		public string m_strPat_Sample = string.Empty;

		public string m_strPat_RCPT_NO = string.Empty;

		public string m_strPat_RegisterID_Chr = string.Empty;

		public string m_strPat_NurseUint_vchr = string.Empty;

		public string m_strPatAge = string.Empty;

		public string m_strPat_Add = string.Empty;

		public string m_strPat_Phone = string.Empty;

		/// <summary>
		/// m_strKey, m_strOrderID and m_strPat_YZH are separate strings. Nothing here keeps them
		/// consistent.
		/// </summary>
		public string m_strKey = string.Empty;

		public string m_strOrderID = string.Empty;

		public string m_strBarcodeType = "";

		public string m_strPat_PatientID = string.Empty;

		public string m_strOrderName = string.Empty;

		public string m_strPAT_Explanation = string.Empty;
	}
}
