/*
 * Maps a long infection id to an alias, a name, an alias type and an ICD code, all held as public
 * fields with no behaviour.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// InfectionAlias_VO实体类
	/// </summary>
	[Serializable]
	public class clsInfectionAlias_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性

		public long m_lngInfectionID;

		public string m_strInfectionAlias;

		public string m_strInfectionName;

		public string m_strAliasType;

		public string m_strIcdCode;
		#endregion
	}
}
