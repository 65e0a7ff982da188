/*
 * Holds five parallel arrays: alignment, title text, first and end text, and row heights. The
 * constructor sizes all five to the given length, with strings null and heights 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsVolDatawindowToExcel 的摘要说明。
	/// </summary>
	/// 
	[Serializable]
	public class clsVolDatawindowToExcel:clsJALMEDOR_BaseVO
	{
		public string[] m_HorizontalAlignment=null;
		public string[] m_title_text=null;
		public string[] m_firstcommn=null;
		public string[] m_endcommn=null;
		public int[] m_rowheight=null;


		 
		/// <summary>
		/// 改变数组大小
		/// </summary>
		/// <param name="m_arr">数组大小</param>
		public clsVolDatawindowToExcel(int m_arr)
		{
			// A negative length throws OverflowException; zero gives empty arrays.
			m_HorizontalAlignment = new String[m_arr];
			m_title_text = new String[m_arr];
			m_firstcommn = new String[m_arr];
			m_endcommn = new String[m_arr];
			m_rowheight = new int[m_arr];

		}
	}
}
