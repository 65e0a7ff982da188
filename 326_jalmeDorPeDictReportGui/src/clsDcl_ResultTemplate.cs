using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 结论模板的数据层 (clsCtl_ResultTemplate): 读取走 Inf_clsPeTransSupported_Svc, 增删改走 Inf_clsResultTemplate_Svc,
    /// 每个调用新建代理并带当前医院ID。
    /// </summary>
    public class clsDcl_ResultTemplate : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public long m_lngGetData(out clsResultTemplate_VO[] p_objVOArr)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_lngGetResultTemplate(out p_objVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngAddData(clsResultTemplate_VO p_objVO)
        {
            global::Pe.Dict.Report.Svc.Inf_clsResultTemplate_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsResultTemplate_Svc>();
            return pe.m_lngAddData(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// p_strOldCode 为修改前的编号
        /// </summary>
        public long m_lngUpdata(clsResultTemplate_VO p_objVO, string p_strOldCode)
        {
            global::Pe.Dict.Report.Svc.Inf_clsResultTemplate_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsResultTemplate_Svc>();
            return pe.m_lngUpdata(p_objVO, p_strOldCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngDeleteData(string p_strCtcode)
        {
            global::Pe.Dict.Report.Svc.Inf_clsResultTemplate_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsResultTemplate_Svc>();
            return pe.m_lngDeleteData(p_strCtcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
