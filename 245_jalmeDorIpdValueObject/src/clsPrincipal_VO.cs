using System;
using System.Security.Principal;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 调用中间件时传的安全主体：身份为当前操作系统用户(可改 m_strUserName)，不带角色
    /// </summary>
    [Serializable]
    public class clsPrincipal_VO : IPrincipal
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string m_strUserName = Environment.UserName;

        /// <summary>
        /// 身份
        /// </summary>
        public IIdentity Identity
        {
            get { return new GenericIdentity(m_strUserName == null ? string.Empty : m_strUserName); }
        }

        /// <summary>
        /// 不带角色，任何角色都不属于
        /// </summary>
        public bool IsInRole(string role)
        {
            return false;
        }
    }
}
