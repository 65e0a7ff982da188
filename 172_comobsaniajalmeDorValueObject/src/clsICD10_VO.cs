/*
 * Pairs a case history ID with one ICD code and its name, all held as strings, in a Serializable
 * object.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsICD10_VO 的摘要说明。
	/// </summary>
	[Serializable]
    public class clsICD10_VO : clsJALMEDOR_BaseVO
	{
		#region 构造函数
		public clsICD10_VO()
		{}
		#endregion

		public string strCASEHISID_CHR;
		public string strICDCODE_VCHR;
		public string strICDNAME_VCHR;
	}
}
