using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clscheckoutreg_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clscheckoutreg_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		///结账单ID
		/// </summary>
		public string m_strCHECKOUTREGID_CHR;
		/// <summary>
		/// 结账起始发票号
		/// </summary>
		public string m_strMINREGNO_CHR;
		/// <summary>
		/// 结账结束发票号
		/// </summary>
		public string m_strMAXREGNO_CHR;
		/// <summary>
		/// 结帐日期
		/// </summary>
		public string m_strCHECKOUTDATE_DAT;
        /// <summary>
        /// 挂号截止日期
        /// </summary>
        public string m_strENDREGISTERDATE_DAT;
		/// <summary>
		/// 收费员编号
		/// </summary>
		public string m_strREGISTEREMPNO_CHR;
		/// <summary>
		/// 收费员姓名
		/// </summary>
		public string m_strREGISTEREMPNAME_CHR;
		/// <summary>
		/// 结账人编号
		/// </summary>
		public string m_strCHECKOUTEMPNO_CHR;
		/// <summary>
		/// 结账人姓名
		/// </summary>
		public string m_strCHECKOUTEMPNAME_VCHR;
	}
}
