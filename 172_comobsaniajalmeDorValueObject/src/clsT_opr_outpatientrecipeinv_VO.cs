using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Money values are doubles, so sums can carry rounding. Cash is the remainder: a 100.00 bill
	/// with 30.00 from the personal account and 50.00 pooled leaves 20.00.
	/// </summary>
	[Serializable]
	public class clsT_opr_outpatientrecipeinv_VO:com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 发票ID
		/// </summary>
		public string m_strINVOICENO_VCHR;
		/// <summary>
		/// 处方ID
		/// </summary>
		public string m_strOUTPATRECIPEID_CHR;
		/// <summary>
		/// 发票日期
		/// </summary>
		public string m_strINVDATE_DAT;
		/// <summary>
		/// 个人帐户消费
		/// </summary>
		public double m_dblACCTSUM_MNY;
		/// <summary>
		/// 医保统筹支付
		/// </summary>
		public double m_dblSBSUM_MNY;
		/// <summary>
		/// 现金支付-扣除个人帐户、医保统筹额剩余总费用
		/// </summary>
		public double m_dblSPSUM_MNY;
		/// <summary>
		/// 收款人
		/// </summary>
		public string m_strOPREMP_CHR;
		/// <summary>
		/// 记录人
		/// </summary>
		public string m_strRECORDEMP_CHR;
		/// <summary>
		/// 记录日期
		/// </summary>
		public string m_strRECORDDATE_DAT;
		/// <summary>
		/// 0.有效  1.作废
		/// </summary>
		public int m_intSTATUS_INT;
		/// <summary>
		/// 流水号
		/// </summary>
		public string m_strSEQID_CHR;
	}
}
