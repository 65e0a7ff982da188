/*
 * Serializable link from a sample group to one check item, with print order.
 */
namespace com.obsania.jalmeDor.ValueObject 
{
	using System;	
	[Serializable]
	public class clsSampleGroupDetail_VO : clsJALMEDOR_BaseVO
	{			
		public string strSampleGroupID = null;	
		public string strCheckItemID= null;
		public string strPrintSeq = null;
	}
}
