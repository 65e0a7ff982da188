/*
 * Serializable record of ids, tags and flags. Every string field starts as "" and every int as 0,
 * so no field reads as null before it is set.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 检查项目结果对照表增加不排序字段
	/// </summary>
	[Serializable]
	public class clsItemResult_VO:clsJALMEDOR_BaseVO
	{
		public int m_intSerno_int=0;
		public string m_strRestag_vchr="";
		public string m_strDeptid_chr="";
		public string m_strItemid_chr="";
        public int m_intSumflag_int = 0;
		// 增加不排序字段
		public int m_intDisporder_int=0;
		// 增加诊断结果
		public string m_strDeacode="";
		public int m_intStatus=0;
		public string m_strAbnormal = "";
	}
}
