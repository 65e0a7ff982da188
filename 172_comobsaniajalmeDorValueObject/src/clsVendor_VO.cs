/*
 * Holds one vendor row whose strings start null and whose vendor type and product type codes both
 * start at 1.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	///   供应商信息VO
	/// </summary>
	[Serializable]
	public class clsVendor_VO:clsJALMEDOR_BaseVO
	{
		public string m_strVendorID=null;           //供应商ID
		public string m_strUSERCODE_CHR=null;
		public string m_strVendorName=null;         //供应商名称
		/// <summary>
		/// Both type codes default to 1, not 0, so a vendor created without setting them already
		/// carries type 1.
		/// </summary>
		public int m_intVendorType=1;               //供应商类别
		public int m_intProdcutType=1;              //供应商产品类别
		public string m_strAddress=null;            //地址
		public string m_strPhone=null;              //电话号码
		public string m_strContactor=null;          //联系人
		public string m_strContactorPhone=null;     //联系人电话
		public string m_strEmail=null;              //电子邮件
		public string m_strFax=null;                //传真
		public string m_strPYCode=null;             //拼音码
		public string m_strWBCode=null;             //五笔码
		public string m_strVendorAlias=null;        //别名
	}
}
