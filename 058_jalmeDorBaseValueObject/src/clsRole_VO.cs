using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 角色对象信息
    /// </summary>
    [Serializable]
    public class clsRole_VO
    {
        /// <summary>
        /// 当前用户具有管理员角色时，返回真
        /// </summary>
        public bool IsAdminRole
        {
            // Both IDs are trimmed, so " 0000001 " still counts as admin. The comparison is
            // ordinal and case-sensitive. A null m_strRoleID throws here.
            get { return m_strRoleID.Trim() == s_strAdminRoleID.Trim(); }
        }

        /// <summary>
        /// 管理员roleid
        /// </summary>
        public static readonly string s_strAdminRoleID = "0000001";

        /// <summary>
        /// 角色ID
        /// </summary>
        public string m_strRoleID = "";
        /// <summary>
        /// 角色名称
        /// </summary>
        public string m_strRoleName = "";
        /// <summary>
        /// 角色描述
        /// </summary>
        public string m_strRoleDesc = "";
        /// <summary>
        /// 科室id
        /// </summary>
        public string m_strDeptID = "";
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName = "";
    }
}
