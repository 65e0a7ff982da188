/*
 * Serializable record of one accounting entry. It holds an int m_SIGN_INT beside a string
 * m_strSIGN_CHR, plus ids and names. Its create, audit and account dates are plain strings, with
 * no parsing or checks in this class.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 得到入库记账
	/// </summary>

	[Serializable]
	public class clsMaterialAcct_VO:clsJALMEDOR_BaseVO
	{
		public string m_strROW_CHR;
		public int m_SIGN_INT;
		public string m_strMATERIALID_CHR; 
		public string m_strTYPEID_VCHR;  			
		public string m_strSTORAGENAME_VCHR;    
		public string m_strSIGN_CHR;
		public string m_strMATERIALNO_CHR;
		public string m_strTYPENAME_VCHR;
		public string m_strCREATEDATE_DAT;
		public string m_strCREATENAME_VCHR;		
		public string m_strADUITEMP_CHR;  			
		public string m_strADUITDATE_DAT;    
		public string m_strACCTEMP_CHR;
		public string m_strACCTDATE_DAT;

		public clsMaterialAcct_VO()
		{
		}
	}
}
