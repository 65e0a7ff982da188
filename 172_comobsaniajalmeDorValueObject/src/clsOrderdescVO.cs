/*
 * Carries one description entry with its user, pinyin and wubi codes, creator, status and deletion
 * audit. Every field is a string explicitly set to null, including the dates and the status.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsOrderdescVO 的摘要说明。
	/// </summary>
	/// 
    [Serializable]
	public class clsOrderdescVO:clsJALMEDOR_BaseVO
	{
		public clsOrderdescVO()
		{
		}
		public string strDescID=null;
		public string strDesc=null;
		public string strUserCode=null;
		public string strWbCode=null;
		public string strPyCode=null;
		public string strEmpID=null;
		public string strCreateDate=null;
		public string strStatus=null;
		public string strDeleterId=null;
		public string strDeleteDate=null;
		public string strEmpName=null;
	}
}
