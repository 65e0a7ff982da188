/*
 * Names a medicine store by its ID and name.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_MedStore: clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Returns the name, so list controls and string formatting show it; this gives null if a
		/// caller set the name to null.
		/// </summary>
		public override string ToString(){
		 return m_strMEDSTORENAME_VCHR;
		}
		public string m_strMEDSTOREID_CHR = string.Empty;
		public string m_strMEDSTORENAME_VCHR = string.Empty;
		public clsMS_MedStore()
		{ }

	}
}
