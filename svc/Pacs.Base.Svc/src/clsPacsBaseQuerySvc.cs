using System.EnterpriseServices;
using jalmeDor.Mt.Ris.Utility;

namespace jalmeDor.Pacs.Base.Svc
{
    /// <summary>
    /// PACS基础查询服务: 模块信息(模块名称、模块所含检查类型, 逗号分隔)与检查类型信息(名称、类型ID),
    /// 即 Mt.Ris.Utility 的 clsSystemConfigSvc (t_ris_module, t_ris_modality; 不分医院)
    /// </summary>
    public class clsPacsBaseQuerySvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetModuleInfo(string p_strModuleID, ref string p_strName, ref string p_strModality, string p_strHjalririaID)
        {
            return new clsSystemConfigSvc().m_lngGetModuleInfo(p_strModuleID, out p_strName, out p_strModality);
        }

        [AutoComplete]
        public long m_lngGetModalityInfo(string p_strModalityName, ref string p_strComment, ref string p_strType, string p_strHjalririaID)
        {
            return new clsSystemConfigSvc().m_lngGetModalityInfo(p_strModalityName, out p_strComment, out p_strType);
        }
    }
}
