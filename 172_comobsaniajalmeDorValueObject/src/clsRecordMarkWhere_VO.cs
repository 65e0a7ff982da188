/*
 * Serializable record of four strings, one of them a condition. clsRecordMark_VO holds an array of
 * these in m_objMarkWhere.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 添加表达式封闭的实体类 OperationLog
	/// </summary>
	[Serializable]
	public class clsRecordMarkWhere_VO:clsJALMEDOR_BaseVO
	{
		public string m_strFiedName_VCHR;
		public string m_strFiedCONDITION_CHR;
		public string m_strFiedValues_CHR;
		public string m_strFiedComments_CHR;
	}
}
