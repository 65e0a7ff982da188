/*
 * Serializable group record in which every field is a string starting as "", except appflag_int,
 * an int starting at 1. price_dec holds its price as text. deptname and exedeptid hold names that
 * sit alongside the id fields deptid_chr and exedeptid_chr.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPESection_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPESection_VO:clsJALMEDOR_BaseVO
	{
		public string groupcode_chr="";
		public string groupname_vchr="";
		public string deptid_chr="";
		public string deptname="";//检查科室名称
		public string checkcls_chr="";
		public string price_dec="";
		public string hintinfo_vchr="";
		public string disporder_chr="";
		public string exedeptid_chr="";
		public string exedeptid="";//执行科室名称
		public string pycode_vchr="";
		public string wbcode_vchr="";
		public string selfdefcode_vchr="";
		public string instflag_chr="";
		public string prnflag_chr="";
		public string lisappgroupid_vchr="";
		public string lissampleid_vchr="";
		public string radpark_vchr="";
		public string radmodus_vchr="";
		public string typetext_vchr="";
		public int appflag_int=1;
		//增加取药地点
		public string strExeplace_vchr="";
	}
}
