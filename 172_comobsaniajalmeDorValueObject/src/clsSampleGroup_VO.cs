/*
 * Serializable sample group with name, lookup codes, manual-work flag, device model, check
 * category, sample type, print title and print order.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;
	/// <summary>
	/// 标本类型
	/// </summary>
	[Serializable]
	public class clsSampleGroup_VO : clsJALMEDOR_BaseVO
	{	
		public string strSampleGroupID= null;		
		public string strSampleGroupName= null;
		public string strPYCode= null;
		public string strWBCode= null;
		public string strAssistCode01= null;
		public string strAssistCode02= null;
		public string strIsHandWork= null;
		public string strDeviceModleID= null;
		public string strDeviceModelName= null;
		public string strRemark= null;
		public string strCheckCategoryID = null;
		public string strSampleTypeID = null;
        public string strPRINT_TITLE_VCHR = null;
        /// <summary>
        /// Print order starts at -1 until a caller assigns one.
        /// </summary>
        public int intPRINT_SEQ_INT = -1;
	}
}
