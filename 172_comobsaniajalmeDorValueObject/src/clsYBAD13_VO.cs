using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsYBAD13_VO 的摘要说明。
	/// </summary>
	/// 
	[Serializable]
	public class clsYBAD13_VO
	{
		public clsYBAD13_VO()
		{
		}
		/// <summary>
		/// All values, including quantity, price, total and dates, are held as unparsed strings
		/// that start null.
		/// </summary>
		public string m_strYYDM;//医院代码
		public string m_strZYHM;//住院号码
		public string m_strZYCH;//住院次号
		public string m_strXMCODE;//项目代码
		public string m_strXMDES;//项目名称
		public string m_strXMUNT;//项目单位
		public string m_strXMQNT;//项目数量
		public string m_strXMPRC;//项目单价
		public string m_strXMAMT;//项目总额
		public string m_strTRNDATE;//交易日期
		public string m_strTRNFLAG;//交易标志
		public string m_strMEMOA;//备注
		public string m_strU_VERSION;//修改时间
	}
}
