/*
 * Serializable row of material id, name, unit and lot strings, with a double unit price and a
 * double m_dbTOLQTY_MNY. The constructor sets nothing.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsm_MatID_VO 判断是否已存在
	/// </summary>
	[Serializable]
	public class clsm_MatID_VO:clsJALMEDOR_BaseVO
	{

		public string m_strMATERIALID_CHR;		
		public string m_strMATERIALNAME_VCHR;
		public string m_strUNIT_CHR;			
		public double m_dbUNITPRICE_MNY;
		public double  m_dbTOLQTY_MNY;
		public string m_strSYSLOTNO_CHR;

		public clsm_MatID_VO()
		{
		}
	}
}
