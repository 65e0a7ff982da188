/*
 * Serializable report record of a lab application for one report group: dates, reporter,
 * confirmer, summary, annotation, status and the sample groups involved.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// ApplyReport 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsT_OPR_LIS_APP_REPORT_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 申请单相关的样本组编号数组
		/// </summary>
		public string[] m_strSampleGroupIDArr ;
		public string m_strAPPLICATION_ID_CHR ;
		public string m_strREPORT_GROUP_ID_CHR ;
		public string m_strMODIFY_DAT ;
		public string m_strSUMMARY_VCHR ;
		public string m_strANNOTATION_VCHR ;
		public string m_strOPERATOR_ID_CHR ;
		public int m_intSTATUS_INT ;
		public string m_strREPORT_DAT ;
		public string m_strREPORTOR_ID_CHR ;
		public string m_strCONFIRM_DAT ;
		public string m_strCONFIRMER_ID_CHR ;
		
		//新增2个字段存放，需要替换到申请单和检验小结里面的数据
		public string m_strXML_SUMMARY_VCHR ;
		/// <summary>
		/// Set independently of m_strSUMMARY_VCHR and m_strANNOTATION_VCHR; this class does nothing
		/// to keep the XML and plain versions in step.
		/// </summary>
		public string m_strXML_ANNOTATION_VCHR ;
	}
}
