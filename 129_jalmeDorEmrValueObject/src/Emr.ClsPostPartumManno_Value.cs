/*
 * Carries one set of postpartum values: a birth date and four text items, each stored as a plain
 * string, an XML string and a RIGHT string. The class derives from clsTrackRecordContent and is
 * filled field by field. Its empty constructor leaves only the field initializers to run.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// Summary description for ClsPostPartumManno_Value.
	/// </summary>
    [Serializable]
    public class clsPostPartumManno_Value : clsTrackRecordContent
	{
		public DateTime m_dtmChildBirthingDate = DateTime.MinValue;
		
		public string m_strTOTALBLOODNUM_CHR = string.Empty;
		public string m_strTOTALBLOODNUM_CHRXML = string.Empty;
		public string m_strTOTALBLOODNUM_CHR_RIGHT = string.Empty;

		public string m_strSEWPIN_CHR= string.Empty;
		public string m_strSEWPIN_CHR_RIGHT = string.Empty;
		public string m_strSEWPIN_CHRXML = string.Empty;

	    public string m_strPERIOD_CHR=string.Empty;
		public string m_strPERIOD_CHRXML = string.Empty;
		public string m_strPERIOD_CHR_RIGHT = string.Empty;

		public string m_strESPECIALRECORD_CHR  = string.Empty;
		public string m_strESPECIALRECORD_CHRXML = string.Empty;
		public string m_strESPECIALRECORD_CHR_RIGHT = string.Empty;
		
		public clsPostPartumManno_Value()
		{			
		}
	}
}
