using System.Security.Principal;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using System.Collections.Generic;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// These are workstation settings keyed by IP address and hjalriria. The overload with a key
    /// passes p_strVal by ref, so the caller must initialize it. The last two methods return the
    /// value itself rather than a status code with an out parameter.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsSvc_LocalSetting_Query")] 
    public interface Inf_clsSvc_LocalSetting_Query
    {
        /// <summary>
        /// 根据IP地址获取本地设置
        /// </summary>
        long m_lngGetLocalSetting(
                        string p_strIP,
                        string p_strHjalririaID,
                        out DataTable p_dtRecord);
        /// <summary>
        ///   根据IP和key设置查询val值
        /// </summary>
        /// <param name="p_strIP">IP</param>
        /// <param name="p_strKey">key</param>
        long m_lngGetLocalSetting(
                        string p_strIP,
                        string p_strKey,
                        string p_strHjalririaID,
                        ref string p_strVal);

        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <param name="p_strSetId">设置编码</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        int m_intGetSysSetting(
                        string p_strSetId,
                        string p_strHjalririaID
                        );

        /// <summary>
        /// 批量获取系统参数
        /// </summary>
        /// <param name="p_lstSetIds">系统参数IDs</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        Dictionary<string, string> m_dictGetSysSetting(
                        List<string> p_lstSetIds,
                        string p_strHjalririaID
                        );
    }
}
