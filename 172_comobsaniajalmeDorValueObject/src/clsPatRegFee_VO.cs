using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPatRegFee_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPatRegFee_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 挂号类型ID
		/// </summary>
		public string m_strRegisterTypeID = null;
		/// <summary>
		/// 病人类型ID
		/// </summary>
		public string m_strPayTypeID = null;
		/// <summary>
		/// 挂号类型对应的挂号费
		/// </summary>
		public decimal m_decRegFee = 0;
		/// <summary>
		/// 挂号类型对应的诊查费
		/// </summary>
		public decimal m_decDiagFee = 0;
	}
}
