using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 医生的计划VO
	/// </summary>
	[Serializable]
	public class clsOPDoctorPlan_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// All references start null.
		/// </summary>
		public clsEmployeeVO m_objOPDoctor;           //医生
		public clsDepartmentVO m_objOPDept;         //科室
		public clsRegisterType_VO m_objRegisterType;//挂号类型
		public clsEmployeeVO m_objRecordEmp;          //记录人

		public string m_strOPDrPlanID = null;    //门诊医生计划ID
		public string m_strPlanDate = null;          //计划日期（天）
		public string m_strEndTime = null;       //结束时间
		public string m_strStartTime = null;       //开始时间

		/// <summary>
		/// The maximum defaults to 0 when it is not set.
		/// </summary>
		public int m_intMaxDiagTimes = 0;      //最大诊疗数
		public string m_strPlanPeriod = null;    //诊疗时段
		/// <summary>
		/// Despite the obj prefix this is a string, starting null.
		/// </summary>
		public string m_objRecordDate = null;   //记录日期
		public string m_strOPAddress = null;    //诊疗地址
		/// <summary>
		/// The count is text and must be parsed before use as a number.
		/// </summary>
		public string m_strOPTIMES = null;      //诊疗次数
	}
}
