using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsRegisterChargeType_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsRegisterChargeType_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 费用项目ID
		/// </summary>
		public string m_strCHARGEID_CHR;
		/// <summary>
		/// 费用项目名称
		/// </summary>
		public string m_strCHARGENAME_CHR;
		/// <summary>
		/// 备注
		/// </summary>
		public string m_strMEMO_VCHR;
	}
}
