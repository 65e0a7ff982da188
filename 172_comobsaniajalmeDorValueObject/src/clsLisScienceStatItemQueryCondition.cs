/*
 * Serializable filter for statistics on one check item: lower and upper condition and result
 * strings, plus a relation string.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsLisScienceStatItemQueryCondition 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsLisScienceStatItemQueryCondition:clsJALMEDOR_BaseVO
	{
		public string m_strCheckItemID;

		public string m_strLowCondition;
		public string m_strLowResult;
		public string m_strUpCondition;
		public string m_strUpResult;
		public string m_strResultRelation;
	}
}
