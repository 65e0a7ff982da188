/*
 * Carries a person's name, sex and age as strings, the applying operator and department, and an
 * apply-unit array that stays null until assigned.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsPISApplicationInfoToLIS: clsJALMEDOR_BaseVO
	{
		public string m_strPERSON_NAME_VCHR;
		public string m_strPERSON_SEX_VCHR;
		public string m_strPERSON_AGE_VCHR;
		public string m_strAPPLY_OPR_ID_CHR;
		public string m_strAPPLY_DEPT_ID_CHR;
		public string[] m_strApplyUnitArr;
		public clsPISApplicationInfoToLIS()
		{ }

	}
}
