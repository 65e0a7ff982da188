/*
 * Stores one operation report's text entries and two DateTime stamps as simple get/set properties
 * over private fields. Values pass through unchanged: there are no checks on phone format,
 * identifiers or time order, and no field is derived from another.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{	//腹腔镜手术报告
	[Serializable]
	public class clsReport_CeliacMirror_T_VO
	{   
		/// <summary>
		/// Kept as a string, so leading zeros and separators survive exactly as entered.
		/// </summary>
		public string m_StrPhoneNum
		{
			get
			{
				return m_strPhoneNum;
			}
			set
			{
				m_strPhoneNum = value;
			}
		}

		/// <summary>
		/// m_StrOperationID is text, not a number, and nothing here checks its format or
		/// uniqueness.
		/// </summary>
		public string m_StrOperationID
		{
			get
			{
				return m_strOperationID;
			}
			set
			{
				m_strOperationID = value;
			}
		}

		public string m_StrOperationName
		{
			get
			{
				return m_strOperationName;
			}
			set
			{
				m_strOperationName = value;
			}
		}

		public string m_StrBeforeOperation
		{
			get
			{
				return m_strBeforeOperation;
			}
			set
			{
				m_strBeforeOperation = value;
			}
		}

		/// <summary>
		/// Both the property and the field are spelled AfterOpration. Serialization and any
		/// name-based binding depend on that exact spelling.
		/// </summary>
		public string m_StrAfterOpration
		{
			get
			{
				return m_strAfterOpration;
			}
			set
			{
				m_strAfterOpration = value;
			}
		}

		public string m_StrOperationProcess
		{
			get
			{
				return m_strOperationProcess;
			}
			set
			{
				m_strOperationProcess = value;
			}
		}

		public string m_StrApplianceDoc
		{
			get
			{
				return m_strApplianceDoc;
			}
			set
			{
				m_strApplianceDoc = value;
			}
		}

		public string m_StrAssistant
		{
			get
			{
				return m_strAssistant;
			}
			set
			{
				m_strAssistant = value;
			}
		}

		public string m_StrNurse
		{
			get
			{
				return m_strNurse;
			}
			set
			{
				m_strNurse = value;
			}
		}

		public string m_StrRecorder
		{
			get
			{
				return m_strRecorder;
			}
			set
			{
				m_strRecorder = value;
			}
		}

		public string m_StrBlood
		{
			get
			{
				return m_strBlood;
			}
			set
			{
				m_strBlood = value;
			}
		}

		public string m_StrAnaesthesia
		{
			get
			{
				return m_strAnaesthesia;
			}
			set
			{
				m_strAnaesthesia = value;
			}
		}

		public string m_StrAnaesthesiaDoc
		{
			get
			{
				return m_strAnaesthesiaDoc;
			}
			set
			{
				m_strAnaesthesiaDoc = value;
			}
		}

		public string m_StrOperationDoc
		{
			get
			{
				return m_strOperationDoc;
			}
			set
			{
				m_strOperationDoc = value;
			}
		}

		/// <summary>
		/// The start and end times are independent, and nothing keeps the end after the start.
		/// m_DtmOPEndTime - m_DtmOPStartTime can therefore be negative. If only the end is set, the
		/// start stays DateTime.MinValue and the difference becomes a very large positive span.
		/// </summary>
		public DateTime m_DtmOPStartTime
		{
			get
			{
				return m_dtmOPStartTime;
			}
			set
			{
				m_dtmOPStartTime = value;
			}
		}

		public DateTime m_DtmOPEndTime
		{
			get
			{
				return m_dtmOPEndTime;
			}
			set
			{
				m_dtmOPEndTime = value;
			}
		}


		/// <summary>
		/// The strings default to "", while the two DateTime fields default to DateTime.MinValue
		/// because they have no initializer.
		/// </summary>
		private string m_strPhoneNum        = "";
		private string m_strOperationID     = "";
		private string m_strOperationName         = "";
		private string m_strBeforeOperation       = "";
		private string m_strAfterOpration       = "";
		private string m_strOperationProcess       = "";
		private string m_strApplianceDoc     = "";
		private string m_strAssistant           = "";
		private string m_strNurse        = "";
		private string m_strRecorder      = "";
		private string m_strBlood        = "";
		private string m_strAnaesthesia     = "";
		private string m_strAnaesthesiaDoc      = "";
		private string m_strOperationDoc      = "";
		private DateTime m_dtmOPStartTime ;
		private DateTime m_dtmOPEndTime ;

		/// <summary>
		/// Fixed title; field values do not affect it.
		/// </summary>
		public override string ToString()
		{
			return "腹腔镜手术报告";
		}

	
    }
}
