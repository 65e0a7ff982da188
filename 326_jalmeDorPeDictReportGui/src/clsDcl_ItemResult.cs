using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 项目常见结果的数据层 (clsCtl_ItemResult): 读取走 Inf_clsPeTransSupported_Svc, 增删改走 Inf_clsItemResult_Svc,
    /// 每个调用新建代理并带当前医院ID。
    /// </summary>
    public class clsDcl_ItemResult : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 项目当前最大的显示顺序 (无结果时为空串)
        /// </summary>
        public long m_GetSequence(clsItemResult_VO p_objResult, out string p_strNewDisporder)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_lngGetResultSequence(p_objResult, out p_strNewDisporder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 项目当前最大的结果序号 (无结果时为空串)
        /// </summary>
        public long m_GetSerNo(clsItemResult_VO p_objResult, out string p_strNewSerNo)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_lngGetResultSerNo(p_objResult, out p_strNewSerNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_GetResult(string p_strItemID, out clsItemResult_VO[] p_objResultArr)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_lngGetItemResult(p_strItemID, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 疾病字典 (常见结果可关联的疾病)
        /// </summary>
        public long m_lngGetDiseaseDT(ref DataTable dt)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_lngGetDiseaseDT(ref dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngInsertResult(clsItemResult_VO p_objResult)
        {
            global::Pe.Dict.Report.Svc.Inf_clsItemResult_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsItemResult_Svc>();
            return pe.m_lngInsertResult(p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// p_intOldSerNo 为修改前的序号
        /// </summary>
        public long m_lngUpdateResult(clsItemResult_VO p_objResult, int p_intOldSerNo)
        {
            global::Pe.Dict.Report.Svc.Inf_clsItemResult_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsItemResult_Svc>();
            return pe.m_lngUpdateResult(p_objResult, p_intOldSerNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_DeleteResult(clsItemResult_VO p_objResult)
        {
            global::Pe.Dict.Report.Svc.Inf_clsItemResult_Svc pe = clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsItemResult_Svc>();
            return pe.m_lngDeleteResult(p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
