/*
 * Serializable lab item class dictionary record, derived from clsJALMEDOR_BaseVO, with a serial
 * number, class code and class name.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:LAB_ITEM_CLASS_DICT的摘要说明。
	/// </summary>
	[Serializable]
	public class clsLab_Item_Class_Dict_VO:clsJALMEDOR_BaseVO
	{
		#region 数据量
		public int			m_intSERIAL_NO;		// 编码
		public string		m_strCLASS_CODE   ;	// 类别代码
		public string		m_strCLASS_NAME   ;	// 类别名称

		#endregion

		#region 构造函数
		/// <summary>
		/// The empty constructor leaves the strings null and the serial number zero.
		/// </summary>
		public clsLab_Item_Class_Dict_VO()
		{
		}
		#endregion
	}
}
