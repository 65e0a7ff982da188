using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsTakeDiagrec 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsTakeDiagrec : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// All dates here are strings. m_strPayTypeID defaults to empty, while the other fields
		/// start null.
		/// </summary>
		public string m_strTAKEDIAGRECID_CHR;
		/// <summary>
		/// 挂号ID
		/// </summary>
		public string m_strREGISTERID_CHR;
		/// <summary>
		/// 诊断医生
		/// </summary>
		public string m_strTAKEDIAGDR_CHR;
		/// <summary>
		/// 诊断科室
		/// </summary>
		public string m_strTAKEDIAGDEPT_CHR;
		/// <summary>
		/// 诊病时间
		/// </summary>
		public string m_strTAKEDIAGTIME_DAT;
        /// <summary>
        ///病人ID
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 病人类型
        /// </summary>
        public string m_strPayTypeID = "";

	}
}
