/*
 * Product type record with an ID, a name and a storage reference that starts null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品类型
	/// </summary>
	[Serializable]
	public class clsProductType_VO : clsJALMEDOR_BaseVO
	{
		#region 属性域
		public clsStorage_VO m_objStorage;
		public string m_strProductTypeID = null;
		public string m_strProductTypeName = null;
		#endregion 
	}
}
