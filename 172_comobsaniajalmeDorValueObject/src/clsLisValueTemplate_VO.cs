/*
 * Serializable result template header carrying its ID, name, check category, sample type and
 * summary text.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;	
	/// <summary>
	/// 检验项目结果模版
	/// </summary>
	[Serializable]
	public class clsLisValueTemplate_VO : clsJALMEDOR_BaseVO
	{
		public string m_strTEMPLATE_ID_CHR;		
		public string m_strTEMPLATE_NAME_VCHR;									
		public string m_strCHECK_CATEGORY_ID_CHR;
		public string m_strSAMPLE_TYPE_ID_CHR;
		public string m_strSUMMARY_VCHR;
	}
}
