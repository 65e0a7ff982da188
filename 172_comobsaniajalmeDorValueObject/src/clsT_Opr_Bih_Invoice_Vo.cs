/*
 * Holds one receipt: its ID and number, its amount, and creation and update audit fields.
 * PStatusName turns the status int into a label for display.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsT_Opr_Bih_Invoice_Vo ： 收据表
	/// (本类为辅助类,无数据表与之对应)
	/// </summary>
	/// 
	[Serializable]
	public class clsT_Opr_Bih_Invoice_Vo:clsJALMEDOR_BaseVO
	{
		public string m_strINVOICEID_CHR;
		public string m_strINVOICENO_CHR;
		public double m_dblMONEY_DEC;
		public string m_strCREATEDATE_DAT;
		public string m_strLASTUPDATEDATE_DAT;
		public string m_strCREATOR_CHR;
		public string m_strLASTUPDATOR_CHR;
		public int m_intPSTATUS_INT=0;
		public string PStatusName
		{
			get
			{
				// For example, 2 yields "作废", while 0 (the starting value) or any number outside 1
				// to 3 yields "".
				switch(m_intPSTATUS_INT)
				{
					case 1:
						return "正常";
					case 2:
						return "作废";
					case 3:
						return "退票";
					default:
						return "";
				}
			}
		}
	}
}
