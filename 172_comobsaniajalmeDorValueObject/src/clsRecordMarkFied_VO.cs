/*
 * Serializable record of four strings. clsRecordMark_VO holds an array of these in m_objMarkFied.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 访问属性的实体类 
	/// </summary>
	[Serializable]
	public class clsRecordMarkFied_VO:clsJALMEDOR_BaseVO
	{
		public string m_strFiedName_VCHR;
		public string m_strFiedValues_CHR;
		public string m_strFiedComments_CHR;
		public string m_strFiedValuesOLD_CHR;
	}
}
