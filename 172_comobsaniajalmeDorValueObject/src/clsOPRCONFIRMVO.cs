/*
 * Serializable confirmation record for an outpatient recipe: the confirming employee, a string
 * date, an integer confirmation flag and a description.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsOPRCONFIRMVO 的摘要说明。
	/// </summary>
	[Serializable]
    public class clsOPRCONFIRMVO:clsJALMEDOR_BaseVO
	{
		public clsOPRCONFIRMVO()
		{}
		public string m_strOUTPATRECIPEID_CHR;
		public string m_strCONFIRMEMP_CHR;
		public string m_strCONFIRMDATE_DAT;
		public int m_intCONFRIM_INT;
		public string m_strCONFIRMDESC_VCHR;

	}
}
