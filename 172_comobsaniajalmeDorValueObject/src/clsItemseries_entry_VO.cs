/*
 * Holds three string codes for one item-series entry; all stay null until set, because the empty
 * constructor does nothing.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsItemseries_entry_VO 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsItemseries_entry_VO : clsJALMEDOR_BaseVO
	{
		public string m_strClasscode_chr;
		public string m_strSercode_chr;
		public string m_strunitcode_chr;
		public clsItemseries_entry_VO()
		{
		}
	}
}
