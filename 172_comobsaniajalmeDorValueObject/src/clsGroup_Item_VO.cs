/*
 * Serializable record of one entry in an order group, derived from clsJALMEDOR_BaseVO. It carries
 * the entry's order text, code, dosage, administration route and frequency settings, plus a title
 * and owning department, all as strings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsGroup_Item_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsGroup_Item_VO :clsJALMEDOR_BaseVO
	{
		#region 数据成员
		/// <summary>
		/// Each field starts as empty text, so reading any of them on a new instance gives an empty
		/// string, not null.
		/// </summary>
		public string	m_strGROUP_ORDER_ID	 	= "";	// 医嘱组编号
		public string	m_strITEM_NO	 	    = "";	// 内容编号
        public string   m_strITEM_SUB_NO	    = "";	// 内容子编号
        public string   m_strREPEAT_INDICATOR	= "";	// 是否长期
        public string   m_strORDER_CLASS	    = "";	// 医嘱类型
        public string   m_strCLASS_NAME	        = "";	// 医嘱类型
        public string   m_strORDER_TEXT	        = "";	// 医嘱内容
        public string	m_strORDER_CODE	 	    = "";	// 医嘱代码
        public string   m_strDOSAGE	            = "";	// 发药量
        public string   m_strDOSAGE_UNITS	    = "";	// 计量单位
        public string   m_strADMINISTRATION	    = "";	// 给药途径
        public string   m_strFREQUENCY	        = "";	// 发药次数
        /// <summary>
        /// Counter and interval are strings here but integers in clsPerFormFreq_VO, so copying a
        /// frequency between the two needs parsing.
        /// </summary>
        public string   m_strFREQ_COUNTER	    = "";	// 发药次数计数
        public string   m_strFREQ_INTERVAL	    = "";	// 发药间隔
        public string   m_strFREQ_INTERVAL_UNIT	= "";	// 发药间隔单位
        public string   m_strTITLE	            = "";	// 标题
        public string	m_strDEPT_CODE	        = "";	// 所属科室
		#endregion
	}
}
