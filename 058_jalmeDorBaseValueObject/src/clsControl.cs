/*
 * Serializable record tying a control ID and description to a form ID, with an order number.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 控件VO
	/// </summary>
	[Serializable]
	public class clsControl
	{
		public int m_intOrderNo;
		public string m_strFormID="";
		public string m_strControlID="";
		public string m_strControlDesc="";
	}

}
