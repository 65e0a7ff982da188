/*
 * Serializable id and name pair of strings, both left null by the empty constructor.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialType_VO 耗材类别
	/// </summary>
	[Serializable]
	public class clsMaterialType_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATERIALTYPEID_CHR;			//耗材类型ID
		public string m_strMATERIALTYPENAME_VCHR;		//耗材类型名称
 
		public clsMaterialType_VO()
		{
		}
	}
}
