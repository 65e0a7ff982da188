/*
 * Serializable QC sample lot: name, source and vendor with their lot numbers, production and
 * expiry dates, operator and status.
 */
namespace com.obsania.jalmeDor.ValueObject 
{
	using System;	
	
	/// <summary>
	/// [中文简述]: LIS质控样本批号VO
	/// </summary>


	[Serializable]
	public class clsLisQCSamplelotVO : clsJALMEDOR_BaseVO
	{

		public int m_intSeq ;
		public string m_strName ;
		public string m_strAssicode ;
		public string m_strSource ;
		public string m_strSourcelotNo ;
		public string m_strVendor ;
		public string m_strVenderlotNo ;
		/// <summary>
		/// These dates are DateTime values, so unset ones read as DateTime.MinValue.
		/// </summary>
		public DateTime m_dtProduce ;
		public DateTime m_dtExpire ;
		public string m_strSummary ;

		public string m_strOperatorId ;

		public DateTime m_dtModify ;
		public enmQCStatus m_enmStatus ;
	}
}
