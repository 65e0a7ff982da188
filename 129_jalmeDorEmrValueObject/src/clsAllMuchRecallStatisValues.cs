using System;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     病历收回统计对象
	[Serializable]
	public class clsAllMuchRecallStatisValues
	{
		//
		// 摘要:
		//   科室编码
		public string m_strDeptID= string.Empty;

		//
		// 摘要:
		//   科室名称
		public string m_strDeptName= string.Empty;
	
		//
		// 摘要:
		//   记录数
		public string m_strCount= string.Empty;
	}
}
