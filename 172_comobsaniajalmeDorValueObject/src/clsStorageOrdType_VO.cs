/*
 * Storage order type record with prefix, name, sign, department type and m_intMEDSTORAGE; strings
 * start null and numbers at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 库存医嘱单类型
	/// </summary>
	[Serializable]
	public class clsStorageOrdType_VO:clsJALMEDOR_BaseVO
	{

		#region 属性域
		public string m_strStorageOrdTypeID = null;
		//对应医嘱单首字
		public string m_strBEGINSTR_CHR = null;
		public string m_strStorageOrdTypeName = null;
		//正负标志1：正，-1：负
		public int m_intSign = 0;
		//科室类别
		public int m_intDeptType = 0;
		public int m_intMEDSTORAGE = 0;
		#endregion
	}
}
