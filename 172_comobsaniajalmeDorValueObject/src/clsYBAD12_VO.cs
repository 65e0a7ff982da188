using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsYBAD12_VO 的摘要说明。
	/// </summary>
	/// 
	[Serializable]
	public class clsYBAD12_VO
	{
		public clsYBAD12_VO()
		{
		}
		/// <summary>
		/// Every field is a string, including quantities, prices, amounts and ratios, so callers
		/// parse them before any arithmetic.
		/// </summary>
		public string m_strYYDM;//医院代码
		public string m_strZYHM;//住院号码
		public string m_strZYCH;//住院次号
		public string m_strXMCODE;//项目代码
		public string m_strXMDES;//项目名称
		public string m_strXMQNT;//项目数量
		public string m_strXMPRC;//项目单价
		public string m_strYLFAMT;//医疗费总金额
		public string m_strNRZAMT;//高价自付费用
		public string m_strXMCDEA;//A码
		public string m_strXMCDEB;//B码
		public string m_strXMDESC;//项目内容
		public string m_strXMUNIT;//项目单位
		public string m_strNRXAMT;//乙类项目
		public string m_strOTHAMT;//其他自付费用
		public string m_strNRPER;//内容比例
		public string m_strREGPER;//挂号费比例
		public string m_strRETPER;//诊疗费比例
		public string m_strOTHPER;//其他费用比例
		/// <summary>
		/// The yes/no flags below are strings too, and this class never checks or converts any
		/// value.
		/// </summary>
		public string m_strISNRYB;//内容是否医保
		public string m_strISPER;//内容是否按比例
		public string m_strXMJSFL;//项目结算分类
		public string m_strXMFLAG;//项目标志
		public string m_strXMCLSA;//床位
		public string m_strXMCLSB;//护理
		public string m_strXMCLSC;//其他
		public string m_strXMCLSD;//挂号
		public string m_strXMCLSE;//诊疗等级
		public string m_strLXAMT;//轮休车自付
		public string m_strSERAMT;//殡葬费自付
		public string m_strLXPER;//轮休车费比例
		public string m_strSERPER;//殡葬车费比例
		public string m_strLXISPER;//轮休车费是否按比例报销
		public string m_strSERISPER;//殡葬费是否按比例报销
	}
}
