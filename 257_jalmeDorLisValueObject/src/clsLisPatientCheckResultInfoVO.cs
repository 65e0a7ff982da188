/*
 * Serializable bundle that ties one application object, its report record and an array of check
 * results together.
 */
using System;


namespace jalmeDor.Lis.ValueObject
{
	[Serializable()]
	public class clsLISPatientCheckResultInfoVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public clsLisApplMainVO m_objApp;
		public clsT_OPR_LIS_APP_REPORT_VO m_objAppReport;
		public clsCheckResult_VO[] m_objResults;
	}
}
