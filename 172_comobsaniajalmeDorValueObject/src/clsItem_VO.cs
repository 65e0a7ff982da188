/*
 * Serializable record of an item's text fields plus a float price and an int result type. Every
 * string starts as "", so none reads as null before it is set. m_strBoldflag_chr is the one
 * exception and starts as "0".
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 项目主档类型
	/// </summary>
	[Serializable]
	public class clsItem_VO:clsJALMEDOR_BaseVO
	{
		public string m_strDeptName_vchr="";
		public string m_strDeptid_chr="";
		public string m_strItemcode_vchr="";
		public string m_strItemid_chr="";
		public string m_strItemname_vchr="";
		public string m_strItemunit_vchr="";
		public string m_strReflower_vchr="";
		public string m_strRefupper_vchr="";
		public string m_strRefresult_vchr="";
		public string m_strHintlower_vchr="";
		public string m_strHintupper_vchr="";
		public string m_strSex_chr="";
		public string m_strImagename_vchr="";
		public string m_strDisporder_chr="";
		public string m_strPycode_vchr="";
		public string m_strWbcode_vchr="";
		public string m_strSefdefcode_vchr="";
		public string m_strInstflag_chr="";
		public string m_strRepclustype_chr="";
		public string m_strRecflag_chr="";
		public string m_strPrtflag_chr="";
		public string m_strBoldflag_chr="0";
		/// <summary>
		/// Holds a float despite its str prefix, and starts at 0.
		/// </summary>
		public float m_strPrice_dec=0;
		public string m_strImageflag_chr="";
		//增加项目费用 类型 和 检查类型
		public string m_strChargeflag="";
		public string m_strPeflag="";
		public string m_strCommName="";
		public int m_intResultType=0;
	}
	
}
