/*
 * Describes an enterprise unit by ID and name, with an in-use flag that starts at 0.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
	public class clsHISAcctUnit_Vo:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
		#region 属性区域

		/// <summary>单位ID</summary>
		public string m_strEnterpriseID = string.Empty;
		/// <summary>单位名称</summary>
		public string m_strEnterpriseName = string.Empty;
		/// <summary>是否可用</summary>
		public int m_intInUse  = 0;
		#endregion
    }
}
