using System;


namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 用户组 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsApplUserGroup_VO
	{
		/// <summary>
		/// This class does not derive from clsJALMEDOR_BaseVO, unlike the detail and relation value
		/// objects for user groups. Nothing here keeps strHasChildGroup in step with
		/// clsApplUserGroupRelation_VO rows.
		/// </summary>
		public clsApplUserGroup_VO()
		{
		}

		/// <summary>
		/// 用户组ID		
		/// </summary>
		public string strUserGroupID= null;

		/// <summary>
		/// 用户组名称		
		/// </summary>
		public string strUserGroupName= null;

		/// <summary>
		/// 是否有子记录1:是 0 之后
		/// </summary>
		public string strHasChildGroup= null;

		/// <summary>
		/// 拼音代码
		/// </summary>
		public string strPYCode= null;

		/// <summary>
		/// 五笔代码
		/// </summary>
		public string strWBCode= null;

		/// <summary>
		/// 辅助码
		/// </summary>
		public string strAssistCode01= null;

		/// <summary>
		/// 辅助码
		/// </summary>
		public string strAssistCode02= null;

		/// <summary>
		/// 分组1护士 2医生 
		/// </summary>
		public string strGroupFlag= null;

		/// <summary>
		/// 操作人
		/// </summary>
		public string strOperatorID= null;

		/// <summary>
		/// 摘要
		/// </summary>
		public string strSummary= null;


	}
}
