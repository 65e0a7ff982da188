/*
 * Opens the template maintenance screen for the employee who is currently logged in, using the
 * global login information.
 */
using jalmeDor.Pub.Template.Gui;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Pub.Template.Gui
{
    /// <summary>
    /// 病历模板服务端
    /// </summary>
    public class clsTemplateClientProxy : iLoginInfo
    {
        public clsLoginInfo LoginInfo
        {
            // Reads the global login info on every access and keeps no copy of its own.
            get { return clsGlobalValueTool.m_ObjGlobalLoginInfo; }
        }

        #region 公用函数
        /// <summary>
        /// 维护病历模板
        /// </summary>
        public void m_mthManageTemplate()
        {
            // Nothing happens when no one is logged in.
            if (LoginInfo == null) return;
            new clsTemplateClient(null, LoginInfo.m_strEmpID,"").m_mthManageTemplate();
        }
        #endregion
    }
}
