/*
 * Describes one configured operation by library, namespace and method name, plus int type, order
 * and status codes; nothing here loads or runs the named method.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// InfectionConfig_VO实体类
	/// </summary>
	[Serializable]
	public class clsInfectionConfig_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性
		
		public int m_intseqid_int;

		public int m_intinfectiontypeid_int;

		public string m_stroperaname_vchr;

		public string m_strdllname_vchr;

		public string m_strnamespace_vchr;

		public string m_strmethodname_vchr;

		public int m_intoprtype_int;

		public int m_intoprorder_int;

		public int m_intstatus_int;
		#endregion
	}
}
