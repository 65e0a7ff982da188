using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:GUI_INFO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsGUI_InfoValue : clsJALMEDOR_BaseVO
	{
		#region 列名量

		/// <summary>
		/// One form: its code and display name, both as strings.
		/// </summary>
		public string	m_strForm_ID	;//页面编码
		public string	m_strForm_Desc	;//页面名称

		#endregion
	}
}
