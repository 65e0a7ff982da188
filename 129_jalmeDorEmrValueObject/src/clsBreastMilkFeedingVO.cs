/*
 * Holds one row as string fields: day count, urine and stool counts, temperature, weight, fever
 * cause and duty physician. Each has an XML twin and a RIGHT twin. Every field starts as
 * string.Empty, and clsBreastMilkFeedingArr collects these rows in an array.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
	[Serializable]
	public class clsBreastMilkFeedingVO : clsTrackRecordContent
	{
		/// <summary>
		/// 产褥期第几天
		/// </summary>
		public System.String m_lngINHJALRIRIADAYCOUNT_INT=string.Empty;
		
		/// <summary>
		/// Despite the m_lng prefix and _INT suffix these counts are strings. Any number must be
		/// parsed, and string.Empty is the initial value.
		/// </summary>
		public System.String m_lngINHJALRIRIADAYCOUNT_INTXML=string.Empty;
		/// <summary>
		/// The RIGHT twin puts RIGHT before the type suffix (COUNTRIGHT_INT), unlike the XML twin
		/// (COUNT_INTXML), so twin names cannot be built by appending one suffix.
		/// </summary>
		public System.String m_lngINHJALRIRIADAYCOUNTRIGHT_INT=string.Empty;
		
		/// <summary>
		/// 当日小便次数
		/// </summary>
		public System.String m_lngXIAOBIAN_INT=string.Empty;
		
		public System.String m_lngXIAOBIAN_INTXML=string.Empty;
		public System.String m_lngXIAOBIANRIGHT_INT=string.Empty;
		
		/// <summary>
		/// 当日大便次数
		/// </summary>
		public System.String m_lngDABIAN_INT=string.Empty;
		
		public System.String m_lngDABIAN_INTXML=string.Empty;
		public System.String m_lngDABIANRIGHT_INT=string.Empty;
		
		/// <summary>
		/// 体温
		/// </summary>
		public System.String m_strBODYTEMPERATURE_CHR=string.Empty;
		
		public System.String m_strBODYTEMPERATURE_CHRXML=string.Empty;
		public System.String m_strBODYTEMPERATURERIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 体重
		/// </summary>
		public System.String m_strBODYWEIGHT_CHR=string.Empty;
		
		public System.String m_strBODYWEIGHT_CHRXML=string.Empty;
		public System.String m_strBODYWEIGHTRIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 第几次发热及原因
		/// </summary>
		public System.String m_strSPECIFICCAUSE_CHR=string.Empty;
		
		public System.String m_strSPECIFICCAUSE_CHRXML=string.Empty;
		public System.String m_strSPECIFICCAUSERIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 值班医师
		/// </summary>
		public System.String m_strLICENSEDPHYSICIAN_CHR=string.Empty;
		
		public System.String m_strLICENSEDPHYSICIAN_CHRXML=string.Empty;
		public System.String m_strLICENSEDPHYSICIANRIGHT_CHR=string.Empty;
		
	}
}
