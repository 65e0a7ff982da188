/*
 * Serializable link placing a sample group in a report group, with print order held as a string.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;		
	/// <summary>
	/// 项目组项目明细
	/// </summary>
	[Serializable]
	public class clsReportGroupDetail_VO : clsJALMEDOR_BaseVO
	{
				
		public string strSampleGroupID = null;	
		public string strReportGroupID= null;
		public string strPrintSeq = null;
	}
}
