/*
 * Holds one application record as flat public fields, marked serializable so the record and the
 * two nested objects it creates are serialized together. Every string field starts as an empty
 * string rather than null, and each date starts at the moment of construction, so a new record can
 * be read without null checks.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject {
	[Serializable]
	public class clsApplyRecord
 {
		public string m_strApplyID  = "";
		public string m_strApplyTitle  = "";
		public string m_strDeposit  = "";
		public string m_strBalance  = "";
		/// <summary>
		/// Each DateTime initializer reads DateTime.Now on its own, so the four dates on one new
		/// record can differ by a few ticks and should not be expected to compare equal.
		/// </summary>
		public System.DateTime m_datApplyDate = System.DateTime.Now;
		public string m_strCheckNO  = "";
		public string m_strClinicNO  = "";
		public string m_strBIHNO  = "";
		public string m_strName  = "";
		public System.DateTime m_datBirthDate = System.DateTime.Now;
		public System.DateTime m_datCalAgeDate = System.DateTime.Now;
		public string m_strSex  = "";
		public string m_strAge  = "";
		public string m_strDepartment  = "";
		public string m_strArea  = "";
		public string m_strBedNO  = "";
		public string m_strTel  = "";
		public string m_strAddress  = "";
	 
		public string m_strSummary  = "";
		public string m_strDiagnose  = "";
	 
		public string m_strDiagnosePart  = "";
		public string m_strDiagnoseAim  = "";
	 
		public System.DateTime m_datFinishDate = System.DateTime.Now;
		public string m_strChargeDetail  = "";
		public string m_strExtraNO  = "";
		public string m_strCardNO  = "";
		public int m_intDeleted  = 0;
	 
		public string m_strTypeID  = "";
		public int m_intSubmitted  = 0;
		public int m_intChargeStatus  = 0;
		public string m_strDeptID  = "";
		public string m_strAreaID  = "";
		public string m_strDoctorID  = "";
		public string m_strDoctorName  = "";
		public string m_strDoctorNO  = "";
		/// <summary>
		/// Both nested objects are created here, so m_objChargeItem and m_objAttachRelation are
		/// non-null on a new record.
		/// </summary>
		public clsTestApplyItme_VO m_objChargeItem  = new clsTestApplyItme_VO();
		public clsAttachRelation m_objAttachRelation = new clsAttachRelation();
		public string m_strSTATUS_INT = "0";
		public string m_strUrgent = string.Empty;
		public string m_strStatus_int1 = "0";
        /// <summary>
        /// 正式版添加申请单是否为双盲实验标识
        /// </summary>
        public int m_intDoubleBlind = 0;
	}
}
