using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 挂号类型对象
	/// </summary>
	[Serializable]
	public class clsRegisterType_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 挂号类型ID
		/// </summary>
		public string m_strRegisterTypeID = null;
		/// <summary>
		/// 挂号类型名称
		/// </summary>
		public string m_strRegisterTypeName = null;
		/// <summary>
		/// 挂号类型
		/// </summary>
		public string m_strRegisterTypeNo = null;
		/// <summary>
		/// 挂号类型对应的挂号费
		/// </summary>
		public decimal m_decRegPay = 0;
		/// <summary>
		/// 挂号类型对应的挂诊查费
		/// </summary>
		public decimal m_decDiagPay = 0;
		/// <summary>
		/// 急症标志
		/// </summary>
		public int m_intUrgency = 0;
		/// <summary>
		/// 专家门诊标志
		/// </summary>
		public int m_intExpertDept = 0;
	}
}
