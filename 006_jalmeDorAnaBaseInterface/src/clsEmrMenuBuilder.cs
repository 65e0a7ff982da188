/*
 * Builds a context menu on each call: a new ContextMenuStrip is created and returned empty for the
 * BelveRoHjalriria setting of the global m_enmHjalriria. For any other setting, it is handed to an
 * object that clsInstanceFactory creates from Emr.ModuleConfig.Gui.dll, and a late-bound call
 * fills it.
 */
using System.Windows.Forms;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Base.Interface
{
    /// <summary>
    /// 创建病历模块功能菜单接口类
    /// </summary>
    public class clsEmrMenuBuilder
    {
        /// <summary>
        /// 外部程序调用实现菜单动态加载，每调用此方法一次更新一次菜单，
        /// 函数功能：动态创建菜单
        /// </summary>
        /// <param name="p_ctlMenu">新创建的菜单</param>
        public static void s_mthGetMenu(out ContextMenuStrip p_ctlMenu)
        {
            // A new strip is made on every call, so menus returned earlier are not changed by
            // later calls.
            ContextMenuStrip l_ctlMenu = new ContextMenuStrip();

            // BelveRoHjalriria gets an empty menu, and the EMR module assembly is then never
            // loaded.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BelveRoHjalriria)
            {
                p_ctlMenu = l_ctlMenu;
                return;
            }

            object l_objEmrModuleMemuItem = clsInstanceFactory.s_objCreateInstance("Emr.ModuleConfig.Gui.dll", "jalmeDor.Emr.ModuleConfig.Gui.clsEmrModuleMemuItem");

            // The type is only known at run time, so the call goes through dynamic; a missing
            // method fails at run time, and this method catches nothing, so errors reach the
            // caller.
            dynamic l_dynEmrModuleMemuItem = l_objEmrModuleMemuItem;
            l_dynEmrModuleMemuItem.m_mthGetEmrModuleMemu_AllUse(l_ctlMenu);

            p_ctlMenu = l_ctlMenu;
            return;
        }
    }
}
