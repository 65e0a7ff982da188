using System;


namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsWaitDiagList_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsWaitDiagList_VO : clsJALMEDOR_BaseVO
	{
        /// <summary>
        /// 排队ID
        /// </summary>
        public string m_strWaitDiagListID = null;
		/// <summary>
		/// 同一时间： 诊室接待病人的序列号
		/// </summary>
		public int m_intOrder = 1;
        /// <summary>
        /// Dates are strings. Sorting them as text is chronological only if the format sorts that
        /// way.
        /// </summary>
        public string m_strRegisterDate = null;
		/// <summary>
		/// 成功就诊时间 
		/// </summary>
        public string m_strTreatDate = null;
		/// <summary>
		/// 1------呼叫待诊  2------成功就诊  -1---取消就诊
		/// </summary>
		public int m_intPStatus = 1;

        /// <summary>
        /// 挂号信息
        /// </summary>
        public clsPatientRegister_VO m_objPatRegisiter;
        /// <summary>
        /// Starts null, like m_objPatRegisiter. Nothing ties this department to the one in the
        /// registration.
        /// </summary>
        public clsDepartmentVO m_objWaitDiagDept;
        /// <summary>
        /// Starts null until the queue doctor is set.
        /// </summary>
        public clsEmployeeVO m_objWaitDiagEmp;

	}

    /// <summary>
    /// 详细诊疗值对象
    /// </summary>
    [Serializable]
    public class clsTakeDiagRec_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 详细诊疗
        /// </summary>
        public string m_strTakeDiagRecID = null;
        //诊病时间
        public string m_strTakeDiagTime = null;
        /// <summary>
        /// Defaults to empty rather than null, matching m_strPayTypeID in clsTakeDiagrec.
        /// </summary>
        public string m_strPayTypeID = "";

        /// <summary>
        /// 主治医生
        /// </summary>
        public clsEmployeeVO m_objTakeDiagDr;
        /// <summary>
        /// 挂号科室
        /// </summary>
        public clsDepartmentVO m_objTakeDiagDept;
        /// <summary>
        /// 挂号信息
        /// </summary>
        public clsPatientRegister_VO m_objPatRegitster;
    }
}
