/*
 * Serializable patient index record holding a subset of patient columns: IDs, ID card, address,
 * sex, birth date, name, phone, insurance ID and two further codes.
 */
using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 病人索引档VO
	/// </summary>
	[Serializable]
	public class clsclsPatientIdxVO:clsJALMEDOR_BaseVO
	{		
		/// <summary>
		/// Unlike the same-named fields on clsPatient_VO, these have no initializer and stay null
		/// until set.
		/// </summary>
		public string       m_strPATIENTID_CHR;
		public string       m_strINPATIENTID_CHR;
		public string       m_strIDCARD_CHR;
		public string       m_strHOMEADDRESS_VCHR;
		public string       m_strSEX_CHR;
		public string       m_strBIRTH_DAT;
		public string       m_strNAME_VCHR;
		public string	 m_strHOMEPHONE_VCHR;
		public string       m_strINSURANCEID_VCHR;
		public string       m_strDIFFICULTY_VCHR;
		public string      m_strGOVCARD_CHR;
	}
}
