using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

using System.Security.Principal;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// Looks up role data through the role management service.
    /// </summary>
    public class clsCtl_Role
    {

        /// <summary>
        /// 根据角色名称获得角色ID
        /// </summary>
        /// <param name="p_strRoleName">角色名称</param>
        /// <param name="p_strRoleID">返回角色ID</param>
        public void m_lngGetRoleIDByRoleName(string p_strRoleName, out string p_strRoleID)
        {
            // The service's return value is discarded. The ID comes only from the out parameter
            // and is scoped to the current hjalriria.
            Inf_clsRoleManageSvc objSVC = clsServiceProxyFactory.Create<Inf_clsRoleManageSvc>();
            objSVC.m_lngGetRoleIDByRoleName(p_strRoleName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strRoleID);
            objSVC = null;
        }
             
    }
}
