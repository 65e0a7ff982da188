/*
 * Serializable link between a sample group and a sample type, with the type's description.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;
	/// <summary>
	/// 样本类型
	/// </summary>
	[Serializable]
	public class clsLisGroupSampleType_VO : clsJALMEDOR_BaseVO
	{	
		
		public string m_strSAMPLE_GROUP_ID_CHR ;
		public string m_strSAMPLE_TYPE_ID_CHR ;
		public string m_strSAMPLE_TYPE_DESC_VCHR ;
	}
}
