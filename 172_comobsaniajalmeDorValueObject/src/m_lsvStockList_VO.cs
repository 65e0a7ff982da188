/*
 * Serializable record of four strings, including a date held as text. The empty constructor leaves
 * all four null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// m_lsvStockList_VO 得到申请单数据库字段 封装对象
	/// </summary>
	[Serializable]
	public class m_lsvStockList_VO:clsJALMEDOR_BaseVO 
	{ 
		public string m_strListID_CHR;
		public string m_strListname_VCHR;		
		public string m_strListAPPLDEPT_CHR;			
		public string m_strListDATE_DA;

		public m_lsvStockList_VO()
		{
		}
	}
}
