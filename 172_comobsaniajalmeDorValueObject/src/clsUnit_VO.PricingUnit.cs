/*
 * Serializable id and name pair whose two strings are explicitly set to null at creation.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	///欠费管理 计价单位VO
	/// </summary>
	[Serializable]
	public class clsUnit_VO:clsJALMEDOR_BaseVO
	{
		public string m_strUnitID = null;
		public string m_strUnitName = null;
		public clsUnit_VO()
		{
		}
	}
}
