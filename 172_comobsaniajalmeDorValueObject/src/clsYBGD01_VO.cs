using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsYBGD01_VO 的摘要说明。
	/// </summary>
	/// 
	[Serializable]
	public class clsYBGD01_VO
	{
		public clsYBGD01_VO()
		{
		}
		/// <summary>
		/// Every field is a string; amounts, ratios and flags stay unparsed and start null.
		/// </summary>
		public string m_strXMCDEA;//A代码
		public string m_strXMCDEB;//B代码
		public string m_strXMDESC;//项目名称
		public string m_strXMENG;//英文通述
		public string m_strXMJX;//剂型
		public string m_strXMUNIT;//单位
		public string m_strNRXAMT;//乙类费用
		public string m_strOTHAMT;//其他自付
		public string m_strNRPER;//内容比例
		public string m_strREGPER;//挂号费比例
		public string m_strRETPER;//诊疗费比例
		public string m_strOTHPER;//其他费比例
		public string m_strISNRYB;//内容医保否
		public string m_strISPER;//内容是否按比例收费
		public string m_strXMJSFL;//项目结算分类
		public string m_strXMFLAG;//项目标志
		public string m_strXMCLSA;//床位费
		public string m_strXMCLSB;//护理费
		public string m_strXMCLSC;//其他费
		public string m_strXMCLSD;//挂号费
		public string m_strXMCLSE;//护理等级
		public string m_strXMMEMO;//备注
		public string m_strU_VERSION;//修改时间
		public string m_strLXAMT;//轮休车自付
		public string m_strLXPER;//轮休车比例
		/// <summary>
		/// Funeral-fee rates come in three sets by hjalriria grade (G, Q, UQ), each a ratio paired
		/// with a self-pay amount.
		/// </summary>
		public string m_strSERPERG;//丧葬费星级医院报销比例
		public string m_strSERAMTG;//丧葬费星级医院自付额
		public string m_strSERPERQ;//丧葬费区级医院报销比例
		public string m_strSERAMTQ;//丧葬费区级医院自付额
		public string m_strSERPERUQ;//丧葬费一般医院报销比例
		public string m_strSERAMTUQ;//丧葬费一般医院自付额
		public string m_strSERREG;//丧葬费挂号费
		public string m_strSERRET;//丧葬费诊察费
		public string m_strSERIFPER;//丧葬费内容是否按比例收费
		public string m_strSERBZFL;//丧葬费标准分类
		/// <summary>
		/// The LX pairs repeat the Q and UQ split used by the SER fields; the unsuffixed pair is
		/// LXAMT and LXPER above.
		/// </summary>
		public string m_strLXAMTQ;//轮休车自付额
		public string m_strLXPERQ;//轮休车费比例
		public string m_strLXAMTUQ;//轮休车自付额
		public string m_strLXPERUQ;//轮休车费比例
		public string m_strLXISPER;//轮休车费内容是否按比例收费
		public string m_strLXZFFL;//轮休车费标准分类
	}
}
