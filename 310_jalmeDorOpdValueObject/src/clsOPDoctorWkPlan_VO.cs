using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// 医生的周计划VO
	/// </summary>
	[Serializable]
	public class clsOPDoctorWkPlan_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// All references start null.
		/// </summary>
		public clsEmployeeVO m_objOPDoctor;           //医生
		public clsDepartmentVO m_objOPDept;         //科室
		public clsRegisterType_VO m_objRegisterType;//挂号类型
		public clsEmployeeVO m_objRecordEmp;          //记录人

		public string m_strOPDrWkPlanID = null;    //门诊医生周计划ID
		public string m_strPlanWeek = null;          //计划周期(周)
		public string m_strStartTime = null;       //开始时间
		public string m_strEndTime = null;       //结束时间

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
	}
}
