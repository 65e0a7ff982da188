/*
 * Restricts an action to the roles listed in the attribute's arguments. The user's role is fetched
 * by accountId through clsCtl_Common.m_lngGetAccountRole. A request without a non-empty
 * accountRole cookie is redirected to the Login route. A fetched role not in the list gets a
 * plain-text refusal instead of the action.
 */
using Common.WeChat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Routing;

namespace solnonor.Attributes
{
    /// <summary>
    /// 权限认证特性类
    /// </summary>
    public class RoleVerifyAttribute : System.Web.Mvc.ActionFilterAttribute 
    {
        //保存角色列表
        private List<string> m_lstRole = new List<string>();

        /// <summary>
        /// For example, [RoleVerify("admin","editor")] allows only those two exact, case-sensitive
        /// values. With no arguments the list is empty and every request that has an accountRole
        /// cookie is refused.
        /// </summary>
        public RoleVerifyAttribute(params string[] p_strRole)
        {
            //把角色添加到角色列表
            m_lstRole.AddRange(p_strRole.ToList());
        }

        public override void OnActionExecuting(System.Web.Mvc.ActionExecutingContext filterContext)
        {
            //用户的角色按账户从服务端取，不用客户端可改的 accountRole Cookie 值
            string strRole = string.Empty;
            // Without an accountId cookie, strRole stays empty. Such a request is refused unless
            // an empty string is in the role list.
            if (filterContext.HttpContext.Request.Cookies["accountId"] != null && filterContext.HttpContext.Request.Cookies["accountId"].Value != "")
            {
                new WcfBiz.clsCtl_Common("").m_lngGetAccountRole(filterContext.HttpContext.Request.Cookies["accountId"].Value, ref strRole);
            }
            if (filterContext.HttpContext.Request.Cookies["accountRole"] == null || filterContext.HttpContext.Request.Cookies["accountRole"].Value == "")
            {
                filterContext.Result = new System.Web.Mvc.RedirectToRouteResult("Login", new RouteValueDictionary { { "rel", System.Web.HttpContext.Current.Request.Url.ToString() } });
            }
            //如果列表里的项存在用户的角色则继续操作
            else if (!m_lstRole.Contains(strRole))
            {
                //否者就告诉用户你没有权限
                filterContext.Result = new System.Web.Mvc.ContentResult() { Content = "您没有足够的权限！" };
            }
           
            // A Result set above stops MVC from running the action.
            base.OnActionExecuting(filterContext);
        }
    }
}
