/*
 * Duty roster entry for a department, with weekday, work time and an object department; strings
 * start empty rather than null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedDeptDuty_VO  药库科室值班表。
	/// </summary>
	[Serializable]
	public class clsMedDeptDuty_VO:clsJALMEDOR_BaseVO
	{
		#region
		/// <summary>
		/// The sequence is an int and starts at 0.
		/// </summary>
		public  int m_strSeq = 0;
        public int m_intTypeID = 0;
		public string m_strDeptID ="";
		public  string  m_strDeptName ="";
		public  int  m_intWeekDay = 0;
		public  string m_strWorkTime = "";
		public  string  m_strRemark ="";
		public  string   m_strObjectDeptID ="";
		public string m_strObjectDeptName = "";
		#endregion
	}
}
