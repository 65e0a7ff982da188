using System;
using System.Data;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 批量打印报告条码的 的摘要说明。Lis模块调用（lisApplicationManager）
	/// </summary>
	[Serializable]
	public class clsLisBatchReport_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// The confirm date is a string, so ordering by it is textual.
		/// </summary>
		public string strConfirmDat;   // 审核日期			

		public string strReportGroupName ;	// 报告小组名称		

		public string strPatientName;  //病人姓名		

		public string strSex;  //性别		

		public string strApplyDept;  //申请科室

		/// <summary>
		/// Both tables are references, so code in the same process shares the same DataTable. Only
		/// serialization produces a separate copy.
		/// </summary>
		public DataTable m_dtbReportBaseInfo;   //报告组的病人在这次检验中的基础信息

		public DataTable m_dtbCheckResult;    //报告组的在这次检验中的结果值
	}

	/// <summary>
	/// 批量报告清单的实体类 {0253CF47-B6B5-463f-9750-F30BBD000890}
	/// </summary>
	[Serializable]
	public class clsLisBatchReportList_VO : clsJALMEDOR_BaseVO
	{
		public string strConfirmDat;   // 审核日期			
		public string strReportGroupName;	// 报告小组名称		
		/// <summary>
		/// This list entry carries report group, application and check IDs that
		/// clsLisBatchReport_VO does not hold.
		/// </summary>
		public string strReportGroupID;  //报告小组id
		public string strPatientName;  //病人姓名		
		public string strSex;  //性别		
		public string strApplyDept;  //申请科室
        public string strApplicationID; //申请id
        public string strCheckNO;//检验号
	}

	/// <summary>
	/// 批量打印报告单的 的摘要说明。Lis模块调用（lisApplicationManager）
	/// </summary>
	[Serializable]
	public class clsLisBatchReportDetail_VO:clsJALMEDOR_BaseVO
	{
		public DataTable m_dtbReportBaseInfo;   //报告组的病人在这次检验中的基础信息

		public DataTable m_dtbCheckResult;    //报告组的在这次检验中的结果值
	}

}
