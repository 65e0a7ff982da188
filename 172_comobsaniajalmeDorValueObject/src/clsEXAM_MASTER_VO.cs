/*
 * Exam master row with identifiers, patient details, the request, schedule and report data, and
 * charges. Every string field starts empty except m_strIDENTIEY, which starts null. Dates and
 * times are strings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsEXAM_MASTER_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsEXAM_MASTER_VO : clsJALMEDOR_BaseVO
	{
		public String m_strEXAM_NO="";		
		/// <summary>
		/// This is decimal rather than string, so it starts at 0 instead of empty like the other
		/// identifiers.
		/// </summary>
		public Decimal m_decPATIENT_LOCAL_ID;		
		public String m_strLOCAL_ID_CLASS="";		
		public String m_strPATIENT_ID="";		
		public String m_strVISIT_ID="";		
		public String m_strNAME="";		
		public String m_strNAME_PHONETIC="";		
		public String m_strSEX="";		
		public String m_strDATE_OF_BIRTH="";		
		public String m_strBIRTH_PLACE="";		
		public String m_strMAILING_ADDRESS="";		
		public String m_strZIP_CODE="";		
		public String m_strEXAM_CLASS="";		
		public String m_strEXAM_SUB_CLASS="";		
		public String m_strSPM_RECVED_DATE="";		
		public String m_strCLIN_SYMP="";		
		public String m_strPHYS_SIGN="";		
		public String m_strRELEVANT_LAB_TEST="";		
		public String m_strRELEVANT_DIAG="";		
		public String m_strCLIN_DIAG="";		
		public String m_strEXAM_MODE="";		
		public String m_strEXAM_GROUP="";		
		public String m_strDEVICE="";		
		public String m_strPERFORMED_BY="";		
		public String m_strPATIENT_SOURCE="";		
		public String m_strFACILITY="";		
		public String m_strREQ_DATE_TIME="";		
		public String m_strREQ_DEPT="";		
		public String m_strREQ_PHYSICIAN="";		
		public String m_strREQ_MEMO="";		
		public String m_strSCHEDULED_DATE_TIME="";		
		public String m_strNOTICE="";		
		public String m_strEXAM_DATE_TIME="";		
		public String m_strREPORT_DATE_TIME="";		
		public String m_strTECHNICIAN="";		
		public String m_strREPORTER="";		
		public String m_strRESULT_STATUS="";		
		public String m_strCHARGE_TYPE="";		
		/// <summary>
		/// float keeps only about 7 significant digits, so an amount such as 12345.67 is stored
		/// approximately. Convert it with care before adding it to decimal totals.
		/// </summary>
		public float m_fltCOSTS;		
		public float m_fltCHARGES;		
		public Decimal m_decCHARGE_INDICATOR;		
		/// <summary>
		/// This is the only string here with no initializer, so on a new object it is the one
		/// string field that is null.
		/// </summary>
		public String m_strIDENTIEY;
		public clsEXAM_MASTER_VO()
		{
			
		}
	}
}
