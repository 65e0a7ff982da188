/*
 * Stock document type record; strings start empty and m_intFlag starts at 0, which is outside the
 * 1 to 4 values its comment lists, until it is set.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 出入库单据类型
	/// </summary>
	[Serializable]
	public class clsImpExpType_VO:clsJALMEDOR_BaseVO
	{
		#region 属性域
		public string m_strTypecode = string.Empty;
		public string m_strTypeName = string.Empty;
		//单据类型1：入库，2：出库，3：入库申请单，4：出库申请单
		public int m_intFlag = 0;
		public int m_intStorgeflag = 0;
		public int m_intStatus = 0;
		#endregion
	}
}
