/*
 * Serializable link tying a check item to an application, sample group and report group.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;

	/// <summary>
	/// 申请主记录_检验项目关联的实体类
	/// </summary>
	[Serializable]
	public class clsT_OPR_LIS_APP_CHECK_ITEM_VO : clsJALMEDOR_BaseVO
	{
		public string m_strCHECK_ITEM_ID_CHR ;
		public string m_strSAMPLE_GROUP_ID_CHR ;
		public string m_strREPORT_GROUP_ID_CHR ;
		public string m_strAPPLICATION_ID_CHR ;
	}
}
