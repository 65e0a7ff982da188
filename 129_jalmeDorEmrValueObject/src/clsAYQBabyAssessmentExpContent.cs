using System;
using System.Xml.Serialization;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// One special-record text with its XML and Right forms, plus the signer's id and name and a
	/// record date. The date is MinValue until set; the strings start empty.
	/// </summary>
	[Serializable]
	public class clsAYQBabyAssessmentExpContent : clsTrackRecordContent
	{
		/// <summary>
		/// 记录日期
		/// </summary>
		public System.DateTime m_dtmRecordDate=System.DateTime.MinValue;
		/// <summary>
		/// 特殊记录的ALL
		/// </summary>
		public System.String m_strEspetialRecordRight=string.Empty;
		/// <summary>
		/// 特殊记录
		/// </summary>
		public System.String m_strEspetialRecord=string.Empty;
		/// <summary>
		/// XML
		/// </summary>
		public System.String m_strEspetialRecordXML=string.Empty;
		/// <summary>
		/// 记录ID
		/// </summary>
		public System.String m_strSignUserID=string.Empty;
		/// <summary>
		/// 签名姓名
		/// </summary>
		public System.String m_strSignUserName=string.Empty;


		public clsAYQBabyAssessmentExpContent()
		{
		}
	}
}
