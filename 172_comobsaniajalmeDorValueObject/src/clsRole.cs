/*
 * Role record with an ID, name, description and department. It can say whether it is the
 * administrator role.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsRole 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsRole
	{
		/// <summary>
		/// 管理员角色代码。
		/// </summary>
		public static readonly string s_strAdminRoleID = "0000001";
		public bool IsAdminRole
		{
			get
			{
				// Both sides are trimmed before comparing, so "0000001 " counts as the admin role.
				// m_strRoleID starts empty rather than null, which Trim needs.
				return m_strRoleID.Trim() == s_strAdminRoleID.Trim();
			}
		}

		public string m_strRoleID="";
		public string m_strRoleName="";
		public string m_strRoleDesc="";
		public string m_strDeptID="";
		public string m_strDeptName="";
		public clsRole()
		{
		}
	}
}
