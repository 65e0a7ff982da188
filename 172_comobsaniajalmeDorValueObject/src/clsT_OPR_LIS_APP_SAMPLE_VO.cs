/*
 * Serializable link tying a sample to an application, sample group and report group.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;

	/// <summary>
	/// 检验申请主记录标本组关联的值对象
	/// </summary>
	[Serializable]
	public class clsT_OPR_LIS_APP_SAMPLE_VO : clsJALMEDOR_BaseVO
	{
		public string m_strAPPLICATION_ID_CHR ;
		public string m_strSAMPLE_GROUP_ID_CHR ;
		public string m_strREPORT_GROUP_ID_CHR ;
		public string m_strSAMPLE_ID_CHR ;
	}
}
