/*
 * Holds the header data for one dispensing report: patient, doctor, recipe ID, the registration,
 * print and check-out dates, and the total money. Most values are strings set to null or left
 * unassigned. A few ints carry flags and counts with non-zero starting values.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsReportSendWeldeLiot_VO : 报告单的药品业务对象
	/// (本类为辅助类,无数据表与之对应)
	/// </summary>
	/// 
	[Serializable]
	public class clsReportSendWeldeLiot_VO:clsJALMEDOR_BaseVO
	{
		public string m_strIDcardno;//组长Id
		public string m_strRectype;//发票号
		public string strCheckOutName;//检查结果 
		public string strEMPName;//医生姓名
		public string strSendName;//送药人
		public string strInvoiceNO;//发票号
		public string strSPLIT;//发药窗口分割线
		public string m_strSerNO;//排队号
		public string m_strname = null;
		public string m_strID = null;
		public string m_strAge = null;
		public string m_strsex = null;
		public string m_strPhoto = null;
		public string m_strDoctorName = null;
		public string m_strPatCardID = null;	
		public string m_strRegisterdate = null;		
		public string m_strPintdate = null;
		public string m_strCheckOutdate = null; 
		public string m_strTotalMoney = null;	
		public string m_strSun = null;		
		public string m_strUseNameAll = null;
		/// <summary>
		/// m_intFlag and m_intRecipeCount below both start at 1, while m_intIsShow starts at 0.
		/// </summary>
		public int m_intFlag = 1;
		public string m_strInternalCH = null;		
		public string m_strInternalEN = null;	
		public int m_intIsShow = 0;	
		public string m_strOUTPATRECIPEID_CHR = null;
		public int m_intRecipeCount = 1;
		/// <summary>
		/// Starts as string.Empty, unlike most of the other strings here, which start as null.
		/// </summary>
		public string m_strSid = string.Empty;
	}
}
