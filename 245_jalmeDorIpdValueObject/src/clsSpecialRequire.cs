/*
 * Plain record of an ID, a name and a search code, all empty by default.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// SpecialRequire 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsSpecialRequire
	{
		public	string	m_strID="";
		public	string	m_strName="";
		public	string	m_strSearchCode="";
	}
}
