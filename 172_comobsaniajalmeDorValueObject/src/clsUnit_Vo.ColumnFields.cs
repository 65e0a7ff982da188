/*
 * Holds a unit id and name, both null until set.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsUnit_vo 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsUnit_Vo : clsJALMEDOR_BaseVO
	{

		public string m_strUNITID_CHR;
		public string m_strUNITNAME_CHR;
	}
}
