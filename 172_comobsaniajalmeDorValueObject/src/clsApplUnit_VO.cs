/*
 * Serializable record for an application unit, holding every attribute as a nullable string,
 * including codes, category, sample type and the Is... requirement flags.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;		
	/// <summary>
	/// 申请单元
	/// </summary>
	[Serializable]
	public class clsApplUnit_VO : clsJALMEDOR_BaseVO
	{
		public string strApplUnitID= null;		
		public string strApplUnitName= null;
		public string strOtherName= null;
		public string strPYCode= null;
		public string strWBCode= null;
		public string strAssistCode01= null;
		public string strAssistCode02= null;
		public string strCheckCategoryID= null;
		public string strIsNoFoodRequired= null;
		public string strIsPhysicsExamRequired= null;
		public string strIsReservationRequired= null;
		/// <summary>
		/// Price and cost are strings, so callers must parse them before doing any arithmetic.
		/// </summary>
		public string strPrice= null;
		public string strCost= null;
		public string strSampleTypeID= null;
		public string strSummary= null;
		public string strOutCheckFlag= null;
	}
}
