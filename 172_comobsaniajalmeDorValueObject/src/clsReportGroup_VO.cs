/*
 * Serializable report group with name, print title, lookup codes, print category and its sample
 * groups.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;	
	 		
	/// <summary>
	/// 报告组
	/// </summary>
	[Serializable]
	public class clsReportGroup_VO : clsJALMEDOR_BaseVO
	{		
		public string strReportGroupID = null;		
		public string strReportGroupName= null;
		public string strPYCode= null;
		public string strPrintTitle = null;

		public string strWBCode= null;
		public string strAssistCode01= null;
		public string strAssistCode02= null;		
		public string strPrintCategoryID;

		/// <summary>
		/// 呈现时使用报告组名，选择时使用报告组对象本身

		/// </summary>
		public override string ToString()
		{
			// Returns null when the name is unset, since no empty-string fallback is applied here.
			return this.strReportGroupName;
		}

		/// <summary>
		/// Sample group array stays null until a caller fills it.
		/// </summary>
		public clsSampleGroup_VO [] objSampleGroupVO = null;
	}
}
