using jalmeDor.Base.ValueObject.SystemModule;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// EMR 模块工具: 当前登录用户的 EMR 模块树 (s_objEMRModuleNode; null until an EMR module
    /// tree is loaded, which the screens that read it check for).
    /// </summary>
    public class clsEmrModuleTool
    {
        /// <summary>
        /// EMR 模块树根节点
        /// </summary>
        public static clsEmrModuleNode_VO s_objEMRModuleNode = null;
    }
}
