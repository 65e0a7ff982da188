using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsClinic_Item_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsClinic_Item_VO :clsJALMEDOR_BaseVO
	{
		#region 数据成员
		/// <summary>
		/// Only the serial number is numeric; the codes stay strings.
		/// </summary>
		public int		m_intSERIAL_NO;	 	// 编码
		public string	m_strCLASS_CODE	;	// 类别代码
		public string	m_strCLASS_NAME	;	// 类别名称
		public string	m_strINPUT_CODE	;	// 输入代码
        #endregion
	}
}
