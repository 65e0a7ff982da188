/*
 * Record of a blood type: five public string fields on top of clsJALMEDOR_BaseVO, each null until
 * it is set.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsBloodType_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsBloodType_VO:clsJALMEDOR_BaseVO
	{
		public string m_strTYPEID;			
		public string m_strTYPENAME;		
		public string m_strUNITNAME;		
		public string m_strASSISTCODE;		
		public string m_strPYCODE;	
		public clsBloodType_VO()
		{
			
		}
	}
}
