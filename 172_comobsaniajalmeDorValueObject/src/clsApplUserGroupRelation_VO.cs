using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 用户组关系 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsApplUserGroupRelation_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// One parent-child pair per object, so a group with several children needs several of
		/// these.
		/// </summary>
		public clsApplUserGroupRelation_VO()
		{
		}

		/// <summary>
		/// 用户组ID		
		/// </summary>
		public string strUserGroupID= null;

		/// <summary>
		/// 子用户组ID		
		/// </summary>
		public string strChildUserGroupID= null;	
	}
}
