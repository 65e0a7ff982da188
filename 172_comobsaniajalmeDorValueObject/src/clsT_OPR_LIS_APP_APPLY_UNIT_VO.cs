/*
 * Serializable link between a lab application and an apply unit, with a user group string.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;

	/// <summary>
	/// 检验申请主记录_检验送检单位关联的值对象
	/// </summary>
	[Serializable]
	public class clsT_OPR_LIS_APP_APPLY_UNIT_VO : clsJALMEDOR_BaseVO
	{		
        public string m_strAPPLICATION_ID_CHR ;
		public string m_strUSER_GROUP_STRING;		
		public string m_strAPPLY_UNIT_ID_CHR ;
	}
}
