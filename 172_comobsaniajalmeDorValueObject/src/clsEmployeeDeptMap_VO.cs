/*
 * Links an employee ID to a department ID, with the begin and end dates kept as strings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsEmployeeDeptMap_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsEmployeeDeptMap_VO : clsJALMEDOR_BaseVO
	{
		public string empid_chr;
		public string deptid_chr;
		public string begin_dat;
		public string end_dat;
		public string operatorid_chr;
		public string empkind_chr;
	}
}
