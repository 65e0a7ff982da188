using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:JALMEDOR_TARGET_SETMEAL 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplateSet_Gui_TargetValue : clsJALMEDOR_BaseVO
	{
		#region 变量

		/// <summary>
		/// Widest join: set, template, form and control codes with their names and the stop date.
		/// </summary>
		public string m_strSet_ID;	//集合编码

		public string m_strControl_ID;	//控件ID

		public string m_strForm_ID;	//页面Id

		public string m_strTemplate_ID;//模板编码

		public string m_strForm_Desc;	//页面名称

		public string m_strControl_Desc;	//控件描述

		public string m_strTemplate_Name; //template_name

		public string m_strActivity_Date; //activity_date

		#endregion
	}
}
