using System;


namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 用户组明细 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsApplUserGroupDetail_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Each object links one user group to one apply unit.
		/// </summary>
		public clsApplUserGroupDetail_VO()
		{
		}

		/// <summary>
		/// 用户组ID		
		/// </summary>
		public string strUserGroupID= null;

		/// <summary>
		/// 申请单元ID		
		/// </summary>
		public string strApplUnitID= null;	
	}
}
