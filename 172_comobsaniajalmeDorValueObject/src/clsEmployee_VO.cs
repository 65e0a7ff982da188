/*
 * Holds an employee's profile: identity, contact details, qualifications, prescription rights,
 * expert fee, password and department codes, and signature and fingerprint data. Dates and most
 * flags are strings explicitly initialised to null. Because the class is serializable, the two
 * Image fields and the byte array travel with every instance that is serialized.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Summary description for EmployeeVO.
	/// </summary>
	[Serializable]
	public class clsEmployee_VO:clsJALMEDOR_BaseVO
	{
		public string m_strEMPID_CHR = null ;
		public string m_strBEGINDATE_DAT= null ;
		public string m_strFIRSTNAME_VCHR= null ;
		public string m_strLASTNAME_VCHR= null ;
		public string m_strEMPIDCARD_CHR= null ;
		public string m_strPYCODE_CHR= null ;		
		public string m_strSEX_CHR= null ;
		public string m_strEDUCATIONALLEVEL_CHR= null ;
		public string m_strMARITALSTATUS_CHR= null ;
		public string m_strTECHNICALRANK_CHR= null ;
		public string m_strTECHNICALLEVEL_CHR= null ;
		public string m_strLANGUAGEABILITY_VCHR= null ;
		public string m_strBIRTHDATE_DAT= null ;
		public string m_strOFFICEPHONE_VCHR= null ;
		public string m_strHOMEPHONE_VCHR= null ;
		public string m_strMOBILE_VCHR= null ;	
		public string m_strOFFICEADDRESS_VCHR= null ;
		public string m_strOFFICEZIP_CHR= null ;
		public string m_strHOMEADDRESS_VCHR= null ;
		public string m_strHOMEZIP_CHR= null ;
		public string m_strEMAIL_VCHR= null ;
		public string m_strCONTACTNAME_VCHR= null ;
		public string m_strCONTACTPHONE_VCHR= null ;
		public string m_strREMARK_VCHR= null ;
		public int m_intSTATUS_INT;
		public string m_strDEACTIVATE_DAT= null ;
		public string m_strSHORTNAME_CHR= null ;
		public string m_strOPERATORID_CHR= null ;
		public string m_strHASPRESCRIPTIONRIGHT_CHR= null ;
		/// <summary>
		/// The name ends in an underscore with no type suffix; keep it exactly as it is, because
		/// any code that reads the field depends on the identifier.
		/// </summary>
		public string m_strHASPSYCHOSISPRESCRIPTIONRIGHT_= null ;
		public string m_strHASOPIATEPRESCRIPTIONRIGHT_CHR= null ;
		public string m_strISEXPERT_CHR= null ;
		/// <summary>
		/// A float, so money amounts carry single-precision rounding; without an initializer it
		/// starts at 0.
		/// </summary>
		public float m_fltEXPERTFEE_MNY;
		public string m_strISEXTERNALEXPERT_CHR= null ;		
		public string m_strANCESTORADDR_VCHAR= null ;
		public string m_strEXPERIENCE_VCHR= null ;
		public string m_strPSW_CHR = null;
		public string m_strEMPNO_CHR= null ;
		public string m_strDEPTCODE_CHR = null;
		/// <summary>
		/// These two fields drop the m_ prefix and are separate storage from m_strDEPTCODE_CHR and
		/// m_strEMPNO_CHR.
		/// </summary>
		public string strDEPTID_CHR = null;
		public string strEmpNO = null;
		/// <summary>
		/// Images implement IDisposable, and this class never disposes them, so disposal is left to
		/// the code that assigns them.
		/// </summary>
		public System.Drawing.Image m_imgSign = null;
		public System.Drawing.Image m_imgFingerprint = null;
		public byte[] m_byteFinger=null;
		
		public clsEmployee_VO()
		{}	
	
	}
}
