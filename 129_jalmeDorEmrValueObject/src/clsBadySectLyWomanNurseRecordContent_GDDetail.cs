/*
 * Holds one detail row: patient and timing fields, creator and modifier IDs and names, and one
 * content text with XML and _RIGHT twins. Strings start as string.Empty and dates as
 * DateTime.MinValue, so an unset date compares equal to MinValue instead of being null. Arrays of
 * these rows travel in clsBadySectLyWomanNurseRecordContent_GDDataInfo.
 */
using System;
using System.Xml.Serialization;

namespace jalmeDor.Emr.ValueObject
{
	[Serializable]
	public class clsBadySectLyWomanNurseRecordContent_GDDetail : clsTrackRecordContent
	{
		/// <summary>
		///危险征兆分类，如    1为剖腹产病人危险征兆
		/// </summary>
		public int  m_intClass;

		/// <summary>
		/// 患者住院号
		/// </summary>
		public System.String m_strINPATIENTID=string.Empty;
		/// <summary>
		/// 入院日期
		/// </summary>
		public System.DateTime m_dtmINPATIENTDATE=System.DateTime.MinValue;
		/// <summary>
		/// 护士执行时间
		/// </summary>
		public System.DateTime m_dtmOPENDATE=System.DateTime.MinValue;
		/// <summary>
		/// 创建日期
		/// </summary>
		public System.DateTime m_dtmCREATERECORDDATE=System.DateTime.MinValue;
		/// <summary>
		/// 创建者
		/// </summary>
		public System.String m_strCREATERECORDUSERID=string.Empty;
		/// <summary>
		/// 修改者
		/// </summary>
		public System.String m_strMODIFYRECORDUSERID=string.Empty;
		/// <summary>
		/// 修改日期
		/// </summary>
		public System.DateTime m_dtmMODIFYDATE=System.DateTime.MinValue;
		/// <summary>
		/// 内容
		/// </summary>
        public System.String m_strRECORDCONTENTAll = string.Empty;
        /// <summary>
        /// The content is spread over three strings (All, XML and _RIGHT), and this class does not
        /// keep them consistent with one another.
        /// </summary>
        public System.String m_strRECORDCONTENTXML = string.Empty;
        public System.String m_strRECORDCONTENT_RIGHT = string.Empty;
        public System.DateTime m_dtmRECORDDATE = System.DateTime.MinValue;
        public System.String m_strDetailCreateUserName = string.Empty;
        public System.String m_strDetailModifyUserName = string.Empty;

	
		public clsBadySectLyWomanNurseRecordContent_GDDetail()
		{
		}
	}
}
