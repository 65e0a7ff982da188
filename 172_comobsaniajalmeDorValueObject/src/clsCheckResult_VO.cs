/*
 * Serializable record for one test result of a sample: reference bounds and range, result, unit,
 * device, check and confirm dates, reviewers, and optional graph bytes.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// LIS检验结果实体类
	/// </summary>
	[Serializable]
	public class clsCheckResult_VO : clsJALMEDOR_BaseVO
	{
		public string m_strMin_Val;
		public string m_strMax_Val;
		/// <summary>
		/// Modify, check and confirm dates are strings rather than DateTime, so their format is
		/// whatever the filler chose.
		/// </summary>
		public string m_strModify_Dat = null;
		public string m_strGroupID = null;
		public string m_strCheck_Item_ID = null;
		public string m_strSample_ID=null;
		public string m_strResult = null;
		public string m_strUnit = null;
		public string m_strDeviceID = null;
		public string m_strDevice_Check_Item_Name = null;
		public string m_strRefrange = null;
		public string m_strCheck_Item_Name = null;
		public string m_strCheck_Item_English_Name = null;
		public string m_strAbnormal_Flag = null;
		public string m_strCheck_Dat = null;
		public string m_strClinicApp = null;
		public string m_strMemo = null;
		public string m_strConfirm_Dat = null;
		public string m_strPointliststr = null;
		public string m_strSummary  = null;		
		public byte[] m_byaGraph = null;
		/// <summary>
		/// Status starts at 1, not 0, on every new instance.
		/// </summary>
		public int m_intStatus = 1;
		public string m_strChecker1= null;
		public string m_strChecker2= null;
		public string m_strConfirm_Person= null;
        public string m_strOperator_ID = null;
		public string m_strCheck_DeptID= null;//{5863D3AB-3C8C-4C5A-9EBE-FA16303A14B7}
		//图像结果  
		public int  intIsGraphResult=0;
		public string strGraphFormatName;//图像格式
	}
}
