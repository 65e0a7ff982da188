/*
 * Pairs an employee ID with a last name, both null until set.
 */
using System ;


namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable()]
	public class clsEChargeInfo_VO:clsJALMEDOR_BaseVO
	{
		public string m_strLastname_vchr;
		public string m_strEmpid_chr;

		public clsEChargeInfo_VO()
		{}
	}
}
