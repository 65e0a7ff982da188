using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPatientDetail_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPatientDetail_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 挂号ID
		/// </summary>
		public string m_strREGISTERID_CHR;
		/// <summary>
		/// 费用项目ID
		/// </summary>
		public string m_strCHARGEID_CHR;
		/// <summary>
		/// 费用项目名称
		/// </summary>
		public string m_strCHARGENAME_CHR;
		/// <summary>
		/// 病人挂号费用金额
		/// </summary>
		public double m_dblPAYMENT_MNY;
		/// <summary>
		/// 折扣
		/// </summary>
		public float m_fltDISCOUNT_DEC;
	}
}
