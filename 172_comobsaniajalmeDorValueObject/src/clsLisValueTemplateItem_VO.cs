/*
 * Serializable link from a result template to the check item it applies to.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;	
	/// <summary>
	/// 检验项目结果模版
	/// </summary>
	[Serializable]
	public class clsLisValueTemplateItem_VO : clsJALMEDOR_BaseVO
	{
		public string m_strTEMPLATE_ID_CHR;
		public string m_strTEMPLATE_NAME_VCHR;
		public string m_strCHECK_ITEM_ID_CHR;
	}
}
