/*
 * Serializable stock row of string storage, lot, material and unit ids with the material name,
 * plus a double current quantity and double buy and sale unit prices. The constructor sets none of
 * them.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsStorageMaterialDeTail_VO 得到所有库存信息 封装到对象中
	/// </summary>
	[Serializable]
	public class clsStorageMaterialDeTail_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATERIALSTORAGEID_CHR; 
		public string m_strSYSLOTNO_CHR;		
		public string m_strMATERIALID_CHR; 
		public string m_strMATERIALNAME_CHR;    
		public double m_dblCURQTY_DEC;			
		public string m_strUNITID_CHR;        
		public double m_dblBUYUNITPRICE_MNY;   
		public double m_dblSALEUNITPRICE_MNY;	  

		public clsStorageMaterialDeTail_VO()
		{
		}
	}
}
