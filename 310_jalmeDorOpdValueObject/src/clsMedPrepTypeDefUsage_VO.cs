/*
 * Links a medicine preparation type ID to its default usage ID.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
	public class clsMedPrepTypeDefUsage_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
		#region 属性区域

		/// <summary>
		/// Untyped integer flag that starts at 0; nothing here gives its values a meaning.
		/// </summary>
		public int m_intFlag = 0;
		/// <summary>药品配置类型ID</summary>
		public string m_strMedPrepTypeID = string.Empty;
		/// <summary>默认用法ID</summary>
		public string m_strUsageID = string.Empty;

		#endregion
     
    }
}
