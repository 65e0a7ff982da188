/*
 * Serializable lab check method with sequence, name and two lookup codes.
 */
namespace com.obsania.jalmeDor.ValueObject 
{
	using System;	
	
	/// <summary>
	/// [中文简述]: LIS检验方法
	/// </summary>


	[Serializable]
	public class clsLisCheckMethodVO : clsJALMEDOR_BaseVO
	{
		public int m_intSeq ;
		public string m_strName ;
		public string m_strPycode ;
		public string m_strWbcode ;
		
		public override string ToString()
		{
			// Returns an empty string instead of null when no name is set.
			return (m_strName == null ? "" : m_strName) ;
		}
	}
}
