using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 体检规则_评价选项模板Controller
    /// </summary>
    class clsCtl_HealthOptionTemplate : Base.Gui.clsController_Base
    {
        /// <summary>
        /// 构造
        /// </summary>
        public clsCtl_HealthOptionTemplate()
        {
        }
    }
}
