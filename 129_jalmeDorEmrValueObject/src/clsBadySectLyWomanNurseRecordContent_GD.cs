/*
 * Holds one record of this type as flat public fields: an int class code and a record date, then a
 * text field for each observed item with an XML twin and a _RIGHT twin, followed by creator,
 * modifier and sign names. Every field is initialized inline, strings to string.Empty and the date
 * to DateTime.MinValue, so a new instance has no null strings.
 * clsBadySectLyWomanNurseRecordContent_GDDataInfo carries arrays of these records together with
 * their detail rows.
 */
using System;
using System.Xml.Serialization;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// Serializable lets instances be copied by binary or remoting serialization. Every type in the
	/// graph, including the base clsTrackRecordContent, must also be serializable for that to
	/// succeed.
	/// </summary>
	[Serializable]
	public class clsBadySectLyWomanNurseRecordContent_GD : clsTrackRecordContent
	{
		/// <summary>
		///危险征兆分类，如    1为剖腹产病人危险征兆
		/// </summary>
		public int  m_intClass;

		/// <summary>
		/// 产后日数
		/// </summary>
		public System.String m_strPOSTPARTUMDATES=string.Empty;
		/// <summary>
		/// Nothing in this class keeps an item's XML twin in step with its plain text field, since
		/// they are independent strings.
		/// </summary>
		public System.String m_strPOSTPARTUMDATESXML=string.Empty;
		/// <summary>
		/// 神志（心）
		/// </summary>
		public System.String m_strHEART=string.Empty;
		public System.String m_strHEARTXML=string.Empty;
		/// <summary>
		/// 伤口（切）
		/// </summary>
		public System.String m_strCUT=string.Empty;
		public System.String m_strCUTXML=string.Empty;
		/// <summary>
		/// 子宫（宫）
		/// </summary>
		public System.String m_strGONGDI=string.Empty;
		public System.String m_strGONGDIXML=string.Empty;
		/// <summary>
		/// From here the items have no summaries but follow the same stem and stemXML pattern.
		/// Their _RIGHT twins are grouped together further down.
		/// </summary>
		public System.String m_strURETER=string.Empty;
        public System.String m_strURETERXML = string.Empty;
        /// <summary>
        /// DateTime.MinValue is this date's initial, unset value.
        /// </summary>
        public System.DateTime m_dtmRECORDDATE = System.DateTime.MinValue;
        public System.String m_strGALACTOPHORETU = string.Empty;
        public System.String m_strGALACTOPHORETUXML = string.Empty;
        public System.String m_strGALACTOPHOREAO = string.Empty;
        public System.String m_strGALACTOPHOREAOXML = string.Empty;
        public System.String m_strGALACTOPHOREMI = string.Empty;
        public System.String m_strGALACTOPHOREMIXML = string.Empty;
        public System.String m_strGALACTOPHORESUN = string.Empty;
        public System.String m_strGALACTOPHORESUNXML = string.Empty;
        public System.String m_strEDEW = string.Empty;
        public System.String m_strEDEWXML = string.Empty;
        public System.String m_strPAUNCH = string.Empty;
        public System.String m_strPAUNCHXML = string.Empty;
        public System.String m_strEXHAUST = string.Empty;
        public System.String m_strEXHAUSTXML = string.Empty;
        public System.String m_strPEE = string.Empty;
        public System.String m_strPEEXML = string.Empty;
        public System.String m_strOTHER = string.Empty;
        public System.String m_strOTHERXML = string.Empty;

		public System.String m_strPOSTPARTUMDATES_RIGHT=string.Empty;
		public System.String m_strHEART_RIGHT=string.Empty;
		public System.String m_strCUT_RIGHT=string.Empty;
		public System.String m_strGONGDI_RIGHT=string.Empty;
		public System.String m_strURETER_RIGHT=string.Empty;
        public System.String m_strGALACTOPHORETU_RIGHT = string.Empty;
        public System.String m_strGALACTOPHOREAO_RIGHT = string.Empty;
        public System.String m_strGALACTOPHOREMI_RIGHT = string.Empty;
        public System.String m_strGALACTOPHORESUN_RIGHT = string.Empty;
        public System.String m_strEDEW_RIGHT = string.Empty;
        public System.String m_strPAUNCH_RIGHT = string.Empty;
        public System.String m_strEXHAUST_RIGHT = string.Empty;
        public System.String m_strPEE_RIGHT = string.Empty;
        public System.String m_strOTHER_RIGHT = string.Empty;
        public System.String m_strContentCreateUserName = string.Empty;
        public System.String m_strContentModifyUserName = string.Empty;
        public System.String m_strSignId = string.Empty;
        public System.String m_strSignName = string.Empty;

		/// <summary>
		/// The constructor adds nothing beyond the field initializers, so m_intClass stays 0 until
		/// assigned.
		/// </summary>
		public clsBadySectLyWomanNurseRecordContent_GD()
		{
		}
	}
}
