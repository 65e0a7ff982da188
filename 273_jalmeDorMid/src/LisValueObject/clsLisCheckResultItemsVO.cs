/*
 * Serializable record of one result item, held entirely in public fields with no behavior.
 */
using System;
namespace jalmeDor.Mid.LisValueObject 
{ 
    [Serializable]
	public class clsLisCheckResultItemsVO 
	{
		public int m_intSTATUS_INT;
		public int m_intABNORMALFLAG_INT;
		public int m_intDataSource;
		public string m_strAPPLYID_VCHR = string.Empty;
		public string m_strITEMID_VCHR = string.Empty;
		public string m_strITEMNAME_VCHR = string.Empty;
		public string m_strCHECKRESULT_VCHR = string.Empty;
		/// <summary>
		/// Starts at -1, unlike the other int fields here, which default to 0.
		/// </summary>
		public int m_intType = -1;
		public string m_strUNIT_VCHR = string.Empty;
		public string m_strREFERRANGE_VCHR = string.Empty;
	} 
}
