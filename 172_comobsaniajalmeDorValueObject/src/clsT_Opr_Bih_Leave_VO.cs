/*
 * Mirrors a leave record tied to a registration ID: type, out department, area and bed, status,
 * operator, dates, diagnoses and disease type. It is followed by names for display, most of which
 * start empty. The type and dates are strings, while the status and disease type are ints.
 */
using System ;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsT_Opr_Bih_Leave_VO
	/// </summary>
	[Serializable()]
	public class clsT_Opr_Bih_Leave_VO:clsJALMEDOR_BaseVO
	{
		public string m_strLEAVEID_CHR;
		public string m_strREGISTERID_CHR;
		public string m_strTYPE_INT ;
		public string m_strOUTDEPTID_CHR;
		public string m_strDES_VCHR;
		public string m_strOUTAREAID_CHR;
		public int m_intSTATUS_INT;
		public string m_strOPERATORID_CHR;
		public string m_strMODIFY_DAT;
		public string m_strOUTBEDID_CHR;
		public int m_intPSTATUS_INT;
		public string m_strOUTHJALRIRIA_DAT;
		public string m_strDIAGNOSE_VCHR;
		public int m_intDISEASETYPE_INT=0;
		public string m_strINS_DIAGNOSE_VCHR;

		public string m_strOutDeptName = "";
		public string m_strOutAreaName= "";
		public string m_strOutBedNo= "";
		public string m_strTypeName= "";
		public string m_strOperatorName= "";
		public string m_strPStatusName;
	}
}
