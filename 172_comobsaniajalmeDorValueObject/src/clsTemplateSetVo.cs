using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsTemplateSetVo 
	/// 模板套对应的VO类
	/// Created  In 2004-2-16
	/// </summary>
	[Serializable]
	public class clsTemplateSetVo 
	{
		/// <summary>
		/// This class does not derive from clsJALMEDOR_BaseVO.
		/// </summary>
		public clsTemplateSetVo()
		{
			
		}

		public string m_strSet_ID = string.Empty;				//模板套ID
		/// <summary>
		/// DateTime.MinValue stands for an unset start or end date.
		/// </summary>
		public DateTime m_dtmStart_Date = DateTime.MinValue;				//开始日期
		public DateTime m_dtmEnd_Date = DateTime.MinValue;				//结束日期
		public string m_strSet_Name = string.Empty;				//模板套名称
		public string m_strVisiblity_Level = string.Empty;		//模板的共享等级
		public string m_strEmployee_ID = string.Empty;			//模板的所属医生
		public string m_strKeyword = string.Empty;				//模板套快捷键搜索词
		/// <summary>
		/// The keyword type defaults to "1" rather than empty.
		/// </summary>
		public string m_strKeyword_Type ="1";		//模板套快捷键搜索词类型"常规检查" 1
		public string m_strKeyword_PY = string.Empty;			//模板套快捷键搜索词拼音码
		/// <summary>
		/// The display order is text, so "10" sorts before "2" unless it is parsed.
		/// </summary>
		public string m_strOrder_No = string.Empty;				//同一医生模板的显示顺序

		public string m_strForm_ID = string.Empty;		//窗体的ID
	}
}
