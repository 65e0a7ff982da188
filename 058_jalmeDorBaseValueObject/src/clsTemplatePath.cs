/*
 * Serializable template path entry with ID, parent ID, order, visibility level, and its name plus
 * full path.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 模板路径VO
	/// </summary>
	[Serializable]
	public class clsTemplatePath
	{
		public int m_intPathID;
		public int m_intParentID;
		public int m_intOrderNo;
		public int m_intVisiblityLevel;
		public string m_strPathName="";
		public string m_strFullPath="";
	}
}
