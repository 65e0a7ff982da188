using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 疾病建议的数据层 (clsCtl_PESuggestion): 读取走 Inf_clsPeTransSupported_Svc, 增删改走 Inf_clsPESuggestion_Svc,
    /// 每个调用新建代理并带当前医院ID。
    /// </summary>
    public class clsDcl_PESuggestion : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 全部疾病建议 (列序: 编号、建议内容、状态)
        /// </summary>
        public DataTable m_dtbGetSuggestion()
        {
            DataTable dtbSuggestion;
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            pe.m_lngGetSuggestion(out dtbSuggestion, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return dtbSuggestion;
        }

        /// <summary>
        /// 建议被引用的次数, 在 p_dtbResult 第一行第一列
        /// </summary>
        public long m_GetSuggestionInUse(string p_strSuggestionCode, ref DataTable p_dtbResult)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_lngGetSuggestionInUse(p_strSuggestionCode, ref p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 新建议的编号
        /// </summary>
        public string m_strGetSgtcode()
        {
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_strGetSgtcode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long lngAddNew(clsPEDiseaseSuggestion_VO p_objVO)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPESuggestion_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPESuggestion_Svc>();
            return pe.lngAddNew(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long lngUpdate(clsPEDiseaseSuggestion_VO p_objVO)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPESuggestion_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPESuggestion_Svc>();
            return pe.lngUpdate(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngDelete(string p_strSuggestionCode)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPESuggestion_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPESuggestion_Svc>();
            return pe.m_lngDelete(p_strSuggestionCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
