/*
 * Serializable record of one operation, with string table, id, operator and date fields and two
 * ints. Its arrays of clsRecordMarkFied_VO and clsRecordMarkWhere_VO start null until a caller
 * sets them.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	///记录操作记录实体类 OperationLog 
	///
	/// </summary>
	[Serializable]
	public class clsRecordMark_VO:clsJALMEDOR_BaseVO
	{ 

		public string m_strTABLENAME_VCHR;
		public string m_strTABLESEQID_CHR;
		public string m_strOPERATORID_CHR;
		public string m_strOPERATORNAME_CHR;
		public string m_strOPERATE_DAT;
		public int m_intTYPE_INT;
		public int m_intSEQ_INT;
		public string m_strRECORDDETAIL_VCHR;
		public clsRecordMarkFied_VO[] m_objMarkFied;
		public clsRecordMarkWhere_VO[] m_objMarkWhere;
	}
}
