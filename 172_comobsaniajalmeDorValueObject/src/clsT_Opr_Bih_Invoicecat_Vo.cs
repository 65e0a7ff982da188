/*
 * Holds one detail line that links a category ID to an invoice ID with an amount;
 * m_strCategoryName starts as "" and is not a table column.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsT_Opr_Bih_Invoicecat_Vo ： 发票明细表
	/// (本类为辅助类,无数据表与之对应)
	/// </summary>
	/// 
	[Serializable]
	public class clsT_Opr_Bih_Invoicecat_Vo:clsJALMEDOR_BaseVO
	{
		public string m_strINVCATID_CHR;
		public string m_strINVOICEID_CHR;
		public string m_strCATEGORYID_CHR;
		public double m_dblMONEY_DEC;
		public string m_strCREATEDATE_DAT;
		public string m_strCategoryName = "";
	}
}
