using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pacs.Base.Svc
{
    /// <summary>
    /// PACS基础查询中间件接口: 模块信息(模块所含检查类型)与检查类型信息
    /// </summary>
    [ComImport("Pacs.Base.Svc.dll", "jalmeDor.Pacs.Base.Svc.clsPacsBaseQuerySvc")]
    public interface Inf_clsPacsBaseQuerySvc
    {
        /// <summary>
        /// 获取模块信息: p_strName 模块名称, p_strModality 模块检查类型(逗号分隔)
        /// </summary>
        long m_lngGetModuleInfo(string p_strModuleID, ref string p_strName, ref string p_strModality, string p_strHjalririaID);
        /// <summary>
        /// 获取检查类型信息: p_strComment 检查类型名称, p_strType 检查类型ID
        /// </summary>
        long m_lngGetModalityInfo(string p_strModalityName, ref string p_strComment, ref string p_strType, string p_strHjalririaID);
    }
}
