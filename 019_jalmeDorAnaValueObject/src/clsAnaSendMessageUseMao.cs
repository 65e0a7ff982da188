/*
 * Serializable SMS request record that holds the phone number, message text, application and send
 * dates, and a status code.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
	[Serializable]
	public class clsAnaSendMessageUseMao : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strPhonenumer_vchr;

		public string m_strSmscontent_vchr;

		public DateTime m_dtmAppdate;

		public int m_intStatus_int;

		public DateTime m_dtmSenddate;
	}
}
