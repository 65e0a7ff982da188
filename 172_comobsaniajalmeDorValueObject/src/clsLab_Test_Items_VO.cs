/*
 * Holds a test number, an item number and the item's name, code and class.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsLab_Test_Items_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsLab_Test_Items_VO :clsJALMEDOR_BaseVO
	{
		public String m_strTEST_NO;
		public int m_intITEM_NO;
		public String m_strITEM_NAME;
		public String m_strITEM_CODE;
		public String m_strITEM_CLASS;
		public clsLab_Test_Items_VO()
		{
			
		}
	}
}
