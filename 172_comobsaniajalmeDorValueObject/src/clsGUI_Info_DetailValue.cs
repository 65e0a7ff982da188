using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:GUI_INFO_DETAIL 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsGUI_Info_DetailValue : clsJALMEDOR_BaseVO
	{
		#region 列名量

		/// <summary>
		/// One control on a form, found by form and control code.
		/// </summary>
		public string	m_strControl_ID		;	//控件ID
		public string	m_strForm_ID		;	//页面编码
		public string	m_strControl_Desc	;	//控件描述

		#endregion
	}
}
