/*
 * Holds one drug line for a printed report: the name, specification, dosage, usage, frequency,
 * quantity and price. Every value is a string meant for display. An optional list of
 * clsMedicneDetail entries carries finer details.
 */
using System;
using System.Collections.Generic;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsReportSendMed_VO : 报告单的药品业务对象
	/// (本类为辅助类,无数据表与之对应)
	/// </summary>
	/// 
	[Serializable]
	public class clsReportSendMed_VO:clsJALMEDOR_BaseVO
	{
		public string m_strOPUsageDesc; 
        public string m_strOrderID;
        public string m_strUsageID;
		public string m_strMedName = null;//药品名
		public string m_strMEDNORMALNAME = null;
		public string m_strMedSpace = null;//药品规格
		public string m_strdosage = null;//单个药品使用剂量
		public string m_strdosageUnit = null;//剂量单位
		public string m_strUseName = null;//药品用法名称
		/// <summary>
		/// Totals and prices are strings, so any arithmetic on them must parse the text first.
		/// </summary>
		public string m_strTotal = null;//药品的总剂量
		public string m_strMedUnit = null;//单位
		public string m_strMedType = null;
		public string m_strFREQIDName = null;//药频
		public string m_strRowNo = null;//行号
		public string m_strUseNameMakeup = null;//紧凑组合的 用法名称
		public string m_strUnitprce = null;//单价
		public string m_strTolPrce = null;//总价		
		public string m_strDays = null; //给药日数
		public string m_strFreqDays = null;//天数频率
		public string m_strFreqTimes = null;//次数频率 
		public string m_strBasicDosage = null;//单剂量
		public string m_strOPFreqDesc = null;
		public string m_strItemIPUnit_chr = null;
		/// <summary>
		/// Starts at 1 rather than the int default of 0.
		/// </summary>
		public int m_intPuted = 1;
		/// <summary>
		/// Null until a caller assigns a list, so check it before use.
		/// </summary>
		public List<clsMedicneDetail> m_objMedDetailList = null;
	}
}
