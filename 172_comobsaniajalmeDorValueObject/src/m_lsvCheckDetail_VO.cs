/*
 * Serializable row with int book and real quantities, double prices and a double m_dbclhDiff. The
 * difference is stored as given, not computed here, and m_intSysMatName holds a string.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// m_lsvCheckDetail_VO 
	/// </summary>
	[Serializable]
	public class m_lsvCheckDetail_VO:clsJALMEDOR_BaseVO
	{

		public string m_strclhRowNO;
		public string m_strclhMatID;		
		public string m_intSysMatName;			
		public int m_intclhMatQty;
		public string m_strclhMatUnit;
		public double m_dbclhMatConPrice;
		public double m_dbBuyMatConPrice;
		public string  m_strSYSLOTNO;
		public int m_intlhRealQty;
		public double m_dbclhDiff;

		public m_lsvCheckDetail_VO()
		{
		}
	}
}
