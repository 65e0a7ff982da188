/*
 * Holds one order description entry with its codes, creator and deletion details. No field has an
 * initializer, so every string is null on a new instance, unlike the empty defaults used elsewhere
 * here.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsOrderdescVO 的摘要说明。
	/// </summary>
		[Serializable]
		public class clsOrderdescVO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
		{
			public string strDescID;
			public string strDesc;
			public string strUserCode;
			public string strWbCode;
			public string strPyCode;
			public string strEmpID;
			public string strCreateDate;
			public string strStatus;
			public string strDeleterId;
			public string strDeleteDate;
			public string strEmpName;
		}
	}
