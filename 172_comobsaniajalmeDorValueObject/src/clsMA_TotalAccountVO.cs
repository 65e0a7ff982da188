/*
 * A summary row for one material, under its type name. It gives quantity, plus value at buying,
 * wholesale and retail price, for the opening balance, the closing balance, receipts and issues.
 * That makes sixteen doubles, all starting at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMA_TotalAccountVO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMA_TotalAccountVO : clsJALMEDOR_BaseVO
	{
		
		public string m_strMaterialTypeName=string.Empty;
		public string m_strMaterialName=string.Empty;
		/// <summary>
		/// Each group of four keeps the same order: amount, then buying, wholesale and retail
		/// money.
		/// </summary>
		public double m_dblBeginAmount=0;
		public double m_dblBeginCallMoney=0;
		public double m_dblBeginWholesaleMoney=0;
		public double m_dblBeginRetailMoney=0;
		public double m_dblEndAmount=0;
		public double m_dblEndCallMoney=0;
		public double m_dblEndWholesaleMoney=0;
		public double m_dblEndRetailMoney=0;
		public double m_dblInAmount=0;
		public double m_dblInCallMoney=0;
		public double m_dblInWholesaleMoney=0;
		public double m_dblInRetailMoney=0;
		public double m_dblOutAmount=0;
		public double m_dblOutCallMoney=0;
		public double m_dblOutWholesaleMoney=0;
		public double m_dblOutRetailMoney=0;

		public clsMA_TotalAccountVO()
		{

		}
	}
}
