/*
 * Serializable link between a sample group and a device model, with the model's description.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;	
	/// <summary>
	/// 标本设备对照
	/// </summary>
	[Serializable]
	public class clsLisSampleGroupModel_VO : clsJALMEDOR_BaseVO
	{		
		public string m_strSAMPLE_GROUP_ID_CHR ;
		public string m_strDEVICE_MODEL_ID_CHR ;
		public string m_strDEVICE_MODEL_DESC_VCHR ;
	}
}
