using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsTemplateItem 模板项目的VO对象类
	/// Created  In 2004-2-16
	/// </summary>
	[Serializable]
	public class clsTemplateItem
	{
		public clsTemplateItem()
		{}

		public string m_strTemplateID = string.Empty;			//模板ID
		public string m_strContent = string.Empty;				//模板内容
		/// <summary>
		/// The default is a minimal XML document, so an empty item still parses.
		/// </summary>
		public string m_strContentXml = "<r><D /><S /></r>";		//模板内容格式xml
		public string m_strControlID = string.Empty;			//控件ID
		public string m_strTemplateSet_ID = string.Empty;		//模板套ID
		public string m_strForm_ID = string.Empty;				//窗体ID
		/// <summary>
		/// The order is text, so "10" sorts before "2" unless it is parsed.
		/// </summary>
		public string m_strOrder_No = string.Empty;				//模板在同一套中的顺序
	}
}
