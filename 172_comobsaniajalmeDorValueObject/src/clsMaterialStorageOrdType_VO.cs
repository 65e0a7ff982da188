/*
 * Serializable record of a type id and name with two int flags. The class gives the flags no range
 * or checked meaning.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialStorageOrdType_VO 耗材入库单类型
	/// </summary>
	[Serializable]
	public class clsMaterialStorageOrdType_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATSTORAGEORDTYPID_CHR;
		public string m_strMATSTORAGETYPENAME_VCHR;
		public int m_intSIGN_INT;				//进出标志
		public int m_intDEPTTYPE_INT;				//部门类型

		public clsMaterialStorageOrdType_VO()
		{
		}
	}
}
