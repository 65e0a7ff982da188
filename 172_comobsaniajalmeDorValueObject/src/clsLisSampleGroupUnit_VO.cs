/*
 * Serializable link between an application unit and a sample group, with the unit's description.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;
	/// <summary>
	/// 标本组与申请单位关系
	/// </summary>
	[Serializable]
	public class clsLisSampleGroupUnit_VO : clsJALMEDOR_BaseVO
	{	
		public string m_strAPPLY_UNIT_ID_CHR ;
		public string m_strAPPLY_UNIT_DESC_VCHR ;
		public string m_strSAMPLE_GROUP_ID_CHR ;
	}
}
