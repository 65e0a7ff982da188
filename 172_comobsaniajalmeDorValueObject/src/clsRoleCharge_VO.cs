using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// DateCreated:2004-01-31
	/// </summary>
	//病房收费的项目收费设置
	[Serializable]
	public class clsRoleCharge_VO : clsJALMEDOR_BaseVO
	{
		///<summary>
		///RoleID	角色ID
		///</summary>
		public string m_strRoleID = "";
		///<summary>
		///RoleName	角色名称
		///</summary>
		public string m_strRoleName = "";
		///<summary>
		///Charge	收费金额
		///</summary>
		public decimal m_DecCharge = 0;
		///<summary>
		///Role_Desc	角色描述
		///</summary>
		public string m_strRoleDesc = "";
		///<summary>
		///DeptID	科室
		///</summary>
		public string m_strDeptID = "";

	}
}
