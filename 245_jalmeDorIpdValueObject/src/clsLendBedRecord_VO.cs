/*
 * Records a patient from a source department who is placed in a bed lent by another department,
 * with admission, start and end dates. Every field is a string that defaults to empty.
 */
using System; 
namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsLendBedRecord_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsLendBedRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strIndex = string.Empty;
		public string m_strRegisterID = string.Empty;                                   // 住院病人编码
		public string m_strInHosDate = string.Empty;                                     //入院日期
		/// <summary>
		/// Start, end and admission dates are plain strings, so nothing here ensures that either
		/// one parses or that the end falls after the start.
		/// </summary>
		public string m_strStartDate = string.Empty;                                    // 开始日期
		public string m_strEndDate = string.Empty;                                      // 结束日期
		public string m_strSrcDeptID = string.Empty;                                    // 病人原科室编码
        public string m_strSrcDeptName = string.Empty;                                  // 病人原科室名称
        public string m_strInPatientID = string.Empty;
        public string m_strName = string.Empty;
		public string m_strLendDeptID = string.Empty;                                   // 借床科室编码
        public string m_strLendDeptName = string.Empty;                                 // 借床科室名称
        public string m_strSex = string.Empty;//性别

	}
}
