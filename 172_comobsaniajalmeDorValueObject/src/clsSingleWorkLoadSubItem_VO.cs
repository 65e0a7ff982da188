/*
 * Serializable sub-row of a workload report, stored in clsSingleWorkLoad_VO.objSubItmeArr: a
 * category name, category money as a string, and a group name.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	
	/// <summary>
	/// Description of clsSingleWorkLoadSubItem_VO.
	/// </summary>
	[Serializable]
    public class clsSingleWorkLoadSubItem_VO : clsJALMEDOR_BaseVO
	{
        public string m_strCatName;
        public string m_strCatMoney;
        public string m_strGroupName;
        #region Constructor
        public clsSingleWorkLoadSubItem_VO()
		{
		}
		#endregion
	}
}
