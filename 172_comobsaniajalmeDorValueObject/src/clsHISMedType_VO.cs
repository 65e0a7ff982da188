/*
 * Describes a pharmaceutical type by ID and name, with assist, PY and WB codes and an
 * m_strPARENTID_CHR, all null until set.
 */
using System ;


namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable()]
	public class clsHISMedType_VO:clsJALMEDOR_BaseVO
	{
		public string m_strPHARMAID_CHR;
		public string m_strPHARMANAME_VCHR;
		public string m_strASSISTCODE_VCHR;
		public string m_strPYCODE_VCHR;
		public string m_strWBCODE_VCHR;
		public string m_strPARENTID_CHR;

		
		public clsHISMedType_VO()
		{}
	}
}
