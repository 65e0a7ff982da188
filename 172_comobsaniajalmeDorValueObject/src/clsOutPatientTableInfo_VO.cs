/*
 * Holds an outpatient record row: patient identifiers and name, the record time, invoice number,
 * three money sums and a status.
 */
using System ;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsOutPatientTableInfo_VO
	/// </summary>
	[Serializable()]
	public class clsOutPatientTableInfo_VO:clsJALMEDOR_BaseVO
	{
		public string m_strPatientID = "";
		public string m_strLastname_vchr;
		public string m_strIDNO_VCHR = "";
		public string m_strPatientCardId;
		public string m_strPatientName;
		public DateTime m_strRecordDataTime;
		public string m_strInvoiceNo;
		/// <summary>
		/// Despite the m_str prefix, the sums are floats and the status is an int.
		/// </summary>
		public float m_strTOTALSUM_MNY;
		public float m_strSBSUM_MNY;
		public float m_strACCTSUM_MNY;
		public int  m_strSTATUS_INT;

		public clsOutPatientTableInfo_VO()
		{}
	}
}
