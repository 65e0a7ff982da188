/*
 * Medicine order type record; m_intSign starts at 0, which is neither of the 1 and -1 values its
 * comment lists, until it is set.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品医嘱类型
	/// </summary>
	[Serializable]
	public class clsMedStoreOrdType_VO:clsJALMEDOR_BaseVO
	{
		#region 属性域
		public string m_strMedStoreOrdTypeID = null;
		//对应医嘱单首字
		public string m_strBEGINSTR_CHR = null;
		public string m_strMedStoreOrdTypeName = null;
		//正负标志1：正，-1：负
		public int m_intSign = 0;
		//记账标志，0为不记账，1为记账
		public int m_intSTORAGESIGN = 0;
		#endregion
	}
}
