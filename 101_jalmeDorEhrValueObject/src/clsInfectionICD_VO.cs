using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
	/// <summary>
	/// 传染病专病ICD表 Value Object
	/// </summary>
	[System.Serializable]
	public class clsInfectionICD_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 序号对象
		/// </summary>
		public long m_lngSeqId;
		/// <summary>
		/// 归属的传染病类别/专病
		/// </summary>
		public long m_lngInfectiondesease_int;
		/// <summary>
		/// 传染病 医院编码
		/// </summary>
		public string m_strICDCode_vchr;
		/// <summary>
		/// 传染病 专病名称
		/// </summary>
		public string m_strICDName_vchr;
		/// <summary>
		/// 传染病 医院Id
		/// </summary>
		public long m_lngICDId_int;
		/// <summary>
		/// 类型编码
		/// </summary>
		public string m_strDeseaseType_chr;
	}
}
