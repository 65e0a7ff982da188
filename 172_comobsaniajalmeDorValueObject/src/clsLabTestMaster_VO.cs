/*
 * Lab test master row. Unlike clsEXAM_MASTER_VO, its string fields have no initializers and start
 * null. Priority, visit ID, age and the billing and print indicators are decimal, costs and
 * charges are float, and every date or time is a string.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsLabTestMaster_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsLabTestMaster_VO : clsJALMEDOR_BaseVO
	{
		public String m_strTEST_NO;	
		public Decimal m_decPRIORITY_INDICATOR;	
		public String m_strPATIENT_ID;   
		/// <summary>
		/// Visit ID is decimal here but a string in clsEXAM_MASTER_VO, so copying it between the
		/// two needs a conversion.
		/// </summary>
		public Decimal m_decVISIT_ID;	
		public String m_strWORKING_ID;  
		public String m_strEXECUTE_DATE;   
		public String m_strNAME;	
		public String m_strNAME_PHONETIC;	
		public String m_strCHARGE_TYPE;	
		public String m_strSEX;
		public Decimal m_decAGE; 
		public String m_strTEST_CAUSE;	
		public String m_strRELEVANT_CLINIC_DIAG;    
		public String m_strSPECIMEN;  	
		public String m_strNOTES_FOR_SPCM;   
		public String m_strSPCM_SAMPLE_DATE_TIME; 
		public String m_strSPCM_RECEIVED_DATE_TIME; 
		public String m_strREQUESTED_DATE_TIME;  
		public String m_strORDERING_DEPT;  
		public String m_strORDERING_PROVIDER;	
		public String m_strPERFORMED_BY;	
		public String m_strRESULT_STATUS;	
		public String m_strRESULTS_RPT_DATE_TIME; 
		public String m_strTRANSCRIPTIONIST;
		public String m_strVERIFIED_BY;
		public float m_fltCOSTS;
		public float m_fltCHARGES;
		public Decimal m_decBILLING_INDICATOR;  
		public Decimal m_decPRINT_INDICATOR; 
		public String m_strLABITEMCLASSCODE;
        
		public clsLabTestMaster_VO()
		{
			
		}
	}
}
