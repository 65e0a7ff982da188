using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDict_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsDict_VO:clsJALMEDOR_BaseVO
	{
		#region member
       
		///<summary>
		///字典类型
		///</summary>
		public string m_strDictKind=null;
		///<summary>
		///字典ID
		///</summary>
		public string m_strDictID=null;
		///<summary>
		///简码
		///</summary>
		public string m_strJxCode=null;
		///<summary>
		///五笔简码
		///</summary>
		public string m_strWbCode=null;
		///<summary>
		///拼音简码
		///</summary>
		public string m_strPyCode=null;
		///<summary>
		///字典名称
		///</summary>
		public string m_strDictName=null;		
		///<summary>
		///01-022人群类型
		///</summary>
		public string m_strDICTSEQID_CHR=null;
		#endregion

		/// <summary>
		/// All fields start null rather than empty, so calling a string method on an unset field
		/// throws NullReferenceException.
		/// </summary>
		public clsDict_VO()
		{
		}
	}
}
