/*
 * Serializable registration record that links an ID, a date, a status and fee amounts to nested
 * value objects. These cover the card, department, doctors, patient, pay type and register type.
 * Several loose string fields sit alongside them. It only holds data, and callers set and read the
 * public fields directly.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsPatientRegister_VO 的摘要说明。
    /// </summary>
    [Serializable]
	public class clsPatientRegister_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 挂号ID
		/// </summary>
        public string m_strRegisterID = null;

        public string m_strRegisterDate = null;

		/// <summary>
		/// 0:已退号;1:已挂号;2:已就诊;3:候诊 
		/// </summary>
		public int m_intPStatus = 1;

		/// <summary>
		/// The registration and diagnosis fees are decimal and start at 0.
		/// </summary>
		public decimal m_decRegisterPay = 0;

		public decimal m_decDiagPay = 0;

        /// <summary>
        /// 记录时间
        /// </summary>
        public string m_strRecordDate = null;


        /// <summary>
        /// Nested references start null, so readers must check them before use.
        /// </summary>
        public clsPatientCard_VO m_objPatientCard;
        public clsDepartmentVO m_objDiagDept;
        public clsEmployeeVO m_objDiagDoctor;
        public clsPatientVO m_clsPatientVO;
        public clsOPDoctorPlan_VO m_clsOPDoctorPlanVO;
        public clsEmployeeVO m_objRegisterEmp;
        public clsPatientType_VO m_strPayType;
        public clsRegisterType_VO m_strRegisterType;
        public clsEmployeeVO m_objReturnEmp;
        public clsPatientDetail_VO m_clsPatientDetail;
        public clsRegisterChargeType_VO m_clsRegisterChargeType;
		public string m_strPatient;
        public string strOptimes;
		public string strINVNO_CHR;
		public string strbespeakDate;
		public string strbespeak;
        /// <summary>
        /// 标志
        /// </summary>
        public string m_intFlag = "1";
        /// <summary>
        /// m_strRegisterNo defaults to the string "1", like the string default of m_intFlag above.
        /// </summary>
        public string m_strRegisterNo = "1";
        public string m_objReturnDate = null;
        public string m_strPiod = null;
        /// <summary>
        /// ExpertDeptID starts as an empty string, while most other string fields here start null.
        /// </summary>
        public string ExpertDeptID = "";





	}
}
