/*
 * Holds a service level's ID and name with a user code, all null until set.
 */
using System;


namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 服务等级VO
	/// </summary>
	[Serializable]
	public class clsServLevel_VO:clsJALMEDOR_BaseVO
	{
		public string m_strUserCode = null;
		public string m_strLevelName = null;
		public string m_strLevelId = null;
		public clsServLevel_VO()
		{
		}
	}
}
