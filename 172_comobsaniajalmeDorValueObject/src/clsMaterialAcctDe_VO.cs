/*
 * Serializable detail row of string ids, name and unit, two int counts and three double money
 * amounts. The empty constructor leaves the strings null and the numbers at zero.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 得到入库单记账明细
	/// </summary>
	[Serializable]
	public class clsMaterialAcctDe_VO:clsJALMEDOR_BaseVO
	{
		public string m_strROW_CHR;					//行号  
		public string m_strMaterialId_CHR;
		public string m_strMaterialName_VCHR; 
		public string m_strUnit_CHR;     			
		public string m_strSYSNO_CHR;     			
		public int m_intNumber_INT;   
		public double m_dbBUYPRICE_MNY;    
		public double m_dbTOLPRICE_MNY;    
		public int m_intSYSNumber_INT;    
		public double m_dbCHANGPRICE_MNY;   

		public clsMaterialAcctDe_VO()
		{
		}
	}
}
