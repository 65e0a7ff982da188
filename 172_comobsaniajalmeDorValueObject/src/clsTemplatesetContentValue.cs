using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:JALMEDOR_TARGET_SETMEAL 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplatesetContentValue : clsJALMEDOR_BaseVO
	{
		#region 变量

		/// <summary>
		/// Holds the text twice, plain and as XML, for one control.
		/// </summary>
		public string m_strControl_ID;//控件ID

		public string m_strTemplate_Name;//模板名称

		public string m_strContent;//内容

		public string m_strContentXml;//内容XML格式

		#endregion
	}
}
