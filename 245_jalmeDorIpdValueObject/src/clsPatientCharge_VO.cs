using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 患者计费实体
	/// </summary>
	[Serializable]
	public class clsPatientCharge_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 医嘱组名ID
		/// </summary>
		public string m_strTypeID = "";

		/// <summary>
		/// 费用金额
		/// </summary>
		public decimal m_dclCharge;

		/// <summary>
		/// 类型名称
		/// </summary>
		public string m_strTypeName = "";
	}
}
