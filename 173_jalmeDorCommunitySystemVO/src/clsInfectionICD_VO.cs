/*
 * Links a long disease id to an ICD code, name and id, plus a disease type string, as public
 * serializable fields with no behaviour.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// InfectionICD_VO实体类
	/// </summary>
	[Serializable]
	public class clsInfectionICD_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性
	
		public long m_lngSeqId;
	
		public long m_lngInfectiondesease_int;
	
		public string m_strICDCode_vchr;
	
		public string m_strICDName_vchr;
	
		public long m_lngICDId_int;
	
		public string m_strDeseaseType_chr;
		#endregion
	}
}
