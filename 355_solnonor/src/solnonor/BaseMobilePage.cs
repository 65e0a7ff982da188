/*
 * Runs CommonHelper.s_mthInitPageMeta on the page before each render, then renders the page as
 * usual.
 */
using System.Web;

namespace solnonor
{
    /// <summary>
    /// 基类页面
    /// </summary>
    public class BaseMobilePage : System.Web.UI.Page
    {
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            CommonHelper.s_mthInitPageMeta(this.Page);
            base.Render(writer);
        }
    }
}
