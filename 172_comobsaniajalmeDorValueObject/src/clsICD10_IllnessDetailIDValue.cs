/*
 * Serializable ICD-10 illness detail record, derived from clsJALMEDOR_BaseVO, holding IDs, name,
 * code variants, status, deactivation date and operator, all as strings.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:ILLNESS_DETAIL_ID 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsICD10_IllnessDetailIDValue : clsJALMEDOR_BaseVO
	{
		#region 列名量
		public  string m_strIllnessDetailID;
		public  string m_strIllnessSubID;
		public  string m_strIllnessDetailName;
		public  string m_strPYCode;
		public  string m_strStatCode;
		public  string m_strLesserCode;
		public  string m_strStatus;
		public  string m_strDeActivedDate;
		public  string m_strOperaterID;
		#endregion
	}
}
