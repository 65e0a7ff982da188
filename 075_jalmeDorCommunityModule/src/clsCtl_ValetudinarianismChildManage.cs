/*
 * Controller that pairs a ctlValetudinarianismChildManage view with a new domain object. Unlike
 * the other controllers, it has no base class and no operations beyond its constructor.
 */
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
      /// <summary>
        /// 儿童体检Controller
        /// </summary>
    internal class clsCtl_ValetudinarianismChildManage
    {
        private ctlValetudinarianismChildManage m_objView;

        private clsDcl_ValetudinarianismChildManage m_objDomain;

        public clsCtl_ValetudinarianismChildManage(ctlValetudinarianismChildManage p_objView)
        {
            this.m_objView = p_objView;
            this.m_objDomain = new clsDcl_ValetudinarianismChildManage();
        }
    }
}
