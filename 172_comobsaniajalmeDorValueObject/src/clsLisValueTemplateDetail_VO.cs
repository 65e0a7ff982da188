/*
 * Serializable entry in a result value template: index, sequence, value text and a default flag.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;	
	/// <summary>
	/// 检验项目结果模版
	/// </summary>
	[Serializable]
	public class clsLisValueTemplateDetail_VO : clsJALMEDOR_BaseVO
	{
		public string m_strTEMPLATE_ID_CHR;
		public int m_intINDEX_INT;
		public int m_intSEQ_INT;
		public string m_strVALUE_VCHR;
		public int m_intDEFAULT_VALUE_FLAG_INT;
	}
}
