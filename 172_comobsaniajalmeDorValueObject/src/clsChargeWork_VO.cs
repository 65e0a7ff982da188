/*
 * Serializable row of a charge workload listing: a category name, its money amount kept as a
 * string, and a charge name and a group name. All fields start null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{

	/// <summary>
	/// Description of clsChargeWork_VO.
	/// </summary>
	[Serializable]
    public class clsChargeWork_VO : clsJALMEDOR_BaseVO
	{
		#region Public Fields
        public string m_strCatName;
        public string m_strCatMoney;

        public string m_strChargeName;

        public string m_strGroupName;
		#endregion
		
		#region Constructor
        public clsChargeWork_VO()
		{
		}
		#endregion
	}
}
