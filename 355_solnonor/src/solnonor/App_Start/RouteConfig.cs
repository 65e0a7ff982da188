using System.Web.Mvc;
using System.Web.Routing;

namespace solnonor
{
    /// <summary>
    /// 路由配置：Global.asax 启动时注册 {controller}/{action}/{id}，默认进入 Account/Index（登录）
    /// </summary>
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            routes.IgnoreRoute("{resource}.ashx/{*pathInfo}");
            routes.IgnoreRoute("Handler/{*pathInfo}");

            routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { controller = "Account", action = "Index", id = UrlParameter.Optional });
        }
    }
}
