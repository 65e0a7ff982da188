/*
 * Carries one card record of patient identity, address, diagnosis, report and death details as
 * public fields on the shared base value object, with no logic of its own. Several coded values
 * appear twice, as an int field and a neighbouring string field; nothing here keeps the two in
 * step, so whoever fills the object sets each one. Every date is kept as a string and starts as
 * null.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO{
	/// <summary>
	/// ChronicDiseasescard_VO实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public  class  clsChronicDiseasescard_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性
		public long m_strSEQID_INT;

		public string m_strCLASS_CHR;

		public string m_strNUMBER_VCHR;
		
		public string m_strHOUSEHOLD_CHR;

		public string m_strPATIENTCARDID_CHR;
		
		public string m_strPatientId;
		
		public string m_strInPATIENTID_CHR;

		public string m_strIDENTITYCARD_CHR;

		public string m_strPATIENTNAME_VCHR;
		
		/// <summary>
		/// This int and the string after it are set separately, as are the culture, profession,
		/// diagnosing hospital and entity pairs below.
		/// </summary>
		public int m_intSEX_INT;		
		
		public string m_strSex_int;
		
		public int m_strNATION_INT;
		
		public string m_strNation_int;

		public string m_strBIRTHDATE_DAT;
		
		public int m_intCULTURE_INT;
		
		public string m_strCulture_int;

		public string m_strPATIENTSTREET_VCHR;

		public string m_strPATIENTVILLAGE_VCHR;

		public string m_strPATIENTHOUSENUMBER_VCHR;

		public string m_strPOSTCODE_CHR;

		public string m_strPATIENTLINKTEL_CHR;
		
		public int m_intPATIENTPROFESSION_INT;	
		
		public string m_strPATIENTPROFESSION_INT;

		public string m_strWORKPLACE_VCHR;

		public string m_strDIAGNOSISBASIS_CHR;
		
		public int m_intDIAGNOSISHOS_INT;	
		
		public string m_strDIAGNOSISHOS_INT;

		public string m_strDIAGNOSISDATE_DAT;

		public string m_strDEATHREASON_VCHR;

		public string m_strDEATHDATE_DAT;

		public string m_strREPORTUNIT_VCHR;

		public string m_strREPORTDOC_CHR;
		
		public string m_strReportDocName;

		public string m_strREPORTDATE_DAT;

		public string m_strPREVIOUSDIAGNOSIS_VCHR;

		public string m_strPREVIOUSDIAGNOSISDATE_DAT;

		public int m_intENTITY_INT;	
		
		public string m_strEntity_int;

		public string m_strDIAGNOSISGROUPING_VCHR;

		public string m_strPATHOLOGYTYPE_VCHR;
		/// <summary>
		/// Starts at 0 until set, like every int field in this class.
		/// </summary>
		public int m_intSTATUS_INT;
		
		//--上报地址补全
		public string m_strPATIENTADDRESSPROVICE_VCHR;
		public string m_strPATIENTADDRESSCITY_VCHR;
		public string m_strPATIENTADDRESSCOUNTY_VCHR;
		#endregion
	}
}
