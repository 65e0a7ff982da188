/*
 * Serializable row for sample receiving: patient identity, department, bed, doctor, charge state,
 * barcode, sample details, emergency and special flags, and who received it and when.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 样本接收 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsSampleReceive_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 样本接收实体类

		/// </summary>
		public clsSampleReceive_VO()
		{
		}


		public string m_strApplicationID;
		public string m_strPatientName;
		public string m_strPatientSex;
		public string m_strAge;
		public string m_strPatientID;
		public string m_strPatientCardID;
		public string m_strInpatientID;
		public string m_strPatientSubID;
		public string m_strDeptID;
		public string m_strBedID;
		public string m_strDocID;
		/// <summary>
		/// Charge state is an int, while the emergency and special flags are strings.
		/// </summary>
		public int m_intChargeState;
		public string m_strBarCode;
		public string m_strSampleID;
		public string m_strSampleType;
		public string m_strPatientType;
		public string m_strPatientTypeDec;
		public string m_strCheckContent;
		public string m_strIsEmergency;
		public string m_strIsSpecial;
		// 接收状态  是否已接收
		public string m_strReceiveEmpID;
		public string m_strReceiveEmpDec;
		/// <summary>
		/// Receive date is a string, so callers format and parse it.
		/// </summary>
		public string m_strReceiveDat;
		/// <summary>
		/// Status and display order are ints defaulting to 0.
		/// </summary>
		public int m_intStatus;

		public int m_intDisporder;
	}
}
