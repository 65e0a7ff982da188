using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsRegisterPay 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsRegisterPay : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 挂号类型ID
		/// </summary>
		public string m_strREGISTERTYPEID_CHR;
		/// <summary>
		/// 挂号类型
		/// </summary>
		public string m_strREGISTERTYPENAME_VCHR;
		/// <summary>
		/// 费用项目ID
		/// </summary>
		public string m_strCHARGEID_CHR;
		/// <summary>
		/// 费用项目名称
		/// </summary>
		public string m_strCHARGENAME_CHR;
		/// <summary>
		/// 病人类型编号
		/// </summary>
		public string m_strPAYTYPEID_CHR;
		/// <summary>
		/// 病人类型名称
		/// </summary>
		public string m_strPAYTYPENAME_VCHR;
		/// <summary>
		/// 金额
		/// </summary>
		public double m_dblPAYMENT_MNY;
		/// <summary>
		/// 折扣
		/// </summary>
		public float m_fltDISCOUNT_DEC;
		/// <summary>
		/// The amount here is double and the discount is float, while clsPatRegFee_VO uses decimal
		/// fees. Values copied between them can round.
		/// </summary>
		public string m_strMEMO_VCHR;
	}
}
