using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:TEMPLATES 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTempate_SetValue : clsJALMEDOR_BaseVO
	{
		#region 列名量

		/// <summary>
		/// Start and end dates stay plain strings; no format is checked here.
		/// </summary>
		public string	m_strSet_ID		;	//集合编码
		public string	m_strStart_Date	;	//开始时间
		public string	m_strEnd_Date	;	//结束时间

		#endregion
	}
}
