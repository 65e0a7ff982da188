/*
 * Dictionary row with an item code, name, input code, class, sequence number and remark. The
 * strings start null and m_intSeqID starts at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsClinic_Item_dict 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsClinic_Item_dict_VO : clsJALMEDOR_BaseVO
	{
		public String m_strITEM_CODE;
		public String m_strITEM_NAME;
		public String m_strINPUT_CODE;
		public String m_strITEM_CLASS;   
		public int m_intSeqID;    
		public String m_strRemark;   
		public clsClinic_Item_dict_VO()
		{
			
		}
	}
}
