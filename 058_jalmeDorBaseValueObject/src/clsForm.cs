/*
 * Serializable form record with a numeric ID, a parent ID, and the form's string ID and
 * description.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 窗体VO
	/// </summary>
	[Serializable]
	public class clsForm
	{
		public int m_intID;
		public int m_intParentID;
		public string m_strFormID= "";
		public string m_strFormDesc = "";
	}
}
