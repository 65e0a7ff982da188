using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.AutoUpdate.Gui
{
    /// <summary>
    /// 自动更新中间件接口: the update service's current version. clsUpdateSystem_Client compares it
    /// with the Version of the local UpdateFiles.xml and updates only when they differ.
    /// </summary>
    [ComImport("Base.AutoUpdate.Svc.dll", "jalmeDor.Base.AutoUpdate.Svc.clsUpdateSystem_Svr")]
    public interface Inf_clsUpdateSystem_Svr
    {
        /// <summary>
        /// 获取服务端的更新版本号
        /// </summary>
        string strCheckVersion();
    }
}
