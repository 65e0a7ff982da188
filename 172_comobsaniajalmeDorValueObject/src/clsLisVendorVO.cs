/*
 * Serializable lab vendor with sequence, name, ID and two lookup codes.
 */
namespace com.obsania.jalmeDor.ValueObject 
{
	using System;	
	
	/// <summary>
	/// [中文简述]: LIS供应商
	/// </summary>


	[Serializable]
	public class clsLisVendorVO : clsJALMEDOR_BaseVO
	{

		public int m_intSeq ;
		public string m_strVendor ;
		public string m_strId ;
		public string m_strPycode ;
		public string m_strWbcode ;
		
		public override string ToString()
		{
			// A null vendor name shows as an empty string.
			return (m_strVendor == null ? "" : m_strVendor) ;
		}
	}
}
