using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// This is the write side for workstation settings. Add takes the whole VO. Delete is keyed by
    /// IP, key and hjalriria, the same triple the key-based query overload reads.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsSvc_LocalSetting_Update")] 
    public interface Inf_clsSvc_LocalSetting_Update
    {
        /// 增加本地设置
        long m_lngAddLocalSetting(
                        clsLocalSetting_VO p_objLocalSettingVO
                        );
        /// <summary>
        ///   根据IP和key设置删除对应记录
        /// </summary>
        /// <param name="p_strIP">IP</param>
        /// <param name="p_strKey">key</param>
        long m_lngDelLocalSetting(
                        string p_strIP,
                        string p_strKey,
                        string p_strHjalririaID
                        );
    }
}
