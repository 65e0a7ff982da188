/*
 * Serializable row of strings, ints and doubles with no constructor logic. m_dbclhInvoiceNo is a
 * double, while the discount and buy price fields m_strclhDisCount and m_strclhMatBuyPrice hold
 * text.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// m_lsvDetail_VO 从数据库得到的绑定到lsvDetail的字段
	/// </summary>
	[Serializable]
	public class m_lsvDetail_VO:clsJALMEDOR_BaseVO 
	{ 

		public string m_strclhRowNO;
		public string m_strclhMatID;		
		public string m_strm_clhMatName;			
		public string m_strclhPRODUCTOR;
		public int m_intclhMatQty;
		public string m_strclhMatUnit;
		public double m_dbclhMatConPrice;
		public double m_dbclhInvoiceNo;
		public double m_dbConsultPrice;
		public int m_intStorial;
		public string m_strclhDisCount;
		public string m_strclhMatBuyPrice;

	}
}
