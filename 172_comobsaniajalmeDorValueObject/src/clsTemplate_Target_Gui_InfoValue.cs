using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:JALMEDOR_TARGET_SETMEAL 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplate_Target_Gui_InfoValue : clsJALMEDOR_BaseVO
	{
		#region 变量

		/// <summary>
		/// Target record joined with the form and control names for display.
		/// </summary>
		public string m_strControl_ID;	//控件ID

		public string m_strForm_ID;		//页面Id

		public string m_strTemplate_ID;	//模板编码

		public string m_strForm_Desc;	//页面名称

		public string m_strControl_Desc;	//控件描述

		#endregion
	}
}
