/*
 * Serializable id and name pair of strings, both null until a caller sets them.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsUNIT_VO 单位配置属性
	/// </summary>
	[Serializable]
	public class clsUNIT_VO:clsJALMEDOR_BaseVO
	{
		public string m_strUNITID_CHR;
		public string m_strUNITNAME_CHR;

		public clsUNIT_VO()
		{
		}
	}
}
