/*
 * Carries a medicine's upper and lower limits, stock amount and storage ID; the numbers start at
 * 0, so an unset limit reads as zero.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMedicineLimit_VO: clsJALMEDOR_BaseVO
	{
		
		public string m_strMedicineid;
		public double m_douTiptopLimit;
		public double m_douNeapLimit;
		public string m_strCheckmedicineorder;
		public double m_dblStockAmount_INT;
		public string m_strSTORAGEID_CHR;
	
		public clsMedicineLimit_VO()
		{}
		



	}
}
