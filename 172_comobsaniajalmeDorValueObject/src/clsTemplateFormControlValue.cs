/*
 * Serializable record, derived from clsJALMEDOR_BaseVO, that ties a template, by ID and name, to
 * one form and control.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:JALMEDOR_TARGET_SETMEAL 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTemplateFormControlValue : clsJALMEDOR_BaseVO
	{
		#region 变量

		public string m_strTemplate_ID;//模板编码

		public string m_strControl_ID;

		public string m_strForm_ID;

		public string m_strTemplate_Name;

		#endregion
	}
}
